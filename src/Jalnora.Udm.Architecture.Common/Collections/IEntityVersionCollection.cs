/*
 * Lets callers set the entity version collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IEntityVersionCollection
	{
		bool Dirty { set; }
	}
}

/*
 * Lets callers set the entity property collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IEntityPropertyCollection
	{
		bool Dirty { set; }
	}
}

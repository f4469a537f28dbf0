/*
 * Lets callers set the entity type collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IEntityTypeCollection
	{
		bool Dirty { set; }
	}
}

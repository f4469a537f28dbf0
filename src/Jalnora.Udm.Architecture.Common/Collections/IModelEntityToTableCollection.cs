/*
 * Lets callers set the entity-to-table collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelEntityToTableCollection
	{
		bool Dirty { set; }
	}
}

/*
 * Lets callers set the entity history collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelEntityHistoryCollection
	{
		bool Dirty { set; }
	}
}

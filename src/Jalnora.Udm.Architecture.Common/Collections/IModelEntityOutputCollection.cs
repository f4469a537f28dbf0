/*
 * Lets callers set the entity output collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelEntityOutputCollection
	{
		bool Dirty { set; }
	}
}

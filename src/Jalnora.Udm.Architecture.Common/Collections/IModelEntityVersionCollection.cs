/*
 * Lets callers set the model entity version collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelEntityVersionCollection
	{
		bool Dirty { set; }
	}
}

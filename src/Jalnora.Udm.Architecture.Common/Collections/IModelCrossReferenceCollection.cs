/*
 * Lets callers set the cross reference collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelCrossReferenceCollection
	{
		bool Dirty { set; }
	}
}

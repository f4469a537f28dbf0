/*
 * Lets callers set the model collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IUdmModelCollection
	{
		bool Dirty { set; }
	}
}

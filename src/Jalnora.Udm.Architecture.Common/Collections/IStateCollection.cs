/*
 * Lets callers set the state collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IStateCollection
	{
		bool Dirty { set; }
	}
}

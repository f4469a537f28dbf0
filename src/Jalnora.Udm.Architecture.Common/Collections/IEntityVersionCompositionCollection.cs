/*
 * Lets callers set the version composition collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IEntityVersionCompositionCollection
	{
		bool Dirty { set; }
	}
}

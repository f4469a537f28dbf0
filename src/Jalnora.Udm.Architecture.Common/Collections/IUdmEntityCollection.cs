/*
 * Lets callers set the entity collection's dirty flag without reading it.
 */
namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IUdmEntityCollection
	{
		bool Dirty { set; }
	}
}

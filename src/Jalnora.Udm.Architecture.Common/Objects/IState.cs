/*
 * Empty marker interface: implementing it needs no members at all.
 */
namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IState
	{
	}
}

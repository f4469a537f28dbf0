/*
 * Entity type, identified only by the Guid key its owners take.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityType
	{
		Guid Key { get; }
	}
}

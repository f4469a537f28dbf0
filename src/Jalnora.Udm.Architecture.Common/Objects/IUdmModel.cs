/*
 * Model, identified only by the Guid key its owners take.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IUdmModel
	{
		Guid Key { get; }
	}
}

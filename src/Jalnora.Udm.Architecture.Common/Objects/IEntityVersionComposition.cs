/*
 * Points to a component entity version, which is set as an object and read back as its key.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityVersionComposition
	{
		Guid ComponentEntityVersionKey { get; }
		IEntityVersion ComponentEntityVersion { set; }
	}
}

/*
 * Output of an entity version within a model; owners are set as objects and read back as keys.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelEntityOutput
	{
		Guid UdmModelKey { get; }
		Guid EntityVersionKey { get; }
		IUdmModel UdmModel { set; }
		IEntityVersion EntityVersion { set; }
	}
}

/*
 * Reference from one entity to another within a model. Each of its three owners is set as an
 * object and read back as a key.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelCrossReference
	{
		Guid UdmModelKey { get; }
		Guid ToEntityKey { get; }
		Guid FromEntityKey { get; }
		IUdmModel UdmModel { set; }
		IUdmEntity ToEntity { set; }
		IUdmEntity FromEntity { set; }
	}
}

/*
 * Belongs to one model, which is set as an object and read back by key.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelEntityVersion
	{
		Guid UdmModelKey { get; }
		IUdmModel UdmModel { set; }
	}
}

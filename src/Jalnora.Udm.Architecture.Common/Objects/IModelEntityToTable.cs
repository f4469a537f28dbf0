/*
 * Pairs a model and an entity, each set as an object and read back by key.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelEntityToTable
	{
		Guid UdmModelKey { get; }
		Guid UdmEntityKey { get; }
		IUdmModel UdmModel { set; }
		IUdmEntity UdmEntity { set; }
	}
}

/*
 * History entry for an entity within a model, numbered by HistoryEntryId. Its owners are
 * write-only and their keys are readable.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IModelEntityHistory
	{
		int HistoryEntryId { get; set; }
		Guid UdmModelKey { get; }
		Guid UdmEntityKey { get; }
		IUdmModel UdmModel { set; }
		IUdmEntity UdmEntity { set; }
	}
}

/*
 * Numbered version of an entity; the owning entity is set and read back as a key.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IEntityVersion
	{
		Guid Key { get; }
		int Id { get; set; }
		Guid UdmEntityKey { get; }
		IUdmEntity UdmEntity { set; }
	}
}

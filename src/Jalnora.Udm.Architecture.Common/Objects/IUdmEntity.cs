/*
 * Numbered entity with its own key and a type that is set as an object and read back as TypeKey.
 */
using System;

namespace Jalnora.Udm.Architecture.Common.Objects
{
	public interface IUdmEntity
	{
		Guid Key { get; }
		int Id { get; set; }
		Guid TypeKey { get; }
		IEntityType Type { set; }
	}
}

/*
 * Test double that implements every model interface at once, so one class fits any typed or owned
 * collection. Tests read OwnersSet and the key properties to see which owners a collection
 * assigned.
 */
using System;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Tests
{
	/// <summary>
	/// A model object of every kind: each owner it is given sets the matching key and is counted.
	/// </summary>
	public class Item : IUdmModel, IEntityType, IState, IUdmEntity, IEntityVersion, IEntityProperty, IEntityVersionComposition, IModelCrossReference, IModelEntityHistory, IModelEntityOutput, IModelEntityToTable, IModelEntityVersion
	{
		/// <summary>
		/// Public setters let tests build items with chosen keys directly, without going through an
		/// owner.
		/// </summary>
		public Guid Key { get; set; } = Guid.NewGuid();
		/// <summary>
		/// Int32.MinValue marks an unassigned id; the numbering test expects such an item to get
		/// one past the highest id.
		/// </summary>
		public int Id { get; set; } = Int32.MinValue;
		public int HistoryEntryId { get; set; } = Int32.MinValue;
		public Guid TypeKey { get; set; }
		public Guid UdmModelKey { get; set; }
		public Guid UdmEntityKey { get; set; }
		public Guid EntityVersionKey { get; set; }
		public Guid ComponentEntityVersionKey { get; set; }
		public Guid ToEntityKey { get; set; }
		public Guid FromEntityKey { get; set; }
		/// <summary>
		/// Only the owner setters below change this, by one for each assignment, including repeats.
		/// </summary>
		public int OwnersSet { get; private set; }

		public IEntityType Type { set { TypeKey = value.Key; OwnersSet++; } }
		public IUdmModel UdmModel { set { UdmModelKey = value.Key; OwnersSet++; } }
		public IUdmEntity UdmEntity { set { UdmEntityKey = value.Key; OwnersSet++; } }
		public IEntityVersion EntityVersion { set { EntityVersionKey = value.Key; OwnersSet++; } }
		public IEntityVersion ComponentEntityVersion { set { ComponentEntityVersionKey = value.Key; OwnersSet++; } }
		public IUdmEntity ToEntity { set { ToEntityKey = value.Key; OwnersSet++; } }
		public IUdmEntity FromEntity { set { FromEntityKey = value.Key; OwnersSet++; } }
	}
}

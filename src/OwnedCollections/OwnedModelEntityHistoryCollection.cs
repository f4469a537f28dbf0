/*
 * Keeps history entries bound to one model and one entity and numbers them. An added entry with no
 * id (Int32.MinValue) or with another model or entity key is rebound to these owners and given the
 * next id.
 */
using System;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedModelEntityHistoryCollection : ModelEntityHistoryCollection
	{
		private IUdmModel m_UdmModel;
		private IUdmEntity m_UdmEntity;

		public OwnedModelEntityHistoryCollection(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			this.m_UdmModel = udmModel;
			this.m_UdmEntity = udmEntity;
		}

		/// <summary>
		/// Returns one above the highest id present; e.g. ids 3 and 7 give 8, and an empty
		/// collection gives Int32.MinValue + 1.
		/// </summary>
		protected int NewHistoryEntryId()
		{
			int historyEntryId = Int32.MinValue;
			foreach (IModelEntityHistory modelEntityHistory in this)
			{
				historyEntryId = Math.Max(historyEntryId, modelEntityHistory.HistoryEntryId);
			}
       
			return ++historyEntryId;
		}

		protected override void OnItemAdded(IModelEntityHistory modelEntityHistory)
		{
			base.OnItemAdded(modelEntityHistory);
         
			// Entries already numbered and bound to these same owners keep their existing id.
			if (modelEntityHistory.HistoryEntryId == Int32.MinValue || modelEntityHistory.UdmModelKey != this.m_UdmModel.Key || modelEntityHistory.UdmEntityKey != this.m_UdmEntity.Key)
			{
				modelEntityHistory.UdmModel = this.m_UdmModel;
				modelEntityHistory.UdmEntity = this.m_UdmEntity;
				// The id is assigned last, after the entry is bound to both owners.
				modelEntityHistory.HistoryEntryId = NewHistoryEntryId();
			}
		}
	}
}

/*
 * Keeps added entity-to-table mappings tied to the model and entity given at construction.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedModelEntityToTableCollection : Collections.ModelEntityToTableCollection
	{
		private IUdmModel m_UdmModel;
		private IUdmEntity m_UdmEntity;

		public OwnedModelEntityToTableCollection(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			m_UdmModel = udmModel;
			m_UdmEntity = udmEntity;
		}

		protected override void OnItemAdded (IModelEntityToTable modelEntityToTable)
		{
			base.OnItemAdded (modelEntityToTable);
			// If either key differs from the owner's, both owner references are set after the base
			// handling.
			if (modelEntityToTable.UdmModelKey != m_UdmModel.Key || modelEntityToTable.UdmEntityKey != m_UdmEntity.Key)
			{
				modelEntityToTable.UdmModel = m_UdmModel;
				modelEntityToTable.UdmEntity = m_UdmEntity;
			}
		}
	}
}

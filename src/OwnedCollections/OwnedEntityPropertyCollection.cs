/*
 * Keeps every added property tied to the model and entity given when the collection was built.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedEntityPropertyCollection : Collections.EntityPropertyCollection
	{
		private IUdmModel m_UdmModel;
		private IUdmEntity m_UdmEntity;

		public OwnedEntityPropertyCollection(IUdmModel udmModel, IUdmEntity udmEntity)
		{
			m_UdmModel = udmModel;
			m_UdmEntity = udmEntity;
		}

		/// <summary>
		/// After the base handling, an item whose model key or entity key differs from the owner's
		/// gets both owner references set.
		/// </summary>
		protected override void OnItemAdded (IEntityProperty entityProperty)
		{
			base.OnItemAdded (entityProperty);
			if (entityProperty.UdmModelKey != m_UdmModel.Key || entityProperty.UdmEntityKey != m_UdmEntity.Key)
			{
				entityProperty.UdmModel = m_UdmModel;
				entityProperty.UdmEntity = m_UdmEntity;
			}
		}

	}
}

/*
 * Keeps added model entity outputs tied to one model and one entity version given at construction.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedModelEntityOutputCollection : Collections.ModelEntityOutputCollection
	{
		private IUdmModel m_UdmModel;
		private IEntityVersion m_EntityVersion;

		public OwnedModelEntityOutputCollection(IUdmModel udmModel, IEntityVersion entityVersion)
		{
			m_UdmModel = udmModel;
			m_EntityVersion = entityVersion;
        }

		protected override void OnItemAdded (IModelEntityOutput modelEntityOutput)
		{
			base.OnItemAdded (modelEntityOutput);
			// A mismatch on either the model key or the version key reassigns both references
			// after the base handling.
			if (modelEntityOutput.UdmModelKey != m_UdmModel.Key || modelEntityOutput.EntityVersionKey != m_EntityVersion.Key)
			{
				modelEntityOutput.UdmModel = m_UdmModel;
				modelEntityOutput.EntityVersion = m_EntityVersion;
			}
		}
	}
}

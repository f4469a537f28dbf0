/*
 * Keeps added cross references tied to one model and to the given target and source entities.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedModelCrossReferenceCollection : Collections.ModelCrossReferenceCollection
	{
		private IUdmModel m_UdmModel;
		private IUdmEntity m_ToEntity;
		private IUdmEntity m_FromEntity;

		public OwnedModelCrossReferenceCollection(IUdmModel udmModel, IUdmEntity toEntity, IUdmEntity fromEntity)
		{
			m_UdmModel = udmModel;
			m_ToEntity = toEntity;
			m_FromEntity = fromEntity;
		}

		protected override void OnItemAdded (IModelCrossReference modelCrossReference)
		{
			base.OnItemAdded (modelCrossReference);
			// If any of the three keys differs from the owner's, all three references are
			// reassigned together, not only the mismatched one.
			if (modelCrossReference.UdmModelKey != m_UdmModel.Key || modelCrossReference.ToEntityKey != m_ToEntity.Key || modelCrossReference.FromEntityKey != m_FromEntity.Key)
			{
				modelCrossReference.UdmModel = m_UdmModel;
				modelCrossReference.ToEntity = m_ToEntity;
				modelCrossReference.FromEntity = m_FromEntity;
			}
		}
	}
}

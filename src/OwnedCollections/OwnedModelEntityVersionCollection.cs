/*
 * Keeps added model entity versions tied to the model given at construction.
 */
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedModelEntityVersionCollection : Collections.ModelEntityVersionCollection
	{
		private IUdmModel m_UdmModel;

		public OwnedModelEntityVersionCollection(IUdmModel udmModel)
		{
			m_UdmModel = udmModel;
			}

		protected override void OnItemAdded (IModelEntityVersion modelEntityVersion)
		{
			base.OnItemAdded (modelEntityVersion);
			// Only the model key is checked; a differing key reassigns the model reference.
			if (modelEntityVersion.UdmModelKey != m_UdmModel.Key)
			{
				modelEntityVersion.UdmModel = m_UdmModel;
			}
		}
	}
}

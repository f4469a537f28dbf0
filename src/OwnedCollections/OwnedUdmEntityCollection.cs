/*
 * Keeps added entities tied to one entity type and numbers them from the collection's largest Id.
 */
using System;
using Jalnora.Udm.Layers.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedUdmEntityCollection : UdmEntityCollection
	{
		private IEntityType m_Type;

		public OwnedUdmEntityCollection(IEntityType type)
		{
			m_Type = type;
		}

		/// <summary>
		/// Largest Id plus one, so 4 gives 5; an empty collection gives Int32.MinValue + 1.
		/// </summary>
		protected int NewId()
        {
            int maxId = Int32.MinValue;
            foreach (IUdmEntity udmEntity in this)
            {
                maxId = System.Math.Max(maxId, udmEntity.Id);
            }
            return ++maxId;
        }
        
        protected override void OnItemAdded (IUdmEntity udmEntity)
		{
			base.OnItemAdded (udmEntity);
            // An Int32.MinValue Id or a different type key makes the entity take the owner type
            // and a new Id.
            if (udmEntity.Id == Int32.MinValue || udmEntity.TypeKey != m_Type.Key)
            {
                udmEntity.Type = m_Type;
                udmEntity.Id = NewId();
            }
		}
	}
}

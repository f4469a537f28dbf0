/*
 * Keeps added versions tied to one entity and numbers them from the collection's largest Id.
 */
using System;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[System.Serializable]
	public class OwnedEntityVersionCollection : Collections.EntityVersionCollection
	{
		private IUdmEntity m_UdmEntity;

		public OwnedEntityVersionCollection(IUdmEntity udmEntity)
		{
			m_UdmEntity = udmEntity;
		}

        /// <summary>
        /// Largest Id plus one: Ids 3 and 7 give 8, and an empty collection gives Int32.MinValue +
        /// 1.
        /// </summary>
        protected int NewId()
        {
            int maxId = Int32.MinValue;
            foreach (IEntityVersion entityVersion in this)
            {
                maxId = System.Math.Max(maxId, entityVersion.Id);
            }
            return ++maxId;
        }

		protected override void OnItemAdded (IEntityVersion entityVersion)
		{
			base.OnItemAdded (entityVersion);
            // Int32.MinValue marks an unnumbered version; such a version, or one of another
            // entity, gets the owner entity and a new Id.
            if (entityVersion.Id == Int32.MinValue || entityVersion.UdmEntityKey != m_UdmEntity.Key)
            {
                entityVersion.UdmEntity = m_UdmEntity;
                entityVersion.Id = NewId();
            }
        }

	}
}

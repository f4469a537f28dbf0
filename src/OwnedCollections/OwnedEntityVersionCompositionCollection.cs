/*
 * Ties every composition added here to one component entity version, the one given at
 * construction, by rewriting the composition's link when its key does not match.
 */
using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common;

namespace Jalnora.Udm.Layers.Common.OwnedCollections
{
	[Serializable]
	public class OwnedEntityVersionCompositionCollection : Jalnora.Udm.Layers.Common.Collections.EntityVersionCompositionCollection
    {
		/// <summary>
		/// The owning version is fixed at construction; its Key is read on each add, so it must be
		/// set by then.
		/// </summary>
		private IEntityVersion m_ComponentEntityVersion;

		public OwnedEntityVersionCompositionCollection(IEntityVersion componentEntityVersion)
		{
			this.m_ComponentEntityVersion = componentEntityVersion;
		}

		protected override void OnItemAdded(IEntityVersionComposition entityVersionComposition)
		{
			base.OnItemAdded (entityVersionComposition);

			// The base handler runs first; items whose key already matches are left alone, so only
			// mismatched ones are reassigned.
			if (entityVersionComposition.ComponentEntityVersionKey != this.m_ComponentEntityVersion.Key)
			{
				entityVersionComposition.ComponentEntityVersion = this.m_ComponentEntityVersion;
			}
		}
	}
}

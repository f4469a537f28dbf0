/*
 * Holds IModelEntityHistory items in a serializable base collection and lets code holding the
 * interface set the collection's Dirty flag.
 */
using System;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class ModelEntityHistoryCollection : Jalnora.Common.Collections.BaseCollection<IModelEntityHistory>, Jalnora.Udm.Architecture.Common.Collections.IModelEntityHistoryCollection
	{
		public ModelEntityHistoryCollection()
		{}

		#region IModelEntityHistoryCollection Members

		/// <summary>
		/// Implemented explicitly and write-only, so it is reachable only through an
		/// IModelEntityHistoryCollection reference; the value goes straight to base.Dirty.
		/// </summary>
		bool IModelEntityHistoryCollection.Dirty
		{
			set
			{
				base.Dirty = value;
			}
		}

		#endregion
	}
}

/*
 * Serializable collection of IState items that exposes the base collection's Dirty flag for
 * writing through IStateCollection.
 */
using System;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Collections;

namespace Jalnora.Udm.Layers.Common.Collections
{
	[Serializable]
	public class StateCollection : Jalnora.Common.Collections.BaseCollection<IState>, Jalnora.Udm.Architecture.Common.Collections.IStateCollection
	{
		public StateCollection()
		{
		}

		#region IStateCollection Members

		/// <summary>
		/// Explicit setter only, reached via an IStateCollection reference and forwarded to
		/// base.Dirty.
		/// </summary>
		bool IStateCollection.Dirty
		{
			set
			{
				base.Dirty = value;
			}
		}

		#endregion
	}
}

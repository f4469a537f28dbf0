using System;
using System.Collections.ObjectModel;

namespace Jalnora.Common.Collections
{
	/// <summary>
	/// Collection that marks itself dirty when an item is added.
	/// </summary>
	[Serializable]
	public class BaseCollection<T> : Collection<T>
	{
		private bool m_dirty;

		public bool Dirty
		{
			get { return m_dirty; }
			protected set { m_dirty = value; }
		}

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			OnItemAdded(item);
		}

		protected virtual void OnItemAdded(T item)
		{
			this.Dirty = true;
		}
	}
}

using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de ModelEntityVersion
	/// </summary>
	[Serializable]
	public class ModelEntityVersionCollection : BaseCollection<IModelEntityVersion>, IModelEntityVersionCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelEntityVersionCollection"/> class.
		/// </summary>
		public ModelEntityVersionCollection()
		{
		}

		#region IModelEntityVersionCollection Members
		/// <summary>
		/// The interface exposes only a setter. base.Dirty names the inherited flag directly, which
		/// is equivalent to this.Dirty in the sibling collections.
		/// </summary>
		bool IModelEntityVersionCollection.Dirty {
			set { base.Dirty = value; }
		}
		#endregion
	}
}

using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de ModelEntityToTable
	/// </summary>
	[Serializable]
	public class ModelEntityToTableCollection : BaseCollection<IModelEntityToTable>, IModelEntityToTableCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelEntityToTableCollection"/> class.
		/// </summary>
		public ModelEntityToTableCollection()
		{
		}

		#region IModelEntityToTableCollection Members
		/// <summary>
		/// Dirty is set-only in the interface. this.Dirty resolves to the inherited member, not to
		/// this explicit implementation, so it doesn't recurse.
		/// </summary>
		bool IModelEntityToTableCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}
	
}

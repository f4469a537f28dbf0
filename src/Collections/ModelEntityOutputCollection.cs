using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de ModelEntityOutput
	/// </summary>
	[Serializable]
	public class ModelEntityOutputCollection : BaseCollection<IModelEntityOutput>, IModelEntityOutputCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelEntityOutputCollection"/> class.
		/// </summary>
		public ModelEntityOutputCollection()
		{
		}

		#region IModelEntityOutputCollection Members
		/// <summary>
		/// The interface allows setting Dirty only. The assignment reaches the inherited flag,
		/// because this explicit member is invisible through this.
		/// </summary>
		bool IModelEntityOutputCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}
	
}

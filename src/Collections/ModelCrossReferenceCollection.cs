using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de ModelCrossReference
	/// </summary>
	[Serializable]
	public class ModelCrossReferenceCollection : BaseCollection<IModelCrossReference>, IModelCrossReferenceCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCrossReferenceCollection"/> class.
		/// </summary>
		public ModelCrossReferenceCollection()
		{
		}

		#region IModelCrossReferenceCollection Members
		/// <summary>
		/// This is a set-only interface member. this.Dirty binds to the inherited property, since
		/// explicit interface members are not accessible through this.
		/// </summary>
		bool IModelCrossReferenceCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}
	
}

using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de propiedades
	/// </summary>
	[Serializable]
	public class EntityPropertyCollection : BaseCollection<IEntityProperty>, IEntityPropertyCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityPropertyCollection"/> class.
		/// </summary>
		public EntityPropertyCollection()
		{
		}

		#region IEntityPropertyCollection Members
		/// <summary>
		/// The interface declares only a setter. Explicit interface members can't be reached
		/// through this, so this.Dirty sets the inherited flag instead of recursing.
		/// </summary>
		bool IEntityPropertyCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}

}

using System;

using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de EntityType
	/// </summary>
	[Serializable]
	public class EntityTypeCollection : BaseCollection<IEntityType>, IEntityTypeCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityTypeCollection"/> class.
		/// </summary>
		public EntityTypeCollection()
		{
		}

		#region IEntityTypeCollection Members
		/// <summary>
		/// The interface declares Dirty as set-only. this.Dirty resolves to the inherited member,
		/// not back to this explicit implementation, so there is no recursion.
		/// </summary>
		bool IEntityTypeCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}
	
}

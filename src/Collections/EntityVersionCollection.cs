using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de versiones
	/// </summary>
	[Serializable]
	public class EntityVersionCollection : BaseCollection<IEntityVersion>, IEntityVersionCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityVersionCollection"/> class.
		/// </summary>
		public EntityVersionCollection()
		{
		}

		#region IEntityVersionCollection Members
		/// <summary>
		/// This is a set-only interface property. Explicit members aren't visible through this, so
		/// the assignment goes to the inherited Dirty flag.
		/// </summary>
		bool IEntityVersionCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}

}

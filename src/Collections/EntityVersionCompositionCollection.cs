using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de composiciones de versiones
	/// </summary>
	[Serializable]
	public class EntityVersionCompositionCollection : BaseCollection<IEntityVersionComposition>, IEntityVersionCompositionCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EntityVersionCompositionCollection"/> class.
		/// </summary>
		public EntityVersionCompositionCollection()
		{
		}

		#region IEntityVersionCompositionCollection Members
		/// <summary>
		/// The interface exposes only a setter for Dirty. Because explicit members aren't reachable
		/// through this, this.Dirty writes the inherited flag rather than calling itself.
		/// </summary>
		bool IEntityVersionCompositionCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}

}

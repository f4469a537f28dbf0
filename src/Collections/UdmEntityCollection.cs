using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de udmEntities
	/// </summary>
	[Serializable]
	public class UdmEntityCollection : BaseCollection<IUdmEntity>, IUdmEntityCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UdmEntityCollection"/> class.
		/// </summary>
		public UdmEntityCollection()
		{
		}

		#region IUdmEntityCollection Members
		/// <summary>
		/// This is a set-only interface property. this.Dirty writes the inherited flag, because
		/// explicit members can't be reached through this.
		/// </summary>
		bool IUdmEntityCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}

}

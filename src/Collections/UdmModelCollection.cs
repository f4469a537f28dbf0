using System;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Layers.Common.Collections
{
	/// <summary>
	/// Colección de udmModels
	/// </summary>
	[Serializable]
	public class UdmModelCollection : BaseCollection<IUdmModel>, IUdmModelCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UdmModelCollection"/> class.
		/// </summary>
		public UdmModelCollection()
		{
		}

		#region IUdmModelCollection Members
		/// <summary>
		/// The interface only sets Dirty. The assignment goes to the inherited member, never back
		/// into this explicit implementation.
		/// </summary>
		bool IUdmModelCollection.Dirty
		{
			set { this.Dirty = value;}
		}
		#endregion
	}

}

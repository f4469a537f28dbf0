using System;
using System.IO;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// Gives the defaults of a knowledge base's database connection.
	/// </summary>
	public class UdmConnectionManager
	{
		public static readonly UdmConnectionManager Connection = new UdmConnectionManager();

		private UdmConnectionManager()
		{
		}

		/// <summary>
		/// The KB folder's own name.
		/// </summary>
		public string GetDefaultDbName(string directory)
		{
			return Path.GetFileName(directory);
		}

		/// <summary>
		/// This machine, as a Data Source value.
		/// </summary>
		public string DefaultServerInstance()
		{
			return Environment.MachineName;
		}
	}
}

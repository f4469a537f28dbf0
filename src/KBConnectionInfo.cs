/*
 * Holds the settings for reaching a knowledge base database (server instance, database name,
 * login, data and log file names, folders) and builds connection strings from them through flag
 * options. SaveTo writes the shared settings as an XML fragment named knowledgebase.connection.
 * When a password is kept without integrated security, it also writes the login separately,
 * key-transformed, into a per-user subfolder. FromFile reads both files back and upgrades an older
 * semicolon format. It fills in a missing directory, host name and data and log file names, and
 * rewrites the file whenever it converted or filled anything.
 */
using System;
using System.Text;
using Jalnora.Udm.Architecture.Common;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Security;
using Jalnora.Common;

namespace Jalnora.Udm.Layers.Common
{
	public class KBConnectionInfo : IKBConnectionInfo
	{
		public const string INFO_FILENAME = "knowledgebase.connection";

		public string KbConversions { get; set; }
		/// <summary>
		/// Set by FromFile to the per-user folder beside the loaded file, where the separate login
		/// file is looked for.
		/// </summary>
		public string UserFolder { get; set; }

		public bool UseExistentDB { get; set; }

		public GXserverInfo GXserverData = new GXserverInfo();

		#region IKBConnectionInfo
		public string HostName 
		{
            get { return m_hostName; }
            set { m_hostName = value; }
        }

		private string m_collation;
		public string Collation
		{
			get { return m_collation; }
			set { m_collation = value; }
		}

		public string LogFile
		{
			get { return m_logFile; }
			set { m_logFile = value; }
		}

		public string DataFile
		{
			get { return m_dataFile; }
			set { m_dataFile = value; }
		}

		private string m_dataLocation;
		public string DataLocation
		{
			// When nothing was set and the database lives in the knowledge base folder, the getter
			// falls back to Directory and keeps that value; with Directory "C:\KB" it returns and
			// stores "C:\KB".
			get
			{
				if ((string.IsNullOrEmpty(m_dataLocation)) && (m_dbInKbFolder))
				{
					m_dataLocation = m_directory;
				}
				return m_dataLocation;
			}
			set
			{
				m_dataLocation = value;
			}
		}

		private string m_Location;
		public string Location
		{
			get
			{
				return m_Location;
			}
			set
			{
				// Rejects null or empty input, then strips every trailing separator, so "C:\KB\\"
				// becomes "C:\KB" on Windows.
				if (string.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				m_Location = value.TrimEnd(Path.DirectorySeparatorChar);
			}
		}

		private bool m_storePassword;
		public bool StorePassword
		{
			get
			{
				return m_storePassword;
			}
			set
			{
				m_storePassword = value;
			}
		}

		public string Password
		{
			get
			{
                return m_password;
            }
			set { m_password = value; }
        }

		public string UserId
		{
			get
			{
                return m_userId;
            }
			set { m_userId = value; }
        }

		public bool IntegratedSecurity
		{
			get
			{
                return m_integratedSecurity;
            }
			set { m_integratedSecurity = value; }
        }

		/// <summary>
		/// Defaults to true (see m_dbInKbFolder); while true, DataLocation falls back to Directory
		/// and FromFile scans for data and log files.
		/// </summary>
		public bool CreateDbInKbFolder
		{
			get { return m_dbInKbFolder; }
			set { m_dbInKbFolder = value; }
		}

        private string m_dbName = string.Empty;
		public string ServerInstance
		{
            get { return m_srvInstanceName; }
            set { m_srvInstanceName = value; }
        }

        public string DBName
		{
            get { return m_dbName; }
            set { m_dbName = value; }
        }

		private bool m_avoidIndexing;
		public bool AvoidIndexing
		{
			get { return m_avoidIndexing; }
			set { m_avoidIndexing = value; }
		}
		#endregion

        private string m_srvInstanceName = string.Empty;
		private bool m_dbInKbFolder = true;
		private bool m_integratedSecurity = true;
		private string m_userId = string.Empty;
		private string m_password = string.Empty;

		#region Connection Strings
		public string ConnectionStringBasic
		{
			get
			{
				return GetConnectionString(ConnStrOptions.Basic);
			}
		}

		public string ConnectionStringIncludeDb
		{
			get
			{
				return GetConnectionString(ConnStrOptions.IncludeDbName);
			}
		}

		public string ConnectionStringIncludeLogin
		{
			get
			{
				return GetConnectionString(ConnStrOptions.IncludeUserPss);
			}
		}

		/// <summary>
		/// With integrated security on, the login is still left out, because GetConnectionString
		/// checks that before the flag.
		/// </summary>
		public string ConnectionStringFull
		{
			get
			{
				return GetConnectionString(ConnStrOptions.IncludeDbName | ConnStrOptions.IncludeUserPss);
			}
		}

        [Flags]
		public enum ConnStrOptions 
		{
			Basic = 0x0,
			IncludeDbName = 0x1,
			IncludeUserPss = 0x2
		}
		/// <summary>
		/// Starts with the server instance and ends with the application name. Instance "SRV\SQL",
		/// integrated security off, user "u", password "p", database "KB1" and both flags give
		/// "Data Source=SRV\SQL;User Id=u;Password=p;Database=KB1;Application Name=...".
		/// </summary>
		public string GetConnectionString(ConnStrOptions op)
		{
			StringBuilder connStr = new StringBuilder();
			connStr.AppendFormat("Data Source={0}", this.ServerInstance);
            if (IntegratedSecurity)
            {
                connStr.AppendFormat(";Trusted_Connection=true");
            }
            else if ((op & ConnStrOptions.IncludeUserPss) != 0)
			{
				connStr.AppendFormat(";User Id={0};Password={1}", this.UserId, this.Password);
			}

            if ((op & ConnStrOptions.IncludeDbName) != 0)
			{
				connStr.AppendFormat(";Database={0}", this.DBName);
			}
			connStr.AppendFormat(";Application Name={0} ({1})", ProductVersionHelper.Info.FullVersionName, ProductVersionHelper.Info.Version); 

			return connStr.ToString();
		}

		#endregion


        private string m_directory = string.Empty;
		/// <summary>
		/// Stores the folder with no trimming and no default lookups; ReadSettings and FromFile use
		/// it, so loading a file does not query UdmConnectionManager.
		/// </summary>
		internal void SetDirectory(string directory)
		{
			m_directory = directory;
		}

		public string Directory
		{
			get { return m_directory; }
			// Strips one trailing backslash and ignores empty input. The folder is stored before
			// GetDefaultDbName because that call is passed m_directory. Database name and instance
			// are defaulted only while still empty, so values read earlier are kept.
			set
			{
				if (!string.IsNullOrEmpty(value) && value.EndsWith("\\"))
				{
					value = value.Substring(0, value.Length - 1);
				}
				if (string.IsNullOrEmpty(value))
					return;
				SetDirectory(value);
				if (string.IsNullOrEmpty(m_dbName))
				{
                    m_dbName = UdmConnectionManager.Connection.GetDefaultDbName(m_directory);
				}

				if (string.IsNullOrEmpty(m_srvInstanceName))
				{
                    m_srvInstanceName = UdmConnectionManager.Connection.DefaultServerInstance();
				}
			}
		}

        private string m_dataFile = string.Empty;
        private string m_logFile = string.Empty;
        private string m_hostName = Environment.MachineName;
		public void SaveTo()
		{
			SaveTo(Path.Combine(Directory, INFO_FILENAME));
		}

		#region FromFile, SaveTo, and helpers methods

		/// <summary>
		/// A path not containing the file name is treated as a folder, so "C:\KB" becomes
		/// "C:\KB\knowledgebase.connection". The shared section has no enclosing root; FromFile
		/// adds one when reading.
		/// </summary>
		public void SaveTo(string fileName)
		{
			if (fileName.IndexOf(INFO_FILENAME) == -1)
			{
				fileName = Path.Combine(fileName, INFO_FILENAME);
			}

			StringBuilder xmlData = new StringBuilder();
			xmlData.AppendFormat("<{0}>", COMMONSECTION);
			Append(xmlData, "DBName");
			Append(xmlData, "IntegratedSecurity");
			Append(xmlData, "ServerInstance");
			Append(xmlData, "CreateDbInKbFolder");
			Append(xmlData, "Directory");
			Append(xmlData, "DataFile");
			Append(xmlData, "LogFile");
			Append(xmlData, "HostName");
			xmlData.AppendFormat("\r\n</{0}>", COMMONSECTION);
			File.WriteAllText(fileName, xmlData.ToString());

			//Store login info. Windows user based, because it is stored on "local pc".

			if (this.StorePassword && !this.IntegratedSecurity)
			{
				// The login file has the same name as the shared file but sits in the per-user
				// subfolder, which is created if missing.
				FileInfo fileInfo = new FileInfo(fileName);
				string userFolder = GetUserFolder(fileInfo.DirectoryName);
				if (!System.IO.Directory.Exists(userFolder))
				{
					System.IO.Directory.CreateDirectory(userFolder);
				}
				xmlData = new StringBuilder();
				xmlData.AppendFormat("<{0}>", USERSECTION);
				Append(xmlData, "IntegratedSecurity");
				Append(xmlData, "UserId");
				Append(xmlData, "Password");
				xmlData.AppendFormat("\r\n</{0}>", USERSECTION);

				// FromFile reads this back with UTF-32 and Decrypt, so encoding and transform must
				// change on both sides together.
				File.WriteAllBytes(Path.Combine(userFolder, fileInfo.Name), Encoding.UTF32.GetBytes(Encrypt(xmlData.ToString())));
			}
		}

		/// <summary>
		/// Looks up a public property by name through cached TypeDescriptor descriptors. The name
		/// must exist and the value must be non-null, since ToString is called on it. Escape turns
		/// characters such as &lt; and &amp; into entities.
		/// </summary>
		private void Append(StringBuilder sb, string property)
		{
			if (m_properties == null)
			{
                m_properties = TypeDescriptor.GetProperties(this);
			}
			string value = m_properties[property].GetValue(this).ToString();

            sb.AppendFormat("\r\n\t<{0}>{1}</{0}>", property, SecurityElement.Escape(value));
		}

		private const string ROOT = "KnowledgeBaseConnection";
		private const string COMMONSECTION = "ConnectionInformation";
		private const string USERSECTION = "UserInformation";
		private const string CRIPKEY = "PLACEHOLDER_KEY_";
        private System.ComponentModel.PropertyDescriptorCollection m_properties;

		//Return user folder for a base folder
		private static string GetUserFolder(string folderBase)
		{
            if (ProductVersionHelper.IsGXserver)
            {
                return Path.Combine(folderBase, "gxserver");
            }

			string authenticatedUser = Jalnora.Common.Helpers.Identity.IdentityHelper.CurrentUser;
			authenticatedUser = authenticatedUser.Replace("/","\\");
			if (authenticatedUser.Contains("\\"))
			{
				authenticatedUser = authenticatedUser.Substring(authenticatedUser.LastIndexOf("\\") + 1);
			}
			return Path.Combine(folderBase, authenticatedUser);
		}

		public static KBConnectionInfo FromFile(string fileName)
		{
			KBConnectionInfo info = new KBConnectionInfo();
			// Cleared so a file without a HostName element is noticed below and given this
			// machine's name.
			info.HostName = string.Empty;
			bool saveForConvert = false;
			string commonData = string.Empty;
			string userData = string.Empty;

			FileInfo fileInfo = new FileInfo(fileName);
            info.UserFolder = GetUserFolder(fileInfo.DirectoryName);

			if (File.Exists(Path.Combine(info.UserFolder, fileInfo.Name)))
			{
				userData = Decrypt(Encoding.UTF32.GetString(File.ReadAllBytes(Path.Combine(info.UserFolder, fileInfo.Name))));
			}

			commonData = File.ReadAllText(fileName);
			// Text not starting with < is the older semicolon format; it is converted to the
			// shared section and marked for rewriting as XML.
			if (commonData.IndexOf("<") != 0)
			{
				//Is the old format file...
				commonData = ConvertToXml(commonData);
				saveForConvert = true;
			}

			// Each file holds its own top element, so both are joined under one root for a single
			// XmlDocument.
			StringBuilder xmlData = new StringBuilder();
			xmlData.AppendFormat("<{0}>", ROOT);
			xmlData.Append(commonData);
			xmlData.Append(userData);
			xmlData.AppendFormat("</{0}>", ROOT);
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xmlData.ToString());
			XmlNode root = doc.SelectSingleNode(string.Format("{0}/{1}", ROOT, COMMONSECTION));
			ReadSettings(info, root);
			// Read second, so its IntegratedSecurity overrides the shared one.
			root = doc.SelectSingleNode(string.Format("{0}/{1}", ROOT, USERSECTION));
            if (root != null)
            {
                ReadSettings(info, root);
            }


			// Uses SetDirectory so filling the folder does not trigger the default database and
			// instance lookups.
			if (string.IsNullOrEmpty(info.Directory))
			{
				info.SetDirectory(fileInfo.DirectoryName);
				saveForConvert = true;
			}

			if (string.IsNullOrEmpty(info.HostName))
			{
				info.HostName = Environment.MachineName;
				saveForConvert = true;
			}

			if ((string.IsNullOrEmpty(info.DataFile)) && (info.CreateDbInKbFolder))
			{
				info.DataFile = ScanFile(fileInfo.DirectoryName, ".mdf", info.DBName);
				info.LogFile = ScanFile(fileInfo.DirectoryName, ".ldf", info.DBName);
				saveForConvert = true;
            }

			if (saveForConvert)
			{
				info.SaveTo(fileName);
			}

			return info;
		}

		/// <summary>
		/// Returns a bare name: empty when nothing matches, the only file when there is one,
		/// otherwise the last name containing dbName ignoring case, else the first. "a.mdf" and
		/// "KB1.mdf" with dbName "kb1" give "KB1.mdf".
		/// </summary>
		private static string ScanFile(string folder, string extension, string dbName)
		{
			if (!extension.StartsWith("*"))
				extension = "*" + extension;

			DirectoryInfo dInf = new DirectoryInfo(folder);
			FileInfo[] files = dInf.GetFiles(extension);

			if (files.Length == 0)
				return string.Empty;

			if (files.Length == 1)
				return files[0].Name;

			string file = files[0].Name;
			foreach (FileInfo fileInfo in files)
			{
				if (fileInfo.Name.ToLower().Contains(dbName.ToLower()))
				{
					file = fileInfo.Name;
				}
			}

			return file;
		}

		/// <summary>
		/// Unknown elements are skipped and later ones overwrite earlier; booleans are true only
		/// for "true" in any case, ignoring surrounding spaces.
		/// </summary>
		private static void ReadSettings(KBConnectionInfo info, XmlNode root)
		{
			foreach (XmlNode node in root.ChildNodes)
			{
				switch (node.Name)
				{
					case "DBName":
						info.DBName = node.InnerText;
						break;
					case "IntegratedSecurity":
						info.IntegratedSecurity = node.InnerText.ToLower().Trim() == "true";
						break;
					case "ServerInstance":
						info.ServerInstance = node.InnerText;
						break;
					case "CreateDbInKbFolder":
						info.CreateDbInKbFolder = node.InnerText.ToLower().Trim() == "true";
						break;
					case "Directory":
						info.SetDirectory(node.InnerText);
						break;
					case "UserId":
						info.UserId = node.InnerText;
						break;
					case "Password":
						info.Password = node.InnerText;
						break;
					case "DataFile":
						info.DataFile = node.InnerText;
						break;
					case "LogFile":
						info.LogFile = node.InnerText;
                        break;
					case "HostName":
						info.HostName = node.InnerText;
                        break;
				}
			}
    

		}

		/// <summary>
		/// "Data Source=SRV;Trusted_Connection=true;Database=KB1" becomes a ConnectionInformation
		/// element with ServerInstance SRV, IntegratedSecurity true and DBName KB1. Segments with
		/// keys GetKey does not know, including an empty trailing one, are dropped.
		/// </summary>
		private static string ConvertToXml(string s)
		{
			StringBuilder xmlData = new StringBuilder();
			xmlData.AppendFormat("<{0}>", COMMONSECTION);
			foreach (string val in s.Split(';'))
			{
				string[] values = val.Split('=');
				string key = GetKey(values[0]);
				if (!string.IsNullOrEmpty(key))
				{
					xmlData.AppendFormat("<{0}>{1}</{0}>", key, values[1].Trim());
				}
			}
			xmlData.AppendFormat("</{0}>", COMMONSECTION);
            return xmlData.ToString();
		}

		private static string GetKey(string oldKey)
		{
			oldKey = oldKey.ToLower().Trim();
			switch (oldKey)
			{
				case "data source": return "ServerInstance";
				case "trusted_connection": return "IntegratedSecurity";
				case "database": return "DBName";
			}
			return string.Empty;
		}

		/// <summary>
		/// Undoes Encrypt: each character's low byte is XORed with the cycling key byte, then that
		/// byte is added back. With key byte 0x20, 0x01 becomes 0x21, then 0x41.
		/// </summary>
		private static string Decrypt(string s)
		{
			string output = string.Empty;
			int j = 0; 
			foreach (char c in s.ToCharArray())
			{
				byte b = (byte)c;
				output += (char)((byte)((b ^ (byte)CRIPKEY[j]) + (byte)CRIPKEY[j])); 
				j = (j + 1) % CRIPKEY.Length;
			}
			return output;

		}
		/// <summary>
		/// Each character's low byte has the cycling key byte subtracted, then is XORed with it and
		/// kept to one byte. With key byte 0x20, 0x41 becomes 0x21, then 0x01.
		/// </summary>
		private static string Encrypt(string s)
		{
			string output = string.Empty;
			int j = 0; 
			foreach (char c in s.ToCharArray())
			{
				byte b = (byte)c;
				output += (char)((byte)(b - (byte)CRIPKEY[j] ^ (byte)CRIPKEY[j]));
				j = (j + 1) % CRIPKEY.Length;
			}
			return output;

        }
        
        #endregion

		/// <summary>
		/// IsClientKB is true only when Url is non-null and non-empty.
		/// </summary>
		public class GXserverInfo
		{
			public string KnowledgeBase { get; set; }
			public string VersionName { get; set; }
			public int VersionId { get; set; }
			public Guid KBGuid { get; set; }
			public string CheckoutDataPath { get; set; }
			public string Url { get; set; }
			public bool FullKB { get; set; }
			public bool FromBcp { get; set; }
			public bool IncludeLastUpdateDate { get; set; }
			public string Username { get; set; }
			public string Password { get; set; }

			public bool IsClientKB
			{
				get { return Url != null && Url.Length > 0; }
			}
		}
	}
}

/*
 * Tests KBConnectionInfo against a temporary folder that Dispose deletes along with its contents.
 * It covers the four connection strings with integrated security and with a login, and the
 * defaults filled in when Directory is set. It also covers saving with and without a stored
 * password, and reading a file in the old plain connection-string format.
 */
using System;
using System.IO;
using Xunit;

namespace Jalnora.Udm.Layers.Common.Tests
{
	public class KBConnectionInfoTests : IDisposable
	{
		/// <summary>
		/// Every expected connection string ends with this Application Name part.
		/// </summary>
		private const string APPLICATION = ";Application Name=Jalnora Udm (1.0.0.0)";
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own empty folder.
		/// </summary>
		private readonly string m_folder = System.IO.Directory.CreateTempSubdirectory().FullName;

		public void Dispose()
		{
			System.IO.Directory.Delete(m_folder, true);
		}

		[Fact]
		public void ConnectionStringsWithIntegratedSecurityAndWithLogin()
		{
			KBConnectionInfo info = new KBConnectionInfo { ServerInstance = "srv", DBName = "kb" };
			// Integrated security is the default, so Trusted_Connection appears and the Login
			// variants add nothing; only the Db variants add Database.
			Assert.Equal("Data Source=srv;Trusted_Connection=true" + APPLICATION, info.ConnectionStringBasic);
			Assert.Equal("Data Source=srv;Trusted_Connection=true;Database=kb" + APPLICATION, info.ConnectionStringIncludeDb);
			Assert.Equal("Data Source=srv;Trusted_Connection=true" + APPLICATION, info.ConnectionStringIncludeLogin);
			Assert.Equal("Data Source=srv;Trusted_Connection=true;Database=kb" + APPLICATION, info.ConnectionStringFull);

			// With a login, Trusted_Connection is dropped, and only the Login variants carry User
			// Id and Password, placed before Database.
			info.IntegratedSecurity = false;
			info.UserId = "sa";
			info.Password = "secret";
			Assert.Equal("Data Source=srv" + APPLICATION, info.ConnectionStringBasic);
			Assert.Equal("Data Source=srv;Database=kb" + APPLICATION, info.ConnectionStringIncludeDb);
			Assert.Equal("Data Source=srv;User Id=sa;Password=secret" + APPLICATION, info.ConnectionStringIncludeLogin);
			Assert.Equal("Data Source=srv;User Id=sa;Password=secret;Database=kb" + APPLICATION, info.ConnectionStringFull);
		}

		[Fact]
		public void DirectoryFillsOnlyEmptyDatabaseAndServer()
		{
			string kb = Path.Combine(m_folder, "MyKb");
			// The trailing separator is expected to be trimmed. DBName defaults to the folder's
			// own name, ServerInstance to this machine, and DataLocation to the folder.
			KBConnectionInfo info = new KBConnectionInfo { Directory = kb + "\\" };
			Assert.Equal(kb, info.Directory);
			Assert.Equal("MyKb", info.DBName);
			Assert.Equal(Environment.MachineName, info.ServerInstance);
			Assert.Equal(kb, info.DataLocation);

			// Values set before Directory are kept, and with CreateDbInKbFolder false,
			// DataLocation stays null.
			info = new KBConnectionInfo { DBName = "db", ServerInstance = "srv", CreateDbInKbFolder = false, Directory = kb };
			Assert.Equal("db", info.DBName);
			Assert.Equal("srv", info.ServerInstance);
			Assert.Null(info.DataLocation);
		}

		[Fact]
		public void SaveToWritesTheUserFileOnlyWhenThePasswordIsStored()
		{
			string file = Path.Combine(m_folder, KBConnectionInfo.INFO_FILENAME);
			// The per-user copy is expected in a subfolder named after the current user.
			string userFile = Path.Combine(m_folder, Environment.UserName, KBConnectionInfo.INFO_FILENAME);
			// The password holds markup characters to check that they survive the round trip
			// through the XML file.
			KBConnectionInfo info = new KBConnectionInfo { Directory = m_folder, IntegratedSecurity = false, UserId = "sa", Password = "p<&>", StorePassword = false };
			info.SaveTo();
			Assert.StartsWith("<ConnectionInformation>", File.ReadAllText(file));
			// With StorePassword false, no per-user file may be written.
			Assert.False(File.Exists(userFile));

			info.StorePassword = true;
			info.SaveTo();
			Assert.True(File.Exists(userFile));
			// Once the password is stored, FromFile on the shared path is expected to return it
			// along with the other fields.
			KBConnectionInfo read = KBConnectionInfo.FromFile(file);
			Assert.Equal((info.DBName, info.ServerInstance, m_folder, false, "sa", "p<&>"), (read.DBName, read.ServerInstance, read.Directory, read.IntegratedSecurity, read.UserId, read.Password));
		}

		[Fact]
		public void FromFileConvertsTheOldFormatAndFillsWhatIsMissing()
		{
			string file = Path.Combine(m_folder, KBConnectionInfo.INFO_FILENAME);
			// Old format: a bare connection string, with data and log files named after the
			// database placed beside it.
			File.WriteAllText(file, "Data Source=srv;Trusted_Connection=true;Database=kb");
			File.WriteAllText(Path.Combine(m_folder, "kb.mdf"), string.Empty);
			File.WriteAllText(Path.Combine(m_folder, "kb_log.ldf"), string.Empty);

			KBConnectionInfo read = KBConnectionInfo.FromFile(file);
			// Fields come from the string, Directory from the file's folder and HostName from this
			// machine. The file names carry no path, and the file is expected to be rewritten in
			// the XML format.
			Assert.Equal(("srv", true, "kb", m_folder, Environment.MachineName, "kb.mdf", "kb_log.ldf"), (read.ServerInstance, read.IntegratedSecurity, read.DBName, read.Directory, read.HostName, read.DataFile, read.LogFile));
			Assert.StartsWith("<ConnectionInformation>", File.ReadAllText(file));
		}
	}
}

/*
 * Settable settings of a knowledge base's database connection. They cover the server, the database
 * and its file names, the login choice, and whether the password is kept.
 */
namespace Jalnora.Udm.Architecture.Common
{
	public interface IKBConnectionInfo
	{
		string HostName { get; set; }
		string Collation { get; set; }
		string LogFile { get; set; }
		string DataFile { get; set; }
		string DataLocation { get; set; }
		string Location { get; set; }
		bool StorePassword { get; set; }
		string Password { get; set; }
		string UserId { get; set; }
		bool IntegratedSecurity { get; set; }
		bool CreateDbInKbFolder { get; set; }
		string ServerInstance { get; set; }
		string DBName { get; set; }
		bool AvoidIndexing { get; set; }
	}
}

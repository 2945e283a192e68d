using SyviDor.Remote.Server.Options;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Positional values; moving members would break the numbers noted beside them.
/// </summary>
public enum DatabaseStatus
{
	IsEmpty, // = 0
	IsPostgresSystemDatabase,
	IsSyviDorRemoteDatabase, // = 2
	IsOtherDatabase
}

public interface ISetupService
{
	Task<bool> IsCompleted();
	Task<List<string>> GetDatabases(string host, int port, string user, string password);
	/// <summary>
	/// database may be null here, as in GetDatabaseStatus.
	/// </summary>
	Task CheckConnection(string host, int port, string user, string password, string? database);
	Task<DatabaseStatus?> GetDatabaseStatus(string host, int port, string user, string password, string? database);
	Task<string> CreateNewDatabase(string host, int port, string user, string password, string database);

	string GenerateNewMasterKey();

	/// <summary>
	/// Nullable result: callers must handle null as well as true and false.
	/// </summary>
	Task<bool?> HasUsers();
	Task CreateFirstAdminUserIfNeeded();

	Task UpdateConnectionString(string host, int port, string user, string password, string database);
	Task UpdateWebserverOptions(WebserverOptions webserverOptions);
	Task UpdateMasterKey(string masterKey);
	Task UpdateAdminUserOptions(SetupAdminUserOptions options);
	Task UpdateAuthOptions(AuthOptions options);

	public bool ForcedRestart { get; }

	Task<bool> RestartThisService();
}

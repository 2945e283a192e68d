using SecretsManager;

namespace SyviDor.Remote.Server.Services;

public interface IKeeperService
{
	/// <summary>
	/// Initialize exchanges a one-time token for the config the other calls take.
	/// </summary>
	Task<Dictionary<string, string>> Initialize(string oneTimeAccessToken);
	Task<KeeperFolder[]> GetFolders(Dictionary<string, string> config);
	Task<KeeperSecrets> GetSecrets(Dictionary<string, string> config, QueryOptions query);
}

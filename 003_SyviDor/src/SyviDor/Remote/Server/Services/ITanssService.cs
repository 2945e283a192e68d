namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Every call passes the server URL and API token explicitly.
/// </summary>
public interface ITanssService
{
	Task<RemoteSupport> CreateRemoteSupport(string url, string apiToken, CreateRemoteSupport data);

	Task<List<RemoteSupport>> GetRemoteSupports(string url, string apiToken);

	Task DeleteRemoteSupport(string url, string apiToken, int remoteSupportId);

	Task TestConnection(string url, string apiToken);
}

namespace SyviDor.Remote.Server.Services;

public interface IPleasantPasswordService
{
	(string authorizeUrl, string redirectUrl) StartLogin(string url);
	/// <summary>
	/// Pass the pair from StartLogin plus the URL reached after sign-in.
	/// </summary>
	Task<(string accessToken, DateTimeOffset tokenExpiration, string refreshToken)> FinishLogin(string url, string authorizeUrl, string redirectedUrl);

	Task<(string AccessToken, DateTimeOffset Expires, string RefreshToken)> RefreshToken(string url, string refreshToken);

	Task<PleasantPasswordFolder> GetFolders(string url, string accessToken);
	Task<string> GetPassword(string url, string accessToken, Guid entryId, string comment);
	Task<PleasantPasswordEntry> GetEntry(string url, string accessToken, Guid entryId);
	Task<Guid> CreateEntry(string url, string accessToken, Guid folderId, string name, string username, string password, string notes);
	Task<Guid> CreateFolder(string url, string accessToken, Guid parentFolderId, string name, string notes);
	/// <summary>
	/// Fields after entryId default to null, so callers can pass just the ones to set.
	/// </summary>
	Task UpdateEntry(string url, string accessToken, Guid entryId, string? name = null, string? username = null, string? password = null, string? notes = null, string? entryUrl = null);
}

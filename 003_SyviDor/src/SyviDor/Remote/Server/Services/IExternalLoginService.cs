namespace SyviDor.Remote.Server.Services;

/// <summary>
/// FinishLogin takes the authorize and redirect URLs returned by StartLogin.
/// </summary>
public interface IExternalLoginService
{
	Task<(string authorizeUrl, string redirectUrl)> StartLogin(ClientType client);
	Task<UserInfo> FinishLogin(string authorizeUrl, string redirectUrl);
}

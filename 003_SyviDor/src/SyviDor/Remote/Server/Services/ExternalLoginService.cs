/*
 * Runs an OpenID Connect login in two steps. StartLogin builds a client for the given client type
 * and prepares the authorize request. It stores that request state in a case-insensitive
 * concurrent map keyed by the start URL. FinishLogin takes that entry out, rebuilds a client from
 * the current options, checks the redirect response and reads the user's email and names from its
 * claims. The calls must come in that order with the same start URL, and each stored login can be
 * finished only once.
 */
using Microsoft.Extensions.Options;

using IdentityModel.Client;
using IdentityModel.OidcClient;
using System.Collections.Concurrent;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Services;

public class ExternalLoginService : IExternalLoginService
{
   private IOptionsMonitor<AuthOptions> AuthOptions { get; }
   private IOptionsMonitor<WebserverOptions> WebserverOptions { get; }
   private readonly ConcurrentDictionary<string, (AuthorizeState, ClientType)> _logins;

   public ExternalLoginService(IOptionsMonitor<AuthOptions> authOptionsMonitor, IOptionsMonitor<WebserverOptions> webserverOptionsMonitor)
   {
      AuthOptions = authOptionsMonitor;
      WebserverOptions = webserverOptionsMonitor;
      _logins = new ConcurrentDictionary<string, (AuthorizeState, ClientType)>(StringComparer.InvariantCultureIgnoreCase);
   }

   public async Task<(string authorizeUrl, string redirectUrl)> StartLogin(ClientType client)
   {
      var oidc = GetOidcClient(client);
      // If single sign-on is not configured, both URLs come back null instead of an exception.
      if (oidc == null) return (null, null);
      var authorizeRequest = await oidc.PrepareLoginAsync();
      _logins[authorizeRequest.StartUrl] = (authorizeRequest, client);
      return (authorizeRequest.StartUrl, authorizeRequest.RedirectUri);
   }

   public async Task<UserInfo> FinishLogin(string authorizeUrl, string redirectUrl)
   {
      // The entry is removed before the response is processed, so a second call with the same URL
      // gets the no-login-info error even if the first call failed.
      if (!_logins.Remove(authorizeUrl, out var data))
         throw new InvalidOperationException(Texts.ExternalLogin_Error_NoLoginInfo);

      var (loginRequest, client) = data;
      // Options are read again here, so if single sign-on is turned off between the two calls,
      // this throws the config-not-found error.
      var oidc = GetOidcClient(client) ?? throw new InvalidOperationException(Texts.ExternalLogin_Error_ConfigNotFound);

      var result = await oidc.ProcessResponseAsync(redirectUrl, loginRequest);
      if (result.IsError) throw new InvalidOperationException(Texts.ExternalLogin_Error_Failed.Format(result.Error));
      if (result.User.Identity?.IsAuthenticated != true)
         throw new InvalidOperationException(Texts.ExternalLogin_Error_NotAuthenticated);

      return GetUserInfo(result);
   }

   private OidcClient? GetOidcClient(ClientType client)
   {
      var authOptions = AuthOptions.CurrentValue;
      if (!authOptions.SingleSignOnConfigured()) return null;

      // openid and email are always requested, and configured scopes are appended after a space;
      // for example, "profile" gives "openid email profile".
      var scopes = "openid email";
      if (!string.IsNullOrWhiteSpace(authOptions.OidcPolicy?.Scopes))
         scopes += " " + authOptions.OidcPolicy.Scopes;

      var options = new OidcClientOptions
      {
         Authority = authOptions.Authority,
         ClientId = authOptions.ClientId,
         RedirectUri = GetRedirectUri(client),
         Scope = scopes,
         Policy = { Discovery = { ValidateEndpoints = authOptions.OidcPolicy?.ValidateEndpoints ?? true } }
      };
      return new OidcClient(options);
   }
   
   /// <summary>
   /// The client type's enum name goes straight into the query, so the callback can tell which
   /// client started the login.
   /// </summary>
   private string GetRedirectUri(ClientType type) => WebserverOptions.CurrentValue.GetResolvedPublicUrl() + $"auth/callback?client={type}";

   private UserInfo GetUserInfo(LoginResult loginResult)
   {
      var email = loginResult.User.Claims.FirstOrDefault(f => f.Type == "email")?.Value;
      // Only email is required; the first and last names may be null.
      if (string.IsNullOrWhiteSpace(email)) throw new InvalidOperationException(Texts.ExternalLogin_Error_NoEmail);
      var firstName = loginResult.User.Claims.FirstOrDefault(f => f.Type == "given_name")?.Value;
      var lastName = loginResult.User.Claims.FirstOrDefault(f => f.Type == "family_name")?.Value;
      return new UserInfo(email, firstName, lastName);
   }
}

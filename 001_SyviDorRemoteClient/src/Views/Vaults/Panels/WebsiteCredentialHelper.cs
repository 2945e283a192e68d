/*
 * Supplies the saved username, password and one-time code for automatic website sign-in. Assign
 * must be called first, because every getter and Has check reads the stored credentials and yields
 * null or false until then. GetPassword appends a one-time code when the vault item's TOTP
 * behavior, or the default if there is no vault item, asks for it. GetTOTP never uses the stored
 * credentials. It requests a fresh code only, from the vault item API when the parent has a vault
 * item and otherwise from the credential source named in the args.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using ApiClients = SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;
public class WebsiteCredentialHelper
{
	private WebsiteConnectionPanelViewModel _parent = null;
	private ApiClients.IVaultItemApiService _vaultItemApiService = null;
	private ApiClients.ICredentialSourceApiService _credentialSourceApiService = null;
	private WebsiteConnectionPanelViewModel.Args _args = null;
	private VaultItemWebsiteCredentials _credentials = null;

	public WebsiteCredentialHelper( WebsiteConnectionPanelViewModel parent, ApiClients.IVaultItemApiService vaultItemApiService, ApiClients.ICredentialSourceApiService credentialSourceApiService, WebsiteConnectionPanelViewModel.Args args )
	{
		_parent = parent;
		_vaultItemApiService = vaultItemApiService;
		_credentialSourceApiService = credentialSourceApiService;
		_args = args;
	}

	public void Assign( VaultItemWebsiteCredentials credentials)
	{
		_credentials = credentials;
	}

	/// <summary>
	/// Stores progress for callers: nothing in this class sets or reads the HasEntered flags beyond
	/// their false start.
	/// </summary>
	public bool HasEnteredUsername
	{
		get; set;
	} = false;

	public bool HasUsername
	{
		get => !String.IsNullOrWhiteSpace( _credentials?.Username );
	}

	public async Task<string?> GetUsername()
	{
		await Task.CompletedTask;

		return _credentials?.Username;
	}

	public bool HasEnteredPassword
	{
		get; set;
	} = false;

	public bool HasPassword
	{
		get => !String.IsNullOrWhiteSpace( _credentials?.Password );
	}

	public async Task<string?> GetPassword()
	{
		string? result = null;

		// With no vault item the default behavior decides, so the append rule still applies to
		// credential-source logins.
		if (( _parent.GetVaultItem()?.TotpBehavior ?? WebsiteHelper.Defaults.TOTPBehavior ) == TOTPBehavior.AppendToPassword)
		{
			// Concatenation treats null as empty: password "abc" with code "123456" gives
			// "abc123456", and a null password gives just the code.
			result = _credentials?.Password + await GetTOTP();
		}
		else
		{
			result = _credentials?.Password;
		}

		return result;
	}

	public bool HasEnteredTOTP
	{
		get; set;
	} = false;

	public bool HasTOTP
	{
		get => !String.IsNullOrWhiteSpace( _credentials?.Totp );
	}

	public async Task<string?> GetTOTP()
	{
		string? result;

		if (_parent.GetVaultItem() != null)
		{
			result = await Get_TOTP_WithVaultItem();
		}
		else
		{
			result = await Get_TOTP_WithOutVaultItem();
		}

		return result;
	}

	private async Task<string?> Get_TOTP_WithVaultItem()
	{
		// Only the one-time code is requested here. The username and password come from the
		// credentials stored by Assign.
		VaultItemWebsiteCredentials credentials = (VaultItemWebsiteCredentials)await _vaultItemApiService.GetVaultItemCredentials( _parent.GetVaultItem()!.Id, new GetVaultItemCredentials
		{
			TotpOnly = true
		} );

		return credentials.Totp;
	}

	private async Task<string?> Get_TOTP_WithOutVaultItem()
	{
		var credentials = await _credentialSourceApiService.GetCredential( _args.CredentialSourceId, new GetCredential
		{
			CredentialSourceExternalId = _args.CredentialSourceExternalId,
			TotpOnly = true
		} );

		return credentials.Totp;
	}
}

/*
 * Asks for remote-desktop credentials that a vault item lacks, starting from any domain and user
 * name the caller already knows. It builds a VaultItemRdpCredentials when OK is confirmed. CanOk
 * enables OkCommand from the typed fields or a chosen credential source. Ok fetches an external
 * credential from the credential-source service and prefers its non-blank user name and password
 * over the typed ones. It stores the result in Credentials and then closes the screen with a true
 * result.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class MissingRdpCredentialsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly ICredentialSourceApiService _credentialSourceApiService;

    private readonly Args _args;

    public MissingRdpCredentialsViewModel
    (
        CommandFactory commandFactory,
        ICredentialSourceApiService credentialSourceApiService,
        Args args
    )
    {
        _commandFactory = commandFactory;
        _args = args;
        _credentialSourceApiService = credentialSourceApiService;

        DisplayName = Texts.MissingRdpCredentialsView_Title;

        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
        // Prefills from the caller's values, which may be null; CanOk treats a null user name as
        // blank.
        Domain = _args.Domain;
        Username = _args.Username;
        Password = PasswordContainer.CreateEmpty();
    }

    /// <summary>
    /// Falls back to a localized text when the caller gave no vault item name.
    /// </summary>
    public string VaultItemName => _args.VaultItemName ?? Texts.MissingRdpCredentialsView_NoVaultItemName;

    public string Domain
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string Username
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer Password
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    /// <summary>
    /// Assigned only by Ok, after the external lookup, so it holds the merged values once OK has
    /// succeeded.
    /// </summary>
    public Internal.Generated.Models.VaultItemRdpCredentials Credentials
    {
        get => GetValue<Internal.Generated.Models.VaultItemRdpCredentials?>()!;
        private set => SetValue(value);
    }

    public Command OkCommand { get; }

    /// <summary>
    /// &amp;&amp; binds before ||, so the command is enabled by a non-blank user name plus a typed
    /// password, or by any credential source id. A prefilled user name alone, such as "admin" with
    /// no password and no source, leaves it disabled.
    /// </summary>
    private bool CanOk() => !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password?.PlainTextPassword) ||
                            !string.IsNullOrWhiteSpace(Password?.CredentialSourceId);

    private async Task Ok()
    {
        var externalCredential = await _credentialSourceApiService.GetCredential(Password?.CredentialSourceId, new Internal.Generated.Models.GetCredential
        {
            CredentialSourceExternalId = Password?.CredentialExternalId
        });

        // External values win only when they are non-blank. Domain is never replaced, so a
        // prefilled domain passes through unchanged unless the user edits it.
        Credentials = new Internal.Generated.Models.VaultItemRdpCredentials
        {
            Domain = Domain,
            Username = string.IsNullOrWhiteSpace(externalCredential.Username) ? Username : externalCredential.Username,
            Password = string.IsNullOrWhiteSpace(externalCredential.Password) ? Password?.PlainTextPassword : externalCredential.Password
        };

        // Closing comes last, so a failed lookup leaves the dialog open and Credentials unset.
        await TryCloseMe(true);
    }

    public record Args
    (
        string? VaultItemName,
        string? Domain,
        string? Username
    );
}

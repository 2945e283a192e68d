/*
 * Collects a domain, user name and password for one vault item's remote-desktop entry and turns
 * them into a VaultItemRdpCredentials when OK is confirmed. The typed fields and a
 * PasswordContainer feed CanOk, which decides whether OkCommand is enabled. Ok then asks the
 * credential-source service for an external credential and lets its non-blank user name and
 * password replace the typed ones. The result is stored in RdpCredentials before the screen closes
 * itself with a true result.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class CustomRdpCredentialsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly ICredentialSourceApiService _credentialSourceApiService;

    private readonly Args _args;

    public CustomRdpCredentialsViewModel
    (
        CommandFactory commandFactory,
        ICredentialSourceApiService credentialSourceApiService,
        Args args
    )
    {
        _commandFactory = commandFactory;
        _args = args;
        _credentialSourceApiService = credentialSourceApiService;

        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
        DisplayName = Texts.CustomRdpCredentialsView_Title_Format.Format(args.VaultItemName);

        VaultItemName = _args.VaultItemName;
        // Starts with an empty container, so no password or credential source is selected and OK
        // begins disabled until the user fills the fields.
        Password = PasswordContainer.CreateEmpty();
    }

    public string VaultItemName { get; }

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
    /// Only Ok assigns this, so it holds the dialog's values only after OK was confirmed.
    /// </summary>
    public Internal.Generated.Models.VaultItemRdpCredentials RdpCredentials
    {
        get => GetValue<Internal.Generated.Models.VaultItemRdpCredentials?>()!;
        private set => SetValue(value);
    }

    public Command OkCommand { get; }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so OK is enabled when both the user name and the typed
    /// password are non-blank, or when any credential source id is set. For example, user "a" with
    /// no password and source "s" gives true, and user "a" with password "p" and no source also
    /// gives true.
    /// </summary>
    private bool CanOk() => !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password?.PlainTextPassword) ||
                            !string.IsNullOrWhiteSpace(Password?.CredentialSourceId);

    private async Task Ok()
    {
        var externalCredential = await _credentialSourceApiService.GetCredential(Password?.CredentialSourceId, new Internal.Generated.Models.GetCredential
        {
            CredentialSourceExternalId = Password?.CredentialExternalId
        });

        // Domain always comes from the typed field. User name and password each fall back to the
        // typed value only when the external one is null, empty or whitespace, so the two can come
        // from different sources.
        RdpCredentials = new Internal.Generated.Models.VaultItemRdpCredentials
        {
            Domain = Domain,
            Username = string.IsNullOrWhiteSpace(externalCredential.Username) ? Username : externalCredential.Username,
            Password = string.IsNullOrWhiteSpace(externalCredential.Password) ? Password?.PlainTextPassword : externalCredential.Password
        };

        // Closing comes last, so if the lookup throws, the dialog stays open and RdpCredentials is
        // not set.
        await TryCloseMe(true);
    }

    public record Args
    (
        string VaultItemName
    );
}

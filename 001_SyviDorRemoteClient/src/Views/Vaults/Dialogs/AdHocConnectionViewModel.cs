/*
 * Backs the ad-hoc connection dialog. The user picks a connection type, fills in that type's host
 * or ID and login fields, and confirms through OkCommand. Ok runs only the branch for the selected
 * Type. It asks the credential source service for a credential using the IDs held in that type's
 * password container, then merges the answer with what was typed; a non-blank source value wins
 * over the typed one. The merged data is stored in one read-only result tuple per type, and then
 * the dialog closes with a true result. All field values live in the Screen base through GetValue
 * and SetValue rather than in backing fields.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class AdHocConnectionViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    /// <summary>
    /// Used only inside Ok, once per confirmation, to resolve the credential for the selected
    /// connection type before the dialog closes.
    /// </summary>
    private readonly ICredentialSourceApiService _credentialSourceApiService;

    public AdHocConnectionViewModel(CommandFactory commandFactory, IViewModelFactory viewModelFactory, ICredentialSourceApiService credentialSourceApiService)
    {
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _credentialSourceApiService = credentialSourceApiService;

        // OkCommand wraps the async Ok method and is gated by CanOk.
        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();

        DisplayName = Resources.Localization.Texts.AdHocConnectionView_Title;
        // Every password and private-key property starts as an empty container rather than null.
        // Unless it is replaced, Ok therefore reads CredentialSourceId, CredentialExternalId,
        // PlainTextPassword and PrivateKey from a real object even for fields the user never
        // touched.
        RdpPassword = PasswordContainer.CreateEmpty();
        SshPassword = PasswordContainer.CreateEmpty();
        SshPrivateKey = PrivateKeyContainer.CreateEmpty();
        WebsitePassword = PasswordContainer.CreateEmpty();
        TeamViewerPassword = PasswordContainer.CreateEmpty();
        SupremoPassword = PasswordContainer.CreateEmpty();
        VncPassword = PasswordContainer.CreateEmpty();
        FileBrowserPassword = PasswordContainer.CreateEmpty();
        FileBrowserPrivateKey = PrivateKeyContainer.CreateEmpty();
    }

    /// <summary>
    /// Null until the user picks a type. Ok compares it against each type in turn; because it holds
    /// one value, at most one branch runs, and a null type runs none.
    /// </summary>
    public VaultItemType? Type
    {
        get => GetValue<VaultItemType?>();
        set => SetValue(value);
    }

    public string RdpHost
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string RdpDomain
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string RdpUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer RdpPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public string SshHost
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public int? SshPort
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public string SshUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer SshPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public PrivateKeyContainer SshPrivateKey
    {
        get => GetValue<PrivateKeyContainer>();
        set => SetValue(value);
    }

    public string VncHost
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public int? VncPort
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public PasswordContainer VncPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public string WebsiteUrl
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string WebsiteUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer WebsitePassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public string TeamViewerId
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer TeamViewerPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public string SupremoId
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    public PasswordContainer SupremoPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public string FileBrowserHost
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public int? FileBrowserPort
    {
        get => GetValue<int?>();
        set => SetValue(value);
    }

    public FileBrowserType? FileBrowserType
    {
        get => GetValue<FileBrowserType?>();
        set => SetValue(value);
    }
    public FtpSecurityProtocol? FtpsSecurityMode
    {
        get => GetValue<FtpSecurityProtocol?>();
        set => SetValue(value);
    }


    public string FileBrowserUsername
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string FileBrowserAccountName
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public PasswordContainer FileBrowserPassword
    {
        get => GetValue<PasswordContainer>();
        set => SetValue(value);
    }

    public PrivateKeyContainer FileBrowserPrivateKey
    {
        get => GetValue<PrivateKeyContainer>();
        set => SetValue(value);
    }

    /// <summary>
    /// Set only by Ok, and only when Type is Rdp and the host is not blank. For every other outcome
    /// it stays null, so after the dialog closes the one non-null result shows which connection was
    /// built.
    /// </summary>
    public (string Host, VaultItemRdpCredentials Credentials)? RdpHostAndCredentials
    {
        get => GetValue<(string Host, VaultItemRdpCredentials Credentials)?>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Besides the merged credentials, the SSH result keeps the password container's source ID and
    /// external ID exactly as given, so the origin of the secret travels with the result.
    /// </summary>
    public (string Host, int? Port, VaultItemSshCredentials Credentials, string CredentialSourceId, string? CredentialExternalId)? SshHostAndCredentials
    {
        get => GetValue<(string Host, int? Port, VaultItemSshCredentials Credentials, string CredentialSourceId, string? CredentialExternalId)?>();
        private set => SetValue(value);
    }

    public (string Host, int? Port, VaultItemVncCredentials Credentials)? VncHostAndCredentials
    {
        get => GetValue<(string Host, int? Port, VaultItemVncCredentials Credentials)?>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Like the SSH result, the website result carries the source ID and external ID next to the
    /// merged credentials.
    /// </summary>
    public (string Url, VaultItemWebsiteCredentials Credentials, string CredentialSourceId, string? CredentialExternalId)? WebsiteUrlAndCredentials
    {
        get => GetValue<(string Url, VaultItemWebsiteCredentials Credentials, string CredentialSourceId, string? CredentialExternalId)?>();
        private set => SetValue(value);
    }

    public (string Id, VaultItemTeamViewerCredentials Credentials)? TeamViewerIdAndCredentials
    {
        get => GetValue<(string Id, VaultItemTeamViewerCredentials Credentials)?>();
        private set => SetValue(value);
    }

    public (string Id, VaultItemSupremoCredentials Credentials)? SupremoIdAndCredentials
    {
        get => GetValue<(string Id, VaultItemSupremoCredentials Credentials)?>();
        private set => SetValue(value);
    }

    /// <summary>
    /// The FTPS security mode is carried whatever FileBrowserType is chosen, including FTP and
    /// SFTP.
    /// </summary>
    public (string Host, int? Port, FileBrowserType? FileBrowserType, VaultItemFileBrowserCredentials Credentials, FtpSecurityProtocol? FtpSecurityMode)? FileBrowserHostAndCredentials
    {
        get => GetValue<(string Host, int? Port, FileBrowserType? FileBrowserType, VaultItemFileBrowserCredentials Credentials, FtpSecurityProtocol? FtpSecurityMode)?>();
        private set => SetValue(value);
    }

    public Command OkCommand { get; }

    private bool CanOk() => Type is not null;

    /// <summary>
    /// A blank host, URL or ID makes Ok return early without closing, so the dialog stays open and
    /// no result is set. Otherwise the branch fetches a credential, stores its tuple and falls
    /// through to the close. If Type is null, no branch runs and the dialog closes with no result
    /// set.
    /// </summary>
    private async Task Ok()
    {
        if (Type == VaultItemType.Rdp)
        {
            // The check is IsNullOrWhiteSpace, so a host of only spaces is rejected just like null
            // or empty text.
            if (string.IsNullOrWhiteSpace(RdpHost))
                return;

            // The container's source ID and external ID are passed as they are, even when the user
            // typed a plain password instead of choosing a source.
            var credential = await _credentialSourceApiService.GetCredential(
                RdpPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = RdpPassword?.CredentialExternalId });

            // Each field prefers the credential source. For example, with RdpUsername "admin", a
            // typed password "pw" and a returned credential with Username "" and Password
            // "secret", the result is admin / secret. Domain always comes from RdpDomain and never
            // from the source.
            var credentials = new VaultItemRdpCredentials
            {
                Domain = RdpDomain,
                Username = string.IsNullOrWhiteSpace(credential.Username) ? RdpUsername : credential.Username,
                Password = string.IsNullOrWhiteSpace(credential.Password) ? RdpPassword?.PlainTextPassword : credential.Password
            };

            // The host is stored exactly as typed, without trimming.
            RdpHostAndCredentials = (RdpHost, credentials);
        }

        if (Type == VaultItemType.Ssh)
        {
            if (string.IsNullOrWhiteSpace(SshHost))
                return;

            var credential = await _credentialSourceApiService.GetCredential(
                SshPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = SshPassword?.CredentialExternalId });

            // Only the username and password can come from the source. The private key is always
            // the one loaded into SshPrivateKey.
            var credentials = new VaultItemSshCredentials
            {
                Username = string.IsNullOrWhiteSpace(credential.Username) ? SshUsername : credential.Username,
                Password = string.IsNullOrWhiteSpace(credential.Password) ? SshPassword?.PlainTextPassword : credential.Password,
                PrivateKey = SshPrivateKey?.PrivateKey,
            };

            SshHostAndCredentials = (SshHost, SshPort, credentials, SshPassword?.CredentialSourceId, SshPassword?.CredentialExternalId);
        }

        if (Type == VaultItemType.Vnc)
        {
            if (string.IsNullOrWhiteSpace(VncHost))
                return;

            var credential = await _credentialSourceApiService.GetCredential(
                VncPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = VncPassword?.CredentialExternalId });

            // VNC has no username here, so only the password is merged, using the same fallback as
            // the other types.
            var credentials = new VaultItemVncCredentials
            {
                Password = string.IsNullOrWhiteSpace(credential.Password) ? VncPassword?.PlainTextPassword : credential.Password
            };

            VncHostAndCredentials = (VncHost, VncPort, credentials);
        }

        if (Type == VaultItemType.Website)
        {
            if (string.IsNullOrWhiteSpace(WebsiteUrl))
                return;

            var credential = await _credentialSourceApiService.GetCredential(
                WebsitePassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = WebsitePassword?.CredentialExternalId });

            // The TOTP value is taken from the source alone, with no typed fallback, so it is
            // whatever the returned credential holds.
            var credentials = new VaultItemWebsiteCredentials
            {
                Username = string.IsNullOrWhiteSpace(credential.Username) ? WebsiteUsername : credential.Username,
                Password = string.IsNullOrWhiteSpace(credential.Password) ? WebsitePassword?.PlainTextPassword : credential.Password,
                Totp = credential.Totp
            };

            WebsiteUrlAndCredentials = (WebsiteUrl, credentials, WebsitePassword?.CredentialSourceId, WebsitePassword?.CredentialExternalId);
        }

        if (Type == VaultItemType.TeamViewer)
        {
            if (string.IsNullOrWhiteSpace(TeamViewerId))
                return;

            var credential = await _credentialSourceApiService.GetCredential(
                TeamViewerPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = TeamViewerPassword?.CredentialExternalId });

            // Like VNC, TeamViewer merges only a password.
            var credentials = new VaultItemTeamViewerCredentials
            {
                Password = string.IsNullOrWhiteSpace(credential.Password) ? TeamViewerPassword?.PlainTextPassword : credential.Password
            };

            TeamViewerIdAndCredentials = (TeamViewerId, credentials);
        }

        if (Type == VaultItemType.Supremo)
        {
            if (string.IsNullOrWhiteSpace(SupremoId))
                return;

            // Only this request sets SupremoOtp to true. The SupremoOtp value that comes back is
            // copied into the credentials below with no typed fallback.
            var credential = await _credentialSourceApiService.GetCredential(
                SupremoPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = SupremoPassword?.CredentialExternalId, SupremoOtp = true });

            var credentials = new VaultItemSupremoCredentials
            {
                Password = string.IsNullOrWhiteSpace(credential.Password) ? SupremoPassword?.PlainTextPassword : credential.Password,
                SupremoOtp = credential.SupremoOtp
            };

            SupremoIdAndCredentials = (SupremoId, credentials);
        }

        if (Type == VaultItemType.FileBrowser)
        {
            if (string.IsNullOrWhiteSpace(FileBrowserHost))
                return;

            var credential = await _credentialSourceApiService.GetCredential(
                FileBrowserPassword?.CredentialSourceId, new GetCredential { CredentialSourceExternalId = FileBrowserPassword?.CredentialExternalId });

            // AccountName and PrivateKey always come from the dialog fields; only the username and
            // password can be replaced by the source.
            var credentials = new VaultItemFileBrowserCredentials
            {
                Username = string.IsNullOrWhiteSpace(credential.Username) ? FileBrowserUsername : credential.Username,
                Password = string.IsNullOrWhiteSpace(credential.Password) ? FileBrowserPassword?.PlainTextPassword : credential.Password,
                AccountName = FileBrowserAccountName,
                PrivateKey = FileBrowserPrivateKey?.PrivateKey
            };

            // The port, protocol type and security mode are copied straight from the fields, and
            // Ok does not require any of them to be set.
            FileBrowserHostAndCredentials = (FileBrowserHost, FileBrowserPort, FileBrowserType, credentials, FtpsSecurityMode);
        }

        // Reached only when no branch returned early. Closing with true tells the opener that the
        // dialog was confirmed and not cancelled.
        await TryCloseMe(true);
    }

    /// <summary>
    /// Satisfied by either a full typed login or a chosen credential source. For example, username
    /// "bob" with a blank password and a blank source gives false, while any non-blank source ID
    /// gives true whatever the other two hold.
    /// </summary>
    internal static bool HasUsernameAndPasswordOrCredentialSource(string username, string plainTextPassword, string credentialSourceId)
    {
        var hasUsernameAndPassword = !string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(plainTextPassword);
        var hasCredentialSource = !string.IsNullOrWhiteSpace(credentialSourceId);
        return hasUsernameAndPassword || hasCredentialSource;
    }

    /// <summary>
    /// Password-only variant for types without a username. A non-blank typed password or a
    /// non-blank source ID is enough; if both are blank or whitespace, the result is false.
    /// </summary>
    internal static bool HasPasswordOrCredentialSource(string plainTextPassword, string credentialSourceId)
    {
        var hasPassword = !string.IsNullOrWhiteSpace(plainTextPassword);
        var hasCredentialSource = !string.IsNullOrWhiteSpace(credentialSourceId);
        return hasPassword || hasCredentialSource;
    }
}

/*
 * Loads a vault folder's shared credentials and the current user's personal credentials for remote
 * desktop, secure shell, websites and file transfer into bindable properties, and writes them all
 * back into an update request. OnInitializeAsync reads from
 * ParentVaultFolderPropertiesViewModel.VaultFolder and picks each personal credential by matching
 * EmployeeId to the current user. Secrets are held in password, private key and TOTP containers
 * built by their From methods, and on save they are turned back into update values. OnSaveAsync
 * fills the caller's UpdateVaultFolder and marks every credential block and text field as present,
 * so each save sends the whole page state, not only the edits.
 */
using System.Linq;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Themes.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    public class VaultFolderCredentialsPageViewModel : PropertiesPageViewModel
    {
        /// <summary>
        /// Used only to read CurrentUser's Id when choosing which entries in the personal
        /// credential lists belong to the current user.
        /// </summary>
        private readonly IApiClient _apiClient;

        public VaultFolderCredentialsPageViewModel(IApiClient apiClient) : base()
        {
            _apiClient = apiClient;

            DisplayName = Texts.VaultFolderCredentialsPageView_Title;
            Glyph = ResourcesHelper.GetImage(Resource.Credentials);
        }

        /// <summary>
        /// Plain text credential parts are stored as strings. Null means the folder had no such
        /// value or had no credential block at all.
        /// </summary>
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

        /// <summary>
        /// Secrets are held in container types rather than raw strings. A null container makes
        /// OnSaveAsync send a null update value for that secret, because each conversion is called
        /// through ?.
        /// </summary>
        public PasswordContainer RdpPassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        /// <summary>
        /// The Personal properties hold only the current user's own entry from the folder's
        /// per-employee lists, never other employees' entries.
        /// </summary>
        public string PersonalRdpDomain
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string PersonalRdpUsername
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public PasswordContainer PersonalRdpPassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        /// <summary>
        /// A PrivateKeyContainer holds the key for secure shell and file transfer, and is converted
        /// with ToFileUpdateValue on save.
        /// </summary>
        public PrivateKeyContainer SshPrivateKey
        {
            get => GetValue<PrivateKeyContainer>();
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

        /// <summary>
        /// Only secure shell and website credentials have TOTP. Remote desktop and file transfer
        /// have none.
        /// </summary>
        public TotpContainer SshTotp
        {
            get => GetValue<TotpContainer>();
            set => SetValue(value);
        }

        public PrivateKeyContainer PersonalSshPrivateKey
        {
            get => GetValue<PrivateKeyContainer>();
            set => SetValue(value);
        }

        public string PersonalSshUsername
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public PasswordContainer PersonalSshPassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        public TotpContainer PersonalSshTotp
        {
            get => GetValue<TotpContainer>();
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

        public TotpContainer WebsiteTotp
        {
            get => GetValue<TotpContainer>();
            set => SetValue(value);
        }

        public string PersonalWebsiteUsername
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public PasswordContainer PersonalWebsitePassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        public TotpContainer PersonalWebsiteTotp
        {
            get => GetValue<TotpContainer>();
            set => SetValue(value);
        }

        public string FileBrowserUsername
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        /// <summary>
        /// Only file transfer credentials carry an account name in addition to the username.
        /// </summary>
        public string FileBrowserAccountName
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public PrivateKeyContainer FileBrowserPrivateKey
        {
            get => GetValue<PrivateKeyContainer>();
            set => SetValue(value);
        }

        public PasswordContainer FileBrowserPassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        public string PersonalFileBrowserUsername
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string PersonalFileBrowserAccountName
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public PrivateKeyContainer PersonalFileBrowserPrivateKey
        {
            get => GetValue<PrivateKeyContainer>();
            set => SetValue(value);
        }

        public PasswordContainer PersonalFileBrowserPassword
        {
            get => GetValue<PasswordContainer>();
            set => SetValue(value);
        }

        /// <summary>
        /// Runs synchronously because every value comes from the folder model the parent view model
        /// already holds. The ?. chains turn a missing credential block into null fields instead of
        /// an exception.
        /// </summary>
        protected override Task OnInitializeAsync()
        {
            RdpDomain = ParentVaultFolderPropertiesViewModel.VaultFolder.RdpCredential?.Domain;
            RdpUsername = ParentVaultFolderPropertiesViewModel.VaultFolder.RdpCredential?.Username;
            // From receives null when the folder has no remote desktop credential, so the
            // container's own handling of null decides what the page shows.
            RdpPassword = PasswordContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.RdpCredential?.Password);
            // FirstOrDefault keeps only the first entry whose EmployeeId equals the current user's
            // Id. If the list is null or nothing matches, the local stays null and the three
            // personal remote desktop properties are set from null.
            var currentEmployeeRdpCredential = ParentVaultFolderPropertiesViewModel.VaultFolder.PersonalRdpCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
            PersonalRdpDomain = currentEmployeeRdpCredential?.Credential?.Domain;
            PersonalRdpUsername = currentEmployeeRdpCredential?.Credential?.Username;
            PersonalRdpPassword = PasswordContainer.From(currentEmployeeRdpCredential?.Credential?.Password);
            // The shared secure shell credential has four parts: key, username, password and TOTP.
            // Each secret is wrapped by its container's From.
            SshPrivateKey = PrivateKeyContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.SshCredential?.PrivateKey);
            SshUsername = ParentVaultFolderPropertiesViewModel.VaultFolder.SshCredential?.Username;
            SshPassword = PasswordContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.SshCredential?.Password);
            SshTotp = TotpContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.SshCredential?.Totp);
            // Uses the same per-user lookup as remote desktop. If one user has several entries,
            // every entry after the first match is ignored.
            var currentEmployeeSshCredential = ParentVaultFolderPropertiesViewModel.VaultFolder.PersonalSshCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
            PersonalSshPrivateKey = PrivateKeyContainer.From(currentEmployeeSshCredential?.Credential?.PrivateKey);
            PersonalSshUsername = currentEmployeeSshCredential?.Credential?.Username;
            PersonalSshPassword = PasswordContainer.From(currentEmployeeSshCredential?.Credential?.Password);
            PersonalSshTotp = TotpContainer.From(currentEmployeeSshCredential?.Credential?.Totp);
            // If WebsiteCredential is missing, the username is null and the containers are built
            // from null.
            WebsiteUsername = ParentVaultFolderPropertiesViewModel.VaultFolder.WebsiteCredential?.Username;
            WebsitePassword = PasswordContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.WebsiteCredential?.Password);
            WebsiteTotp = TotpContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.WebsiteCredential?.Totp);
            var currentEmployeeWebsiteCredential = ParentVaultFolderPropertiesViewModel.VaultFolder.PersonalWebsiteCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
            PersonalWebsiteUsername = currentEmployeeWebsiteCredential?.Credential?.Username;
            PersonalWebsitePassword = PasswordContainer.From(currentEmployeeWebsiteCredential?.Credential?.Password);
            PersonalWebsiteTotp = TotpContainer.From(currentEmployeeWebsiteCredential?.Credential?.Totp);
            // The personal file transfer entry is read before the shared one. The assignments are
            // independent, so this order has no effect.
            var currentEmployeeFileBrowserCredential = ParentVaultFolderPropertiesViewModel.VaultFolder.PersonalFileBrowserCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
            PersonalFileBrowserPrivateKey = PrivateKeyContainer.From(currentEmployeeFileBrowserCredential?.Credential?.PrivateKey);
            PersonalFileBrowserUsername = currentEmployeeFileBrowserCredential?.Credential?.Username;
            PersonalFileBrowserAccountName = currentEmployeeFileBrowserCredential?.Credential?.AccountName;
            PersonalFileBrowserPassword = PasswordContainer.From(currentEmployeeFileBrowserCredential?.Credential?.Password);
            FileBrowserUsername = ParentVaultFolderPropertiesViewModel.VaultFolder.FileBrowserCredential?.Username;
            FileBrowserAccountName = ParentVaultFolderPropertiesViewModel.VaultFolder.FileBrowserCredential?.AccountName;
            FileBrowserPrivateKey = PrivateKeyContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.FileBrowserCredential?.PrivateKey);
            FileBrowserPassword = PasswordContainer.From(ParentVaultFolderPropertiesViewModel.VaultFolder.FileBrowserCredential?.Password);
            // Nothing is awaited, so an already completed task is returned.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Overwrites all eight credential fields of the request each time it runs, whether or not
        /// the user changed anything on this page.
        /// </summary>
        public override Task OnSaveAsync(UpdateVaultFolder updateVaultFolder)
        {
            // HasValue is true on the block and on each text field even when the value is null, so
            // an emptied domain or username is sent as a null value. For the password, the
            // container decides the update value, and a null container leaves NewPassword null.
            updateVaultFolder.NewRdpCredential = new UpdateRdpCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateRdpCredential()
                {
                    NewDomain = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = RdpDomain
                    },
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = RdpUsername
                    },
                    NewPassword = RdpPassword?.ToPasswordUpdateValue()
                }
            };

            // The personal block carries no employee id. The request holds just one personal
            // remote desktop credential, built from the current user's fields loaded in
            // OnInitializeAsync.
            updateVaultFolder.NewPersonalRdpCredential = new UpdateRdpCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateRdpCredential()
                {
                    NewDomain = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalRdpDomain,
                    },
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalRdpUsername,
                    },
                    NewPassword = PersonalRdpPassword?.ToPasswordUpdateValue()
                }
            };

            // Secure shell carries a private key, username, password and TOTP. The key, password
            // and TOTP use their own container conversions, so only the username is forced to
            // HasValue true here.
            updateVaultFolder.NewSshCredential = new UpdateSshCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateSshCredential()
                {
                    NewPrivateKey = SshPrivateKey?.ToFileUpdateValue(),
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = SshUsername
                    },
                    NewPassword = SshPassword?.ToPasswordUpdateValue(),
                    NewTotp = SshTotp?.ToTotpUpdateValue()
                }
            };

            // Mirrors the shared secure shell block but reads the Personal properties.
            updateVaultFolder.NewPersonalSshCredential = new UpdateSshCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateSshCredential()
                {
                    NewPrivateKey = PersonalSshPrivateKey?.ToFileUpdateValue(),
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalSshUsername,
                    },
                    NewPassword = PersonalSshPassword?.ToPasswordUpdateValue(),
                    NewTotp = PersonalSshTotp?.ToTotpUpdateValue(),
                }
            };

            // Website credentials have only a username, password and TOTP, with no domain and no
            // key.
            updateVaultFolder.NewWebsiteCredential = new UpdateWebsiteCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateWebsiteCredential()
                {
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = WebsiteUsername
                    },
                    NewPassword = WebsitePassword?.ToPasswordUpdateValue(),
                    NewTotp = WebsiteTotp?.ToTotpUpdateValue()
                }
            };

            // Built from the current user's personal website fields, in the same shape as the
            // shared block.
            updateVaultFolder.NewPersonalWebsiteCredential = new UpdateWebsiteCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateWebsiteCredential()
                {
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalWebsiteUsername,
                    },
                    NewPassword = PersonalWebsitePassword?.ToPasswordUpdateValue(),
                    NewTotp = PersonalWebsiteTotp?.ToTotpUpdateValue(),
                }
            };

            // File transfer sends both username and account name as present values, plus the key
            // and password from their containers.
            updateVaultFolder.NewFileBrowserCredential = new UpdateFileBrowserCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateFileBrowserCredential()
                {
                    NewPrivateKey = FileBrowserPrivateKey?.ToFileUpdateValue(),
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = FileBrowserUsername
                    },
                    NewAccountName = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = FileBrowserAccountName,
                    },
                    NewPassword = FileBrowserPassword?.ToPasswordUpdateValue(),
                }
            };

            // Personal counterpart of the file transfer block, built from the Personal properties.
            updateVaultFolder.NewPersonalFileBrowserCredential = new UpdateFileBrowserCredentialUpdateValue()
            {
                HasValue = true,
                Value = new UpdateFileBrowserCredential()
                {
                    NewPrivateKey = PersonalFileBrowserPrivateKey?.ToFileUpdateValue(),
                    NewUsername = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalFileBrowserUsername,
                    },
                    NewAccountName = new StringUpdateValue()
                    {
                        HasValue = true,
                        Value = PersonalFileBrowserAccountName,
                    },
                    NewPassword = PersonalFileBrowserPassword?.ToPasswordUpdateValue(),
                }
            };

            // All of the work above is synchronous, so no real asynchronous work is returned.
            return Task.CompletedTask;
        }
    }
}

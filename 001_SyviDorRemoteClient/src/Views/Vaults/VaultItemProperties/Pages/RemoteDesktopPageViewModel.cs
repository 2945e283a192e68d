/*
 * Edits the remote-desktop settings of a vault item. When the page initializes, it copies the
 * host, port, shared credential and the current user's personal credential from the item into
 * bindable properties. When the dialog saves, it writes them all back into an UpdateVaultItem.
 * ParentVaultItemPropertiesViewModel supplies the item, so OnInitializeAsync must run before these
 * properties hold real values. A separate command asks the server which credential would apply to
 * this item and shows the answer in a message box.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Shared.Extensions;
using System.Windows;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public class RemoteDesktopPageViewModel : PropertiesPageViewModel
    {
        /// <summary>
        /// Read only for CurrentUser, to pick this user's entry from PersonalCredentials during
        /// initialization.
        /// </summary>
        private readonly IApiClient _apiClient;
        private readonly IDialogService _dialogService;
        private readonly CommandFactory _commandFactory;
        /// <summary>
        /// Serves the credential lookup behind ShowWhichCredentialsCommand.
        /// </summary>
        private readonly IVaultItemApiService _vaultItemApiService;

        public RemoteDesktopPageViewModel(
            IApiClient apiClient,
            IDialogService dialogService,
            CommandFactory commandFactory,
            IVaultItemApiService vaultItemApiService)
        {
            _apiClient = apiClient;
            _dialogService = dialogService;
            _commandFactory = commandFactory;
            _vaultItemApiService = vaultItemApiService;

            DisplayName = Texts.RemoteDesktopPageView_Title;
            Glyph = ResourcesHelper.GetImage(Resource.RemoteDesktop);

            // The command is built once here, and the lookup runs only when the command executes,
            // never at load time.
            ShowWhichCredentialsCommand = _commandFactory.Create(ShowWhichCredentials).HandleExceptions();
        }

        public string? Host
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        public int? Port
        {
            get => GetValue<int?>();
            set => SetValue(value);
        }

        public string? Domain
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        public string? Username
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        /// <summary>
        /// Held in a PasswordContainer rather than a string. Saving converts it with
        /// ToPasswordUpdateValue, and a null container sends a null NewPassword.
        /// </summary>
        public PasswordContainer? Password
        {
            get => GetValue<PasswordContainer?>();
            set => SetValue(value);
        }

        public string? PersonalDomain
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        public string? PersonalUsername
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        public PasswordContainer? PersonalPassword
        {
            get => GetValue<PasswordContainer?>();
            set => SetValue(value);
        }

        /// <summary>
        /// Loaded as false when the item stores null, so a later save stores an explicit false in
        /// place of that null.
        /// </summary>
        public bool UseCredentialsFromParentFolders
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public Command ShowWhichCredentialsCommand { get; }

        private async Task ShowWhichCredentials()
        {
            // The request sets DryRun and uses the parent item's Id. The response's Source and
            // IsPersonal choose the text below.
            var response = await _vaultItemApiService.GetVaultItemCredentials(ParentVaultItemPropertiesViewModel.VaultItem.Id, new GetVaultItemCredentials
            {
                DryRun = true
            });

            // Each pattern needs a non-null Source whose Type is VaultItem or VaultFolder. A null
            // response, a null Source or any other type falls through to the None text. For
            // example, IsPersonal true with a folder source gives the Personal_Folder text, filled
            // with the item name and then the folder name.
            var credentialsDescription = response switch
            {
                { Source.Type: ObjectType.VaultItem, IsPersonal: true } => Texts.RemoteDesktopPageView_WhichCredentials_Personal_Item.Format(ParentVaultItemPropertiesViewModel.VaultItem.Name),
                { Source.Type: ObjectType.VaultFolder, IsPersonal: true } => Texts.RemoteDesktopPageView_WhichCredentials_Personal_Folder.Format(ParentVaultItemPropertiesViewModel.VaultItem.Name, response.Source.Name),
                { Source.Type: ObjectType.VaultItem, IsPersonal: false } => Texts.RemoteDesktopPageView_WhichCredentials_Global_Item.Format(ParentVaultItemPropertiesViewModel.VaultItem.Name),
                { Source.Type: ObjectType.VaultFolder, IsPersonal: false } => Texts.RemoteDesktopPageView_WhichCredentials_Global_Folder.Format(ParentVaultItemPropertiesViewModel.VaultItem.Name, response.Source.Name),
                _ => Texts.RemoteDesktopPageView_WhichCredentials_None
            };

            // The formatted title text is the title. The message carries the description, a blank
            // line and the fixed note.
            await _dialogService.ShowMessageBox(
                title: Texts.RemoteDesktopPageView_WhichCredentials_Title.Format(ParentVaultItemPropertiesViewModel.VaultItem.Name),
                message: $"""
                    {credentialsDescription}
                                
                    {Texts.RemoteDesktopPageView_WhichCredentials_Note}
                    """,
                icon: MessageBoxImage.Information);
        }

        protected override Task OnInitializeAsync()
        {
            // Assumes an RDP item: for any other type rdp is null and reading rdp.Host throws.
            var rdp = (ParentVaultItemPropertiesViewModel.VaultItem as VaultItemRdp)!;

            Host = rdp.Host;
            Port = rdp.Port;
            UseCredentialsFromParentFolders = rdp.UseCredentialsFromParentFolders ?? false;
            Domain = rdp.Credential?.Domain;
            Username = rdp.Credential?.Username;
            Password = PasswordContainer.From(rdp.Credential?.Password);

            // Only the first PersonalCredentials entry whose EmployeeId equals the signed-in
            // user's Id is used. With no match, or no list, the three personal fields load from
            // null.
            var personalCredential = rdp.PersonalCredentials?.FirstOrDefault(f => f.EmployeeId == _apiClient.CurrentUser?.Id);
            PersonalDomain = personalCredential?.Credential?.Domain;
            PersonalUsername = personalCredential?.Credential?.Username;
            PersonalPassword = PasswordContainer.From(personalCredential?.Credential?.Password);

            return Task.CompletedTask;
        }

        public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
        {
            // Every update value sets HasValue to true. Each save therefore overwrites host, port,
            // the flag and both credentials with whatever the page holds, including null for
            // cleared fields.
            updateVaultItem.NewHost = new StringUpdateValue
            {
                HasValue = true,
                Value = Host
            };

            updateVaultItem.NewPort = new Int32NullableUpdateValue
            {
                HasValue = true,
                Value = Port
            };

            updateVaultItem.NewUseCredentialsFromParentFolders = new BooleanNullableUpdateValue
            {
                HasValue = true,
                Value = UseCredentialsFromParentFolders
            };

            updateVaultItem.NewCredential = new UpdateRdpCredentialUpdateValue
            {
                HasValue = true,
                Value = new UpdateRdpCredential
                {
                    NewDomain = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = Domain
                    },
                    NewUsername = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = Username
                    },
                    NewPassword = Password?.ToPasswordUpdateValue()
                }
            };

            // Built the same way as the shared credential, but from the Personal properties.
            // Nothing here names the user the credential belongs to.
            updateVaultItem.NewPersonalCredential = new UpdateRdpCredentialUpdateValue
            {
                HasValue = true,
                Value = new UpdateRdpCredential
                {
                    NewDomain = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = PersonalDomain
                    },
                    NewUsername = new StringUpdateValue
                    {
                        HasValue = true,
                        Value = PersonalUsername
                    },
                    NewPassword = PersonalPassword?.ToPasswordUpdateValue()
                }
            };

            return Task.CompletedTask;
        }
    }
}

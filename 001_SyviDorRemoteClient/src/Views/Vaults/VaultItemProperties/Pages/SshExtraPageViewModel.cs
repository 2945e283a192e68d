/*
 * Edits extra SSH options of a vault item: the host key fingerprint, automatic switch to root, and
 * file browser activation. OnInitializeAsync reads them from the parent's VaultItemSsh and fills
 * nulls from SshHelper.Defaults. OnSaveAsync writes all three into the UpdateVaultItem, then calls
 * the base implementation.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages
{
    public class SshExtraPageViewModel : PropertiesPageViewModel
    {
        public SshExtraPageViewModel()
        {
            DisplayName = Texts.SshExtraPageView_Title;
            Glyph = ResourcesHelper.GetImage(Resource.Extra);
            // Among the pages here, only this one sets Indent, to 1.
            Indent = 1;
        }

        public string? Fingerprint
        {
            get => GetValue<string?>();
            set => SetValue(value);
        }

        public bool AutoSwitchToRoot
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public bool ActivateFileBrowser
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        protected override Task OnInitializeAsync()
        {
            // Assumes an SSH item: any other type leaves ssh null, and the next line throws.
            var ssh = (ParentVaultItemPropertiesViewModel.VaultItem as VaultItemSsh)!;

            Fingerprint = ssh.Fingerprint;
            // A stored null shows the default. Because saving always writes these properties, that
            // default then becomes an explicit stored value.
            AutoSwitchToRoot = ssh.AutoSwitchToRoot ?? SshHelper.Defaults.AutoSwitchToRoot;
            ActivateFileBrowser = ssh.ActivateFileBrowser ?? SshHelper.Defaults.ActivateFileBrowser;

            return base.OnInitializeAsync();
        }

        public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
        {
            updateVaultItem.NewFingerprint = new StringUpdateValue
            {
                HasValue = true,
                Value = Fingerprint
            };

            updateVaultItem.NewAutoSwitchToRoot = new BooleanNullableUpdateValue
            {
                HasValue = true,
                Value = AutoSwitchToRoot
            };

            updateVaultItem.NewActivateFileBrowser = new BooleanNullableUpdateValue
            {
                HasValue = true,
                Value = ActivateFileBrowser
            };

            return base.OnSaveAsync(updateVaultItem);
        }
    }
}

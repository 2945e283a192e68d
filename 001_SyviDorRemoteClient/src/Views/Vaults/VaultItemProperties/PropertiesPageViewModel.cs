/*
 * Base for the pages of the vault item properties dialog, built the same way as the vault dialog's
 * page base. Any data property set after initialization marks the page changed, and the owning
 * dialog is reached through the parent chain. On save, each page writes its edits into a shared
 * UpdateVaultItem.
 */
using System.ComponentModel;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties;

public abstract class PropertiesPageViewModel : Screen
{
    protected PropertiesPageViewModel()
    {
        // Don't use HasErrors property because it needs to be recalculated when the whole screen is initialized
        PropertyChanged += (s, e) =>
        {
            // Sets raised before initialization completes, such as loaded values, are not counted
            // as edits.
            if (!IsInitialized)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case nameof(HasChanges):
                case nameof(IsInitialized):
                case nameof(IsActive):
                case nameof(IsClosed):
                // The parent and Indent are excluded too, so notifications for them never flag an
                // edit.
                case nameof(ParentVaultItemPropertiesViewModel):
                case nameof(ParentGroup):
                case nameof(DisplayName):
                case nameof(View):
                case nameof(Glyph):
                case nameof(Indent):
                    // No validation
                    break;
                default:
                    HasChanges = true;
                    break;
            }
        };
    }

    /// <summary>
    /// Throws when the page is not hosted under a VaultItemPropertiesViewModel, so read it only
    /// after the page has been added to the dialog.
    /// </summary>
    public VaultItemPropertiesViewModel ParentVaultItemPropertiesViewModel => this.GetParent<VaultItemPropertiesViewModel>() ?? throw new InvalidOperationException();

    public int Indent
    {
        get => GetValue<int>();
        set => SetValue(value);
    }

    public System.Windows.Media.ImageSource? Glyph
    {
        get => GetValue<System.Windows.Media.ImageSource?>(nameof(Glyph));
        set => SetValue(value, nameof(Glyph));
    }

    public bool HasChanges
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// No-op unless a page overrides it to fill its own fields.
    /// </summary>
    public virtual Task OnSaveAsync(UpdateVaultItem updateVaultItem) => Task.CompletedTask;
}

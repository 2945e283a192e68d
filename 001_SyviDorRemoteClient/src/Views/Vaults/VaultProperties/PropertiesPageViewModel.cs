/*
 * Base for the pages of the vault properties dialog. It marks a page as changed whenever a data
 * property is set after initialization, gives access to the owning dialog, and lets each page
 * write its edits into a shared UpdateVault on save.
 */
using System.ComponentModel;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Views.Vaults.VaultProperties;

public abstract class PropertiesPageViewModel : Screen
{
    protected PropertiesPageViewModel()
    {
        // Don't use HasErrors property because it needs to be recalculated when the whole screen is initialized
        PropertyChanged += (_, e) =>
        {
            // Sets raised before initialization completes, such as values loaded from the vault,
            // are not treated as edits.
            if (!IsInitialized)
            {
                return;
            }

            switch (e.PropertyName)
            {
                // Bookkeeping and display properties; HasChanges is listed so that setting it
                // never loops back into itself.
                case nameof(HasChanges):
                case nameof(IsInitialized):
                case nameof(IsActive):
                case nameof(IsClosed):
                case nameof(ParentGroup):
                case nameof(DisplayName):
                case nameof(View):
                case nameof(Glyph):
                    // No validation
                    break;
                default:
                    HasChanges = true;
                    break;
            }
        };
    }

    public VaultPropertiesViewModel ParentVaultPropertiesViewModel =>
        this.GetParent<VaultPropertiesViewModel>() ?? throw new InvalidOperationException();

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
    /// No-op by default; overriding pages fill only their own fields of the shared request.
    /// </summary>
    public virtual Task OnSaveAsync(UpdateVault updateVault) => Task.CompletedTask;
}

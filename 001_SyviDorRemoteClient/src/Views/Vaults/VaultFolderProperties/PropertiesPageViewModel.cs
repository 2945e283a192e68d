/*
 * Base for folder-property pages. It marks a page dirty when any of its properties changes after
 * initialization, and gives derived pages a parent lookup and a save hook for adding their part to
 * an UpdateVaultFolder request.
 */
namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties;

using Common;
using Internal.Generated.Models;
using System.Windows.Media;
using Task = System.Threading.Tasks.Task;

public class PropertiesPageViewModel : Screen
{
    protected PropertiesPageViewModel()
    {
        PropertyChanged += (_, e) =>
        {
            // Changes raised while the page loads its values are ignored, so filling the page does
            // not count as an edit.
            if (!IsInitialized)
            {
                return;
            }

            switch (e.PropertyName)
            {
                // Bookkeeping and presentation properties never mark the page dirty. Any property
                // a derived page adds falls to default and does mark it, unless it is listed here.
                // HasChanges is listed so that setting it does not loop back into default.
                case nameof(HasChanges):
                case nameof(IsInitialized):
                case nameof(IsActive):
                case nameof(IsClosed):
                case nameof(ParentGroup):
                case nameof(DisplayName):
                case nameof(View):
                case nameof(Glyph):
                    break;
                default:
                    // HasChanges is only ever set to true here; nothing in this class clears it.
                    HasChanges = true;
                    break;
            }
        };
    }

    /// <summary>
    /// Throws InvalidOperationException when the page has no VaultFolderPropertiesViewModel parent.
    /// </summary>
    public VaultFolderPropertiesViewModel ParentVaultFolderPropertiesViewModel => GetParent<VaultFolderPropertiesViewModel>() ?? throw new InvalidOperationException();

    public ImageSource? Glyph
    {
        get => GetValue<ImageSource?>();
        set => SetValue(value);
    }

    public bool HasChanges
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public virtual Task OnSaveAsync(UpdateVaultFolder updateVaultFolder)
    {
        return Task.CompletedTask;
    }
}

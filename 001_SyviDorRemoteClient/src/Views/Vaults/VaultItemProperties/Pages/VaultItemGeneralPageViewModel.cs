/*
 * Edits an entry's name, description, warning flag and icon; on save it uploads a changed icon and
 * then writes all four into an update request. The constructor's PropertyChanged handler sets
 * IconChanged whenever Icon changes. OnInitializeAsync loads Icon from the server file and then
 * clears IconChanged, so only later edits count. OnSaveAsync uses that flag to decide whether to
 * upload and whether to send the icon field.
 */
using System;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class VaultItemGeneralPageViewModel : PropertiesPageViewModel
{
    private readonly IFilesApiService _filesApiService;

    public VaultItemGeneralPageViewModel(IFilesApiService filesApiService)
    {
        _filesApiService = filesApiService;
        DisplayName = Texts.VaultItemGeneralPageView_Title;
        Glyph = ResourcesHelper.GetImage(Resource.Data);

        // This handler also runs when OnInitializeAsync assigns Icon, which is why that method
        // resets the flag afterwards.
        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(Icon))
            {
                IconChanged = true;
            }
        };
    }

    /// <summary>
    /// Validation fails on an empty Name, with the message taken from the Texts resource
    /// Validation_IsRequired.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = "Validation_IsRequired")]
    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string? Description
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool ShowConnectedEmployeesWarning
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public ImageSource? Icon
    {
        get => GetValue<ImageSource?>();
        set => SetValue(value);
    }

    /// <summary>
    /// The setter is private, so only the Icon change handler and initialization set this flag.
    /// </summary>
    public bool IconChanged
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    protected override async Task OnInitializeAsync()
    {
        // Data
        Name = ParentVaultItemPropertiesViewModel!.VaultItem.Name;
        Description = ParentVaultItemPropertiesViewModel.VaultItem.Description;
        // A missing warning flag is shown as true.
        ShowConnectedEmployeesWarning = ParentVaultItemPropertiesViewModel.VaultItem.ShowConnectedEmployeesWarning ?? true;

        // Load existing icon
        Icon = !string.IsNullOrWhiteSpace(ParentVaultItemPropertiesViewModel.VaultItem.IconFileId)
            ? (await _filesApiService.GetFile(FileType.VaultItemIcon, ParentVaultItemPropertiesViewModel.VaultItem.IconFileId!)).ToBitmapImage()
            : null;
        // This must follow the Icon assignment; otherwise loading the icon would count as an edit,
        // and the next save would upload the same image again.
        IconChanged = false;
    }

    public override async Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // Upload new icon
        FileRef? newIconFile = null;
        // Upload happens only for a new non-null image set after loading. For example, an item
        // with Id abc gets a PNG file named vault-item-icon-for-abc.png.
        if (Icon != null && IconChanged)
        {
            newIconFile = await _filesApiService.CreateFile(FileType.VaultItemIcon, "vault-item-icon-for-" + ParentVaultItemPropertiesViewModel!.VaultItem.Id + ".png", "image/png", Icon.ToPngByteArray());
        }

        // Data
        updateVaultItem.NewDescription = new StringUpdateValue
        {
            HasValue = true,
            Value = Description
        };
        updateVaultItem.NewName = new StringUpdateValue
        {
            HasValue = true,
            Value = Name
        };
        // There are three cases. If the icon is untouched, HasValue is false and no icon field is
        // sent. If a new image was set, the Id of the uploaded file is sent. If Icon was cleared
        // to null, HasValue is true with a null Value.
        updateVaultItem.NewIconFileId = new StringUpdateValue
        {
            HasValue = IconChanged,
            Value = newIconFile?.Id
        };
        updateVaultItem.ShowConnectedEmployeesWarning = new BooleanNullableUpdateValue()
        {
            HasValue = true,
            Value = ShowConnectedEmployeesWarning
        };
    }
}

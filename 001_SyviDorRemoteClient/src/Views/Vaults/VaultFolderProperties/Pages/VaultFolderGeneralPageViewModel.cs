/*
 * Edits a vault folder's name, description, icon and groupable flag. On save it uploads a changed
 * icon first, then writes all four values into the update request. A PropertyChanged handler sets
 * IconChanged whenever Icon changes, so OnInitializeAsync must clear the flag after loading the
 * stored icon; otherwise the loaded icon would count as a user edit.
 */
using System.Windows.Media;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages
{
    public class VaultFolderGeneralPageViewModel : PropertiesPageViewModel
    {
        /// <summary>
        /// Downloads the stored icon on load and uploads a new one on save.
        /// </summary>
        private readonly IFilesApiService _filesApiService;

        public VaultFolderGeneralPageViewModel(IFilesApiService filesApiService) : base()
        {
            _filesApiService = filesApiService;

            DisplayName = Texts.VaultFolderGeneralPageView_Title;
            Glyph = ResourcesHelper.GetImage(Resource.Data);

            // Tracks icon edits so that a save can tell a new or removed icon from the one that
            // was loaded.
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Icon))
                {
                    IconChanged = true;
                }
            };
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
        public string Name
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string Description
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public ImageSource? Icon
        {
            get => GetValue<ImageSource>();
            set => SetValue(value);
        }

        public bool IconChanged
        {
            get => GetValue<bool>();
            // Only the handler and OnInitializeAsync set this flag.
            private set => SetValue(value);
        }

        public bool IsGroupable
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        protected override async Task OnInitializeAsync()
        {
            Name = ParentVaultFolderPropertiesViewModel.VaultFolder.Name;
            Description = ParentVaultFolderPropertiesViewModel.VaultFolder.Description;
            // A null groupable flag from the server is shown as false.
            IsGroupable = ParentVaultFolderPropertiesViewModel.VaultFolder.IsGroupable ?? false;
            // The icon is fetched only when IconFileId is not blank; otherwise Icon is null.
            Icon = !string.IsNullOrWhiteSpace(ParentVaultFolderPropertiesViewModel.VaultFolder.IconFileId) ? (await _filesApiService.GetFile(FileType.VaultFolderIcon, ParentVaultFolderPropertiesViewModel.VaultFolder.IconFileId)).ToBitmapImage() : null;
            IconChanged = false;
        }

        public override async Task OnSaveAsync(UpdateVaultFolder updateVaultFolder)
        {
            FileRef iconFile = null;
            // A null icon is never uploaded. If IconChanged is true, a null icon means a removal
            // and is sent below as a null id.
            if (Icon != null && IconChanged)
            {
                // The file name embeds the folder id, and the image is turned into PNG bytes by
                // ImageHelper.
                iconFile = await _filesApiService.CreateFile(FileType.VaultFolderIcon, $"vault-folder-icon-for-{ParentVaultFolderPropertiesViewModel.VaultFolder.Id}.png", "image/png", ImageHelper.ToPngByteArray(Icon));
            }

            updateVaultFolder.NewName = new StringUpdateValue()
            {
                HasValue = true,
                Value = Name,
            };

            updateVaultFolder.NewDescription = new StringUpdateValue()
            {
                HasValue = true,
                Value = Description
            };

            // HasValue follows IconChanged. An untouched icon leaves the id out, a new icon sends
            // its uploaded id, and a cleared icon sends a null id.
            updateVaultFolder.NewIconFileId = new StringUpdateValue()
            {
                HasValue = IconChanged,
                Value = iconFile?.Id
            };

            updateVaultFolder.NewIsGroupable = new BooleanNullableUpdateValue()
            {
                HasValue = true,
                Value = IsGroupable,
            };
        }
    }
}

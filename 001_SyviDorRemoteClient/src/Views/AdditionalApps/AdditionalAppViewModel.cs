/*
 * Edits one additional-app entry that the server stores, and keeps the entry's last saved state in
 * Model apart from the editable properties bound to the view. LoadFromModel copies Model into
 * those properties. It runs when the screen initializes, after a save and when edits are reverted.
 * A PropertyChanged handler marks HasChanges whenever a tracked property is set, and marks
 * IconChanged for a new icon. SaveChanges sends every field to the server, replaces Model with the
 * server's reply and reloads from it. CanCloseAsync and ThrowAwayChanges rely on HasChanges to
 * decide whether anything must be discarded.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

public class AdditionalAppViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IAdditionalAppApiService _additionalAppApiService;
    private readonly IFilesApiService _filesApiService;
    /// <summary>
    /// Only read in the constructor, to obtain the entry being edited.
    /// </summary>
    private readonly Args _args;

    public AdditionalAppViewModel(
        IDialogService dialogService,
        IAdditionalAppApiService additionalAppApiService,
        IFilesApiService filesApiService,
        Args args)
    {
        _dialogService = dialogService;
        _additionalAppApiService = additionalAppApiService;
        _filesApiService = filesApiService;
        _args = args;

        // Only Model is set here; the editable properties stay at their defaults until
        // OnInitializeAsync calls LoadFromModel.
        Model = _args.AdditionalApp;
        DisplayName = Model.Name;

        // A property missing from this list would not mark the entry as changed, so no save would
        // be sent for it. HasChanges, IconChanged and DisplayName are left out on purpose, so
        // setting them never flags an edit.
        PropertyChanged += (s, e) =>
        {
            if (e.PropertyName is nameof(Name) or nameof(Icon) or nameof(FilePath) or nameof(ArgsTemplate) or nameof(HostEnabled) or nameof(PortEnabled) or nameof(HostCustomName) or nameof(PortCustomName) or nameof(DomainEnabled) or nameof(DomainCustomName) or nameof(UsernameEnabled) or nameof(PasswordEnabled) or nameof(UsernameCustomName) or nameof(PasswordCustomName))
            {
                HasChanges = true;
            }

            // Tracked apart from HasChanges because the icon is uploaded only when it was
            // replaced. This flag is only cleared by LoadFromModel.
            if (e.PropertyName == nameof(Icon))
            {
                IconChanged = true;
            }
        };
    }

    /// <summary>
    /// The server's last known copy of the entry; only SaveChanges replaces it.
    /// </summary>
    public AdditionalApp Model { get; private set; }
    public bool HasChanges
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }


    /// <summary>
    /// SaveChanges sends nothing while HasErrors() reports a problem, so an empty name blocks
    /// saving.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = "Validation_IsRequired")]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public ImageSource? Icon
    {
        get => GetValue<ImageSource?>();
        set => SetValue(value);
    }

    public bool IconChanged
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public string? FilePath
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? ArgsTemplate
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }
    public bool HostEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    public string? HostCustomName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool PortEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    public string? PortCustomName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool DomainEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    public string? DomainCustomName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool UsernameEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    public string? UsernameCustomName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool PasswordEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    public string? PasswordCustomName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    /// <summary>
    /// Carries the entry to edit into the constructor.
    /// </summary>
    public record Args(AdditionalApp AdditionalApp);

    /// <summary>
    /// Closing is allowed at once when nothing was edited. Otherwise the user either reverts and
    /// closes, or cancels and stays on the screen.
    /// </summary>
    protected override async Task<bool> CanCloseAsync()
    {
        if (!HasChanges)
        {
            return true;
        }

        var result = await _dialogService.ShowMessageBox(
            Texts.AdditionalAppManagementView_UnsavedChanges_Title,
            Texts.AdditionalAppManagementView_UnsavedChanges_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            [
                Texts.AdditionalAppManagementView_UnsavedChanges_YesRevert,
                Texts.AdditionalAppManagementView_UnsavedChanges_Cancel
            ]);

        // The result is the index of the pressed button, in the order given above: 1 is cancel.
        // Any other result reverts the edits and allows closing.
        if (result == 1)
        {
            //Cancel
            return false;
        }

        await ThrowAwayChanges();
        return true;
    }

    /// <summary>
    /// Loading here also fetches the icon from the server when the entry has one.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        await LoadFromModel(Model);
    }

    public async Task SaveChanges()
    {
        // Pressing save with no edits or invalid input quietly does nothing, without a message.
        if (!HasChanges || HasErrors())
        {
            // Nothing to do, because there are no changes or the model is not valid
            return;
        }

        FileRef? iconFileRef = null;
        // A cleared icon (null while IconChanged) uploads nothing, so NewIconFileId goes out with
        // HasValue true and a null Value.
        if (Icon is not null && IconChanged)
        {
            // The icon is always re-encoded as PNG. The file name includes the entry id, for
            // example "additional-app-icon-for-7.png" for id 7.
            iconFileRef = await _filesApiService.CreateFile(FileType.AdditionalAppIcon, $"additional-app-icon-for-{Model.Id}.png", "image/png", ImageHelper.ToPngByteArray(Icon));
        }

        // Every text and input field is sent with HasValue true, so each save overwrites all of
        // them and null becomes an empty string. Only the icon id depends on a flag.
        var updatedModel = await _additionalAppApiService.UpdateAdditionalApp(Model.Id, new UpdateAdditionalApp()
        {
            NewName = new StringUpdateValue()
            {
                HasValue = true,
                Value = Name ?? string.Empty
            },
            NewFilePath = new StringUpdateValue()
            {
                HasValue = true,
                Value = FilePath ?? string.Empty
            },
            NewArgsTemplate = new StringUpdateValue()
            {
                HasValue = true,
                Value = ArgsTemplate ?? string.Empty
            },
            NewIconFileId = new StringUpdateValue()
            {
                HasValue = IconChanged,
                Value = iconFileRef?.Id
            },
            NewHost = new UpdateAdditionalAppInput()
            {
                Enabled = new BooleanNullableUpdateValue()
                {
                    HasValue = true,
                    Value = HostEnabled
                },
                CustomName = new StringUpdateValue()
                {
                    HasValue = true,
                    Value = HostCustomName ?? string.Empty
                }
            },
            NewPort = new UpdateAdditionalAppInput()
            {
                Enabled = new BooleanNullableUpdateValue()
                {
                    HasValue = true,
                    Value = PortEnabled
                },
                CustomName = new StringUpdateValue()
                {
                    HasValue = true,
                    Value = PortCustomName ?? string.Empty
                }
            },
            NewDomain = new UpdateAdditionalAppInput()
            {
                Enabled = new BooleanNullableUpdateValue()
                {
                    HasValue = true,
                    Value = DomainEnabled
                },
                CustomName = new StringUpdateValue()
                {
                    HasValue = true,
                    Value = DomainCustomName ?? string.Empty
                }
            },
            NewUsername = new UpdateAdditionalAppInput()
            {
                Enabled = new BooleanNullableUpdateValue()
                {
                    HasValue = true,
                    Value = UsernameEnabled
                },
                CustomName = new StringUpdateValue()
                {
                    HasValue = true,
                    Value = UsernameCustomName ?? string.Empty
                }
            },
            NewPassword = new UpdateAdditionalAppInput()
            {
                Enabled = new BooleanNullableUpdateValue()
                {
                    HasValue = true,
                    Value = PasswordEnabled
                },
                CustomName = new StringUpdateValue()
                {
                    HasValue = true,
                    Value = PasswordCustomName ?? string.Empty
                }
            },
        });

        // The server's reply becomes the new baseline. Reloading from it shows the stored values
        // and clears both flags, which also fetches the icon again.
        Model = updatedModel;

        await LoadFromModel(Model);
    }


    /// <summary>
    /// Reverting only re-reads Model; no update goes to the server, apart from fetching the icon.
    /// </summary>
    public async Task ThrowAwayChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        await LoadFromModel(Model);
    }

    public async Task SelectFile()
    {
        var result = await _dialogService.ShowOpenFileDialog(Texts.AdditionalAppManagementView_SelectPath, Texts.AdditionalAppManagementView_SelectPath_FileMask);
        // A null result means the dialog was dismissed, and the path is kept. Setting FilePath
        // marks the entry as changed.
        if (result is not null)
        {
            FilePath = result;
        }
    }

    /// <summary>
    /// The confirmation text uses the current, possibly unsaved Name. Button index 1 cancels, and
    /// any other result deletes on the server and then closes the screen.
    /// </summary>
    public async Task DeleteAsync()
    {
        var result = await _dialogService.ShowMessageBox(
            Texts.AdditionalAppManagementView_Delete_Title,
            Texts.AdditionalAppManagementView_Delete_Message.Format(Name),
            MessageBoxImage.Warning,
            [
                Texts.AdditionalAppManagementView_Delete_Yes,
                Texts.AdditionalAppManagementView_Delete_Cancel
            ]);

        if (result == 1)
        {
            // Cancel
            return;
        }

        await _additionalAppApiService.DeleteAdditionalApp(Model.Id);

        await TryCloseMe();
    }

    /// <summary>
    /// A missing Inputs object or missing field loads as disabled with an empty custom name, so
    /// every bool and string ends up non-null.
    /// </summary>
    private async Task LoadFromModel(AdditionalApp additionalApp)
    {
        DisplayName = additionalApp.Name;
        Name = additionalApp.Name;
        FilePath = additionalApp.FilePath;
        ArgsTemplate = additionalApp.ArgsTemplate;

        HostEnabled = additionalApp.Inputs?.Host?.Enabled ?? false;
        HostCustomName = additionalApp.Inputs?.Host?.CustomName ?? string.Empty;

        PortEnabled = additionalApp.Inputs?.Port?.Enabled ?? false;
        PortCustomName = additionalApp.Inputs?.Port?.CustomName ?? string.Empty;

        DomainEnabled = additionalApp.Inputs?.Domain?.Enabled ?? false;
        DomainCustomName = additionalApp.Inputs?.Domain?.CustomName ?? string.Empty;

        UsernameEnabled = additionalApp.Inputs?.Username?.Enabled ?? false;
        UsernameCustomName = additionalApp.Inputs?.Username?.CustomName ?? string.Empty;

        PasswordEnabled = additionalApp.Inputs?.Password?.Enabled ?? false;
        PasswordCustomName = additionalApp.Inputs?.Password?.CustomName ?? string.Empty;

        // A null or whitespace IconFileId gives no icon; otherwise the image is downloaded and
        // decoded.
        Icon = !string.IsNullOrWhiteSpace(additionalApp.IconFileId) ? ImageHelper.ToBitmapImage(await _filesApiService.GetFile(FileType.AdditionalAppIcon, additionalApp.IconFileId)) : null;

        // These resets must stay last: every assignment above, the Icon one included, fires the
        // change handler and sets both flags.
        HasChanges = false;
        IconChanged = false;
    }
}

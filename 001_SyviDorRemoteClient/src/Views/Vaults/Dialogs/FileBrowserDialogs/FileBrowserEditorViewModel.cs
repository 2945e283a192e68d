/*
 * Backs a text editor for a file read and written through the IFileBrowserService in Args.
 * OnInitializeAsync loads the text, and _originalFileContent keeps a snapshot of the last loaded
 * or saved text. A PropertyChanged handler compares FileContent with that snapshot to set
 * HasChanges. CanCloseAsync reads HasChanges and, if there are unsaved edits, asks the user to
 * save, discard or cancel. Save writes the file, reports success and closes the editor.
 */
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public class FileBrowserEditorViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IFileBrowserService _fileBrowserService;
    private readonly string _filePath;
    private readonly string _fileName;
    /// <summary>
    /// Null until the first load succeeds. After that it always holds the text last read from or
    /// written to the file.
    /// </summary>
    private string? _originalFileContent;

    public FileBrowserEditorViewModel(CommandFactory commandFactory, IDialogService dialogService, Args args)
    {
        _fileBrowserService = args.FileBrowserService;
        _filePath = args.FilePath;
        _fileName = args.FileName;
        _dialogService = dialogService;

        // HandleExceptions wraps the command, so the ErrorMessageException thrown by a failed
        // write is handled by the command rather than escaping.
        SaveCommand = commandFactory.Create(Save).HandleExceptions();
        DisplayName = args.FileName;

        PropertyChanged += (s, e) =>
        {
            // Only changes to FileContent count. HasChanges uses ordinary string comparison, so
            // typing a character and deleting it again clears the flag.
            if (e.PropertyName == nameof(FileContent))
            {
                HasChanges = FileContent != _originalFileContent;
            }
        };
    }

    public bool HasChanges
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public record Args(IFileBrowserService FileBrowserService, string FilePath, string FileName)
    {
        public void Validate()
        {
            if (FileBrowserService is null) throw new System.ArgumentException(Texts.FileBrowserEditorView_Validate_ConnectionRequired);
            // Null and "" fail this check, but whitespace passes, so " " is accepted as a path.
            if (string.IsNullOrEmpty(FilePath) || string.IsNullOrEmpty(FileName)) throw new System.ArgumentException(Texts.FileBrowserEditorView_Validate_PathAndNameRequired);
        }
    }

    public string FileContent { get => GetValue<string>(); set => SetValue(value); }

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();
        await LoadFileContent();
    }

    private async Task LoadFileContent()
    {
        if (string.IsNullOrWhiteSpace(_filePath)) return;

        try
        {
            // Setting FileContent fires the handler before the snapshot is updated. The handler
            // therefore compares against the old value, null on the first load, and briefly sets
            // HasChanges to true. The reset on the next lines is what clears it.
            FileContent = await _fileBrowserService.ReadTextFileAsync(_filePath);
            _originalFileContent = FileContent;
            HasChanges = false;
        }
        catch (System.Exception ex)
        {
            // The file path and the underlying error message are both placed in the text shown to
            // the user.
            throw new ErrorMessageException(Texts.FileBrowserEditorView_Error_LoadFile.Format(_filePath, ex.Message));
        }
    }

    public Command SaveCommand { get; }

    private async Task Save()
    {
        // A failed write throws, so neither the success box nor the close runs.
        await SaveWithoutClosing();
        await _dialogService.ShowMessageBox(Texts.FileBrowserEditorView_Save_Success_Title, Texts.FileBrowserEditorView_Save_Success_Message, MessageBoxImage.Information);
        await TryCloseMe(true);
    }

    private async Task SaveWithoutClosing()
    {
        try
        {
            await _fileBrowserService.WriteTextFileAsync(_filePath, FileContent);
            _originalFileContent = FileContent;
            // The snapshot is taken after the write succeeds, so a failed write keeps HasChanges
            // true.
            HasChanges = false;
        }
        catch (System.Exception ex)
        {
            throw new ErrorMessageException(Texts.FileBrowserEditorView_Error_SaveFile.Format(_filePath, ex.Message));
        }
    }

    protected override async Task<bool> CanCloseAsync()
    {
        // With nothing unsaved, the editor closes without asking.
        if (HasChanges == false) return true;

        var result = await _dialogService.ShowMessageBox(
            Texts.FileBrowserEditorView_PendingChanges_Title,
            Texts.FileBrowserEditorView_PendingChanges_Message.Format(_fileName),
            MessageBoxImage.Warning,
            Texts.FileBrowserEditorView_PendingChanges_SaveButton,
            Texts.FileBrowserEditorView_PendingChanges_DontSaveButton,
            Texts.FileBrowserEditorView_PendingChanges_CancelButton);

        switch (result)
        {
            // The buttons are passed as save, don't save and cancel, which gives indexes 0, 1 and
            // 2. Any result outside these, such as from dismissing the box, keeps the editor open
            // just like cancel.
            default:
            case 2:
                return false; // Cancel
            case 0:
                // If this write fails, it throws before true is returned, so the editor cannot
                // close with edits unsaved.
                await SaveWithoutClosing();
                return true; // Save
            case 1:
                return true; // Don't save
        }
    }
}

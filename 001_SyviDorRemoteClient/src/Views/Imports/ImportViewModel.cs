/*
 * Edits one scheduled import, which the server returns as one of three subtypes, and sends the
 * edits back. The constructor stores the import as Model. OnLoaded calls LoadFromModel, which
 * copies the model into the bindable properties and clears HasChanges; after that, a
 * PropertyChanged handler flags any tracked edit. SaveChanges builds an UpdateImport holding only
 * the fields of the model's subtype, replaces Model with the server's reply and reloads.
 * ThrowAwayChanges and CanCloseAsync restore from Model, and the vault checks read AllVaults from
 * the parent ImportManagementViewModel.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.ComponentModel;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;
using Path = System.IO.Path;
using File = System.IO.File;

namespace SyviDor.Remote.Client.Views.Imports;

public class ImportViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly IImportApiService _importApiService;
    private readonly CommandFactory _commandFactory;
    private readonly Args _args;

    public ImportViewModel(
        IDialogService dialogService,
        IImportApiService importApiService,
        CommandFactory commandFactory,
        Args args
    )
    {
        _dialogService = dialogService;
        _importApiService = importApiService;
        _commandFactory = commandFactory;
        _args = args;

        Model = _args.Import;

        // LoadFromModel's own assignments also pass through this handler and set HasChanges, so
        // LoadFromModel has to clear the flag as its last step. LatestResult, CertificateFileName,
        // VaultValidationMessage and DisplayName are not listed, so setting them alone never marks
        // the screen as changed.
        PropertyChanged += (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(Name):
                case nameof(Paused):
                case nameof(Url):
                case nameof(Username):
                case nameof(Password):
                case nameof(TenantId):
                case nameof(ClientId):
                case nameof(VaultId):
                case nameof(SupremoEnabled):
                case nameof(TeamViewerEnabled):
                case nameof(CredentialSourceId):
                case nameof(EmployeeId):
                case nameof(ClientSecret):
                case nameof(ImportGroups):
                case nameof(CertificateFile):
                case nameof(ImportUsers):
                    HasChanges = true;
                    break;
            }
        };

        BrowseCertificateFileCommand = _commandFactory.Create(BrowseCertificateFile);
        RemoveCertificateFileCommand = _commandFactory.Create(RemoveCertificateFile);
    }


    /// <summary>
    /// Throws when the screen has no ImportManagementViewModel parent. LoadFromModel reads this for
    /// Riverbird and Pleasant imports, so the parent must be attached before OnLoaded runs.
    /// </summary>
    public ImportManagementViewModel ParentImportManagementViewModel =>
        GetParent<ImportManagementViewModel>() ?? throw new InvalidOperationException();

    public Import Model { get; private set; }
    public bool HasChanges { get => GetValue<bool>(); private set => SetValue(value); }
    /// <summary>
    /// Chosen from the runtime subtype of Model; any other subtype throws.
    /// </summary>
    public ImportType ImportType => Model switch
    {
        ImportRiverbird => ImportType.Riverbird,
        ImportPleasantPasswordServer => ImportType.PleasantPasswordServer,
        ImportMicrosoft365 => ImportType.Microsoft365,
        _ => throw new InvalidOperationException()
    };

    /// <summary>
    /// SaveChanges returns without saving while HasErrors() reports an error, so an empty Name
    /// blocks the save.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Texts.Validation_IsRequired), ErrorMessageResourceType = typeof(Texts))]
    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool Paused
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public ImportResult? LatestResult
    {
        get => GetValue<ImportResult?>();
        set => SetValue(value);
    }

    // Vault
    public bool CanEditVault
    {
        // Set only by LoadFromModel: false when the import names a vault that the parent does not
        // list.
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public string? VaultId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? VaultValidationMessage
    {
        get => GetValue<string?>();
        private set => SetValue(value);
    }

    // Riverbird
    public string? Url
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Username
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Password
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool SupremoEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool TeamViewerEnabled
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    // Pleasant Password Server
    public string? CredentialSourceId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? EmployeeId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    // Microsoft 365
    public string? TenantId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? ClientId
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? ClientSecret
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public byte[]? CertificateFile
    {
        get => GetValue<byte[]?>();
        set => SetValue(value);
    }

    public string? CertificateFileName
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public bool ImportUsers
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool ImportGroups
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// Both early returns are silent, so the caller cannot tell a skipped save from a finished one.
    /// </summary>
    public async Task SaveChanges()
    {
        if (!HasChanges)
        {
            return;
        }
        if (HasErrors())
        {
            return;
        }

        // Name and Paused are always sent. VaultId is sent only when the vault is editable, so a
        // stored vault id that the parent does not list is left as it is on the server rather than
        // overwritten with null.
        UpdateImport command = new()
        {
            NewName = new StringUpdateValue { HasValue = true, Value = Name },
            NewPaused = new BooleanNullableUpdateValue { HasValue = true, Value = Paused },
            NewVaultId = CanEditVault
                ? new StringUpdateValue { HasValue = true, Value = VaultId }
                : new StringUpdateValue { HasValue = false },
        };

        switch (Model)
        {
            case ImportRiverbird:
                command.NewUrl = new StringUpdateValue { HasValue = true, Value = Url };
                command.NewUsername = new StringUpdateValue { HasValue = true, Value = Username };
                // Blank or whitespace input means "keep the stored password" (HasValue false).
                // LoadFromModel always empties this field, so it only ever holds a newly typed
                // password.
                command.NewPassword = string.IsNullOrWhiteSpace(Password)
                    ? new StringUpdateValue { HasValue = false, Value = null }
                    : new StringUpdateValue { HasValue = true, Value = Password };
                command.NewSupremoEnabled = new BooleanNullableUpdateValue { HasValue = true, Value = SupremoEnabled };
                command.NewTeamViewerEnabled = new BooleanNullableUpdateValue { HasValue = true, Value = TeamViewerEnabled };
                break;

            case ImportPleasantPasswordServer:
                command.NewCredentialSourceId = new StringUpdateValue { HasValue = true, Value = CredentialSourceId };
                command.NewEmployeeId = new StringUpdateValue { HasValue = true, Value = EmployeeId };
                break;

            case ImportMicrosoft365:
                command.NewTenantId = new StringUpdateValue { HasValue = true, Value = TenantId };
                command.NewClientId = new StringUpdateValue { HasValue = true, Value = ClientId };
                // Same rule as the Riverbird password: a blank secret leaves the stored secret as
                // it is.
                command.NewClientSecret = string.IsNullOrWhiteSpace(ClientSecret)
                    ? new StringUpdateValue { HasValue = false, Value = null }
                    : new StringUpdateValue { HasValue = true, Value = ClientSecret };
                // A certificate is sent only when both the bytes and the file name are present. A
                // loaded import has a name but null bytes, so without a newly browsed file this
                // sends HasValue false.
                command.NewCertificateFile = CertificateFile is null || string.IsNullOrWhiteSpace(CertificateFileName)
                    ? new UpdateFileUpdateValue { HasValue = false, Value = null }
                    : new UpdateFileUpdateValue { HasValue = true, Value = new UpdateFile { FileName = CertificateFileName, FileData = CertificateFile } };
                command.NewImportUsers = new BooleanNullableUpdateValue { HasValue = true, Value = ImportUsers };
                command.NewImportGroups = new BooleanNullableUpdateValue { HasValue = true, Value = ImportGroups };
                break;
        }

        // The server's reply replaces Model, so later reloads, deletes and ExecuteNow calls work
        // on the saved state.
        Model = await _importApiService.UpdateImport(_args.Import.Id, command);

        // Reloading clears the typed secrets, rechecks the vault and resets HasChanges.
        LoadFromModel(Model);
    }

    /// <summary>
    /// Restores every field from Model, the last state loaded from or saved to the server.
    /// </summary>
    public void ThrowAwayChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        LoadFromModel(Model);
    }

    private void LoadFromModel(Import import)
    {
        DisplayName = import.Name;
        Name = import.Name;
        Paused = import.Paused ?? false;
        LatestResult = import.LatestResult;
        VaultValidationMessage = null;

        switch (import)
        {
            case ImportRiverbird riverbird:
                {
                    // Example: VaultId "v1" missing from AllVaults gives vaultFound false,
                    // CanEditVault false, VaultId null and the not-found message. An empty VaultId
                    // gives CanEditVault true, VaultId null and no message.
                    bool vaultFound = !string.IsNullOrEmpty(riverbird.VaultId) &&
                                      ParentImportManagementViewModel.AllVaults.Any(f => f.Id == riverbird.VaultId);

                    CanEditVault = string.IsNullOrEmpty(riverbird.VaultId) || vaultFound;
                    VaultId = vaultFound ? riverbird.VaultId : null;
                    if (!string.IsNullOrEmpty(riverbird.VaultId) && !vaultFound)
                    {
                        VaultValidationMessage = Texts.ImportViewModel_VaultNotFound_Message;
                    }

                    Url = riverbird.Url;
                    Username = riverbird.Username;
                    // The stored password is never loaded; empty here means "unchanged" to
                    // SaveChanges.
                    Password = string.Empty;
                    SupremoEnabled = riverbird.SupremoEnabled ?? false;
                    TeamViewerEnabled = riverbird.TeamViewerEnabled ?? false;
                    break;
                }

            case ImportPleasantPasswordServer pleasantPasswordServer:
                {
                    bool vaultFound = !string.IsNullOrEmpty(pleasantPasswordServer.VaultId) &&
                                      ParentImportManagementViewModel.AllVaults.Any(f => f.Id == pleasantPasswordServer.VaultId);

                    CanEditVault = string.IsNullOrEmpty(pleasantPasswordServer.VaultId) || vaultFound;
                    VaultId = vaultFound ? pleasantPasswordServer.VaultId : null;
                    if (!string.IsNullOrEmpty(pleasantPasswordServer.VaultId) && !vaultFound)
                    {
                        VaultValidationMessage = Texts.ImportViewModel_VaultNotFound_Message;
                    }

                    // An empty credential source id is shown as null, meaning nothing selected.
                    CredentialSourceId = string.IsNullOrEmpty(pleasantPasswordServer.CredentialSourceId) ? null : pleasantPasswordServer.CredentialSourceId;
                    EmployeeId = pleasantPasswordServer.EmployeeId;
                    break;
                }

            case ImportMicrosoft365 microsoft365:
                {
                    TenantId = microsoft365.TenantId;
                    ClientId = microsoft365.ClientId;
                    // The secret and the certificate bytes are never loaded; only the
                    // certificate's file name is shown.
                    ClientSecret = string.Empty;
                    CertificateFile = null;
                    CertificateFileName = microsoft365.CertificateFileName;
                    // A missing value defaults to true here, whereas the Riverbird flags default
                    // to false.
                    ImportUsers = microsoft365.ImportUsers ?? true;
                    ImportGroups = microsoft365.ImportGroups ?? true;
                    break;
                }
        }

        // Must stay last, because every assignment above has already raised PropertyChanged and
        // set the flag.
        HasChanges = false;
    }

    // Microsoft 365
    public Command BrowseCertificateFileCommand { get; }

    /// <summary>
    /// A null path means the dialog was cancelled and nothing changes. If reading fails, the error
    /// is shown and both certificate properties keep their old values. The bytes and the name are
    /// set only after a full read, and setting the bytes marks the screen as changed.
    /// </summary>
    private async Task BrowseCertificateFile()
    {
        string? filePath = await _dialogService.ShowOpenFileDialog(
            Texts.ImportManagementView_Microsoft365_CertificateFile_SelectTitle,
            Texts.ImportManagementView_Microsoft365_CertificateFile_FileMask
        );

        if (filePath is not null)
        {
            try
            {
                byte[] certificateFile = await File.ReadAllBytesAsync(filePath);
                CertificateFile = certificateFile;
                CertificateFileName = Path.GetFileName(filePath);
            }
            catch (Exception ex)
            {
                await _dialogService.ShowError(ex);
            }
        }
    }

    public Command RemoveCertificateFileCommand { get; }

    /// <summary>
    /// Clearing the bytes marks the screen as changed. With both values null, SaveChanges sends the
    /// certificate field with HasValue false.
    /// </summary>
    private void RemoveCertificateFile()
    {
        CertificateFile = null;
        CertificateFileName = null;
    }

    public async Task DeleteAsync()
    {
        // The result is the index of the clicked button: 0 deletes together with the imported
        // data, 1 deletes the import only, 2 cancels. Example: clicking the second button gives 1,
        // so DeleteImportedData is false.
        int result = await _dialogService.ShowMessageBox(
            Texts.ImportManagementView_Delete_Title,
            Texts.ImportManagementView_Delete_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            Texts.ImportManagementView_Delete_OkButtonWithData,
            Texts.ImportManagementView_Delete_OkButtonWithoutData,
            Texts.ImportManagementView_Delete_CancelButton
        );

        if (result == 2)
        {
            return;
        }

        await _importApiService.DeleteImport(Model.Id, new DeleteImport { DeleteImportedData = result == 0 });
        // Closes this screen after a successful delete. If DeleteImport throws, the screen stays
        // open.
        await TryCloseMe();
    }

    /// <summary>
    /// Tests the current, possibly unsaved, values. Password is empty unless a new one was typed
    /// since the last load. Failures are reported in a dialog and not rethrown.
    /// </summary>
    public async Task TestRiverbirdConnection()
    {
        try
        {
            await _importApiService.TestRiverbirdConnection(new TestRiverbirdConnection
            {
                Url = Url,
                Username = Username,
                Password = Password
            });

            await _dialogService.ShowMessageBox(
                Texts.ImportManagementView_Riverbird_ConnectionSuccess_Title,
                Texts.ImportManagementView_Riverbird_ConnectionSuccess_Message,
                MessageBoxImage.Information
            );
        }
        catch (Exception ex)
        {
            await _dialogService.ShowMessageBox(
                Texts.ImportManagementView_Riverbird_ConnectionFailed_Title,
                Texts.ImportManagementView_Riverbird_ConnectionFailed_Message.Format(ex.GetFullMessage()),
                MessageBoxImage.Error
            );
        }
    }

    public async Task ExecuteNow()
    {
        // The reply replaces Model, and the reload overwrites any unsaved edits with the server's
        // values.
        Model = await _importApiService.ExecuteNow(Model.Id);
        LoadFromModel(Model);
    }

    public override async Task OnLoaded()
    {
        // The first call to LoadFromModel; before it, the bindable properties are unset and
        // HasChanges is false.
        LoadFromModel(Model);
        await Task.CompletedTask;
    }

    protected override async Task<bool> CanCloseAsync()
    {
        if (!HasChanges)
        {
            return true;
        }

        // Button 0 discards the edits and allows closing; button 1 keeps the screen open.
        int result = await _dialogService.ShowMessageBox(
            Texts.ImportManagementView_PendingChanges_Title,
            Texts.ImportManagementView_PendingChanges_Message.Format(DisplayName),
            MessageBoxImage.Warning,
            Texts.ImportManagementView_PendingChanges_OkButton,
            Texts.ImportManagementView_PendingChanges_CancelButton
        );

        if (result == 1)
        {
            return false;
        }

        ThrowAwayChanges();
        return true;
    }

    /// <summary>
    /// Carries the import that this screen edits; it becomes the initial Model.
    /// </summary>
    public record class Args(Import Import);
}

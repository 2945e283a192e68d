/*
 * Edits one credential source held in Model: the constructor copies its name and, for a password
 * server, its URL into bindable properties, and any later change to Name or Url sets HasChanges.
 * SaveChanges sends both values to the API, swaps in the returned model and reloads from it, while
 * ThrowAwayChanges reloads from the unchanged model. Closing asks for confirmation while edits are
 * pending. Deletion, password-server login and Keeper connection each call the API, then report
 * through a message box or close the screen.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CredentialSourceViewModel : Screen
{
    private readonly IDialogService dialogService;
    private readonly ICredentialSourceApiService credentialSourceApiService;

    public CredentialSourceViewModel(IDialogService dialogService, ICredentialSourceApiService credentialSourceApiService, CredentialSourceViewModel.Args args)
    {
        this.dialogService = dialogService;
        this.credentialSourceApiService = credentialSourceApiService;
        Model = args.CredentialSource;
        // LoadFromModel assigns Name and Url and then resets HasChanges to false as its last step,
        // so loading never leaves the flag set even though this handler is already attached.
        PropertyChanged += (_, e) =>
        {
            if (e.PropertyName is nameof(Name) or nameof(Url))
            {
                HasChanges = true;
            }
        };
        LoadFromModel(Model);
    }

    public CredentialSource Model { get; private set; }

    public bool HasChanges
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Derived from the runtime type of Model rather than stored, so it follows Model after a save;
    /// a model of any other subtype makes reading this property throw.
    /// </summary>
    public CredentialSourceType CredentialSourceType =>
        Model switch
        {
            CredentialSourcePleasantPasswordServer _ => CredentialSourceType.PleasantPasswordServer,
            CredentialSourceKeeper _ => CredentialSourceType.Keeper,
            _ => throw new InvalidOperationException()
        };

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string? Url
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string? OneTimeAccessToken
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    protected override async Task<bool> CanCloseAsync()
    {
        if (!HasChanges)
        {
            return true;
        }

        var result = await dialogService.ShowMessageBox(Texts.CredentialSourceManagementView_PendingChanges_Title, Texts.CredentialSourceManagementView_PendingChanges_Message.Format(DisplayName), System.Windows.MessageBoxImage.Warning, Texts.CredentialSourceManagementView_PendingChanges_DiscardButton, Texts.CredentialSourceManagementView_PendingChanges_CancelButton);
        // Any answer other than 1, including the discard button, falls through and reverts the
        // fields before the close is allowed.
        if (result == 1)
        {
            // CancelButton was pressed
            return false;
        }

        ThrowAwayChanges();
        return true;
    }

    public async Task SaveChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        // A failing validation stops the save without any message and leaves HasChanges set, so
        // the edits stay pending.
        if (HasErrors())
        {
            return;
        }

        // Both fields are always sent with HasValue true, even if only one changed, and a null
        // Name or Url goes out as an empty string; for a Keeper source Url is never loaded, so it
        // is sent as empty unless the user typed one.
        var result = await credentialSourceApiService.UpdateCredentialSource(
            Model.Id!,
            new UpdateCredentialSource
            {
                NewName = new StringUpdateValue
                {
                    HasValue = true,
                    Value = Name ?? string.Empty
                },
                NewUrl = new StringUpdateValue
                {
                    HasValue = true,
                    Value = Url ?? string.Empty
                }
            });
        // The server's reply replaces Model, so later saves, deletes and logins use the returned
        // state, and reloading clears HasChanges.
        Model = result;
        LoadFromModel(Model);
    }

    public void ThrowAwayChanges()
    {
        if (!HasChanges)
        {
            return;
        }

        LoadFromModel(Model);
    }

    /// <summary>
    /// DisplayName follows the saved name, not the edited one. Url is only assigned for a password
    /// server, so for other types it keeps its previous value.
    /// </summary>
    private void LoadFromModel(CredentialSource credentialSource)
    {
        DisplayName = credentialSource.Name;
        Name = credentialSource.Name;
        if (credentialSource is CredentialSourcePleasantPasswordServer { } ppsSource)
        {
            Url = ppsSource.Url;
        }

        HasChanges = false;
    }

    public async Task DeleteAsync()
    {
        // DisplayName holds the last saved name, so the prompt names the source as stored rather
        // than with any unsaved edit.
        var result = await dialogService.ShowMessageBox(Texts.CredentialSourceManagementView_Delete_Title, Texts.CredentialSourceManagementView_Delete_Message.Format(DisplayName!), System.Windows.MessageBoxImage.Warning, Texts.CredentialSourceManagementView_Delete_Button, Texts.CredentialSourceManagementView_Delete_CancelButton);
        if (result == 1)
        {
            // CancelButton was pressed
            return;
        }

        // The screen closes only after the delete call returns; if the call throws, TryCloseMe is
        // not reached.
        await credentialSourceApiService.DeleteCredentialSource(Model.Id!);
        await TryCloseMe();
    }

    public async Task PleasantPasswordServerLogin()
    {
        // A false result ends silently; only a successful login shows a message.
        var pleasantPasswordServerLoginSuccess = await credentialSourceApiService.PleasantPasswordServerLogin(Model.Id!);
        if (!pleasantPasswordServerLoginSuccess)
        {
            return;
        }

        await dialogService.ShowMessageBox(Texts.CredentialSourceManagementView_PPS_LoginSuccess_Title, Texts.CredentialSourceManagementView_PPS_LoginSuccess_Message, System.Windows.MessageBoxImage.Information);
    }

    public async Task InitializeKeeper()
    {
        // Whitespace around a pasted token is trimmed before sending; the token is cleared only
        // after the call and the message box complete, so a failing call leaves it in the field.
        await credentialSourceApiService.InitializeKeeper(Model.Id!, new InitializeKeeper
        {
            OneTimeAccessToken = OneTimeAccessToken?.Trim()
        });
        await dialogService.ShowMessageBox(Texts.CredentialSourceManagementView_Keeper_ConnectionSuccess_Title, Texts.CredentialSourceManagementView_Keeper_ConnectionSuccess_Message, System.Windows.MessageBoxImage.Information);
        OneTimeAccessToken = null;
    }

    /// <summary>
    /// Carries the source to edit; the constructor reads it once and keeps no reference to it.
    /// </summary>
    public record Args(CredentialSource CredentialSource);
}

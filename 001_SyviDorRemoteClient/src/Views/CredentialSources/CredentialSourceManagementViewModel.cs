/*
 * Manages the credential sources as a screen group in which one entry at a time is active, and
 * each toolbar command acts on the active entry or on all entries. Refresh loads the sources from
 * the API, wraps each one in a per-source view model and activates the first. Create opens a
 * dialog and adds its result. Save, reset, delete, vault login and Keeper setup are passed on to
 * the active entry's own methods, and login first saves unsaved edits when the user agrees.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CredentialSourceManagementViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;

    public CredentialSourceManagementViewModel(
        CommandFactory commandFactory, 
        ICredentialSourceApiService credentialSourceApiService, 
        IViewModelFactory viewModelFactory,
        IDialogService dialogService)
    {
        _commandFactory = commandFactory;
        _credentialSourceApiService = credentialSourceApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;

        DisplayName = Texts.CredentialSourceManagementView_Title; 
        RefreshCommand = _commandFactory.Create(Refresh)
            .HandleExceptions();
        CreateNewCredentialSourceCommand = _commandFactory.Create(CreateNewCredentialSource)
            .HandleExceptions();
        SaveAllCommand = _commandFactory.Create(SaveAll, CanSaveAll)
            .HandleExceptions();
        SaveCommand = _commandFactory.Create(Save, CanSave)
            .HandleExceptions();
        ResetCommand = _commandFactory.Create(Reset, CanReset)
            .HandleExceptions();
        DeleteCommand = _commandFactory.Create(Delete, CanDelete)
            .HandleExceptions();
        PleasantPasswordServerLoginCommand = _commandFactory.Create(PleasantPasswordServerLogin, CanPleasantPasswordServerLogin)
            .HandleExceptions();
        InitializeKeeperCommand = _commandFactory.Create(InitializeKeeper, CanInitializeKeeper)
            .HandleExceptions();

        // Every Can check below reads this group's ActiveItem, so whether a command is available
        // follows the selected entry.
        CredentialSources = Groups.Add<CredentialSourceViewModel>(nameof(CredentialSources), GroupActivation.SingleActive);
    }

    public ScreenGroup<CredentialSourceViewModel> CredentialSources { get; }

    public Command RefreshCommand { get; }

    private async Task Refresh()
    {
        var credentialSources = await _credentialSourceApiService.GetCredentialSources();
        // Sources are sorted by Id before each is wrapped, so the order stays the same across
        // refreshes; a false result from ReplaceItems stops before any activation.
        if (!await CredentialSources.ReplaceItems(credentialSources.OrderBy(f => f.Id).Select(_viewModelFactory.CreateCredentialSourceViewModel)))
        {
            return;
        }

        // After a refresh the source with the lowest Id becomes active, so ids 7, 3 and 5 activate
        // 3; with no sources, nothing is activated.
        var firstCredentialSources = CredentialSources.Items.FirstOrDefault();
        if (firstCredentialSources != null)
        {
            await CredentialSources.ActivateItem(firstCredentialSources);
        }
    }

    public Command CreateNewCredentialSourceCommand { get; }

    private async Task CreateNewCredentialSource()
    {
        var createCredentialSourceViewModel = _viewModelFactory.CreateCreateCredentialSourceViewModel();
        var dialogResult = await _dialogService.ShowDialog(createCredentialSourceViewModel);

        // Cancelling the dialog, or closing it without a created source, adds nothing.
        if (dialogResult != true ||
            createCredentialSourceViewModel.CreatedCredentialSource == null) return;

        var viewModel = _viewModelFactory.CreateCredentialSourceViewModel(createCredentialSourceViewModel.CreatedCredentialSource);
        await CredentialSources.AddItemAndActivate(viewModel);
    }

    public Command SaveAllCommand { get; }

    private bool CanSaveAll()
    {
        return CredentialSources.Items.Any(f => f.HasChanges);
    }

    private async Task SaveAll()
    {
        // Entries are saved one after another; if one save throws, the loop ends and the later
        // entries keep their changes.
        foreach (var viewModel in CredentialSources.Items.Where(f => f.HasChanges))
        {
            await viewModel.SaveChanges();
        }
    }

    public Command SaveCommand { get; }

    private bool CanSave()
    {
        return CredentialSources.ActiveItem?.HasChanges == true;
    }

    private async Task Save()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource != null)
        {
            await credentialSource.SaveChanges();
        }
    }

    public Command ResetCommand { get; }

    private bool CanReset()
    {
        return CredentialSources.ActiveItem?.HasChanges == true;
    }

    /// <summary>
    /// Only the active entry is reset; other entries keep their edits.
    /// </summary>
    private void Reset()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource == null) return;
        credentialSource.ThrowAwayChanges();
    }

    public Command DeleteCommand { get; }

    private bool CanDelete()
    {
        return CredentialSources.ActiveItem != null;
    }

    private async Task Delete()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource != null)
        {
            await credentialSource.DeleteAsync();
        }
    }

    public Command PleasantPasswordServerLoginCommand { get; }

    private bool CanPleasantPasswordServerLogin()
    {
        // Login is offered only when the active entry's model is the Pleasant Password Server
        // subtype.
        return CredentialSources.ActiveItem?.Model is CredentialSourcePleasantPasswordServer;
    }

    private async Task PleasantPasswordServerLogin()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource == null) return;

        // Unsaved edits bring up a prompt before login; without edits, login runs directly.
        if (credentialSource.HasChanges)
        {
            var msgBoxResult = await _dialogService.ShowMessageBox(
                Texts.CredentialSourceManagementView_UnsavedChanges_Title,
                Texts.CredentialSourceManagementView_UnsavedChanges_Message.Format(
                    credentialSource.Name
                ),
                MessageBoxImage.Information,
                [
                    Texts.CredentialSourceManagementView_UnsavedChanges_SaveButton,
                    Texts.CredentialSourceManagementView_UnsavedChanges_CancelButton
                ]
            );

            // The buttons are passed as Save then Cancel, so result 1 aborts with nothing saved
            // and no login; any other result saves first and then logs in.
            if (msgBoxResult == 1)
            {
                return;
            }

            await credentialSource.SaveChanges();
        }

        await credentialSource.PleasantPasswordServerLogin();
    }

    public Command InitializeKeeperCommand { get; }

    private bool CanInitializeKeeper()
    {
        // Needs both a Keeper model and a token with visible characters; a token of only spaces
        // keeps the command disabled.
        return CredentialSources.ActiveItem?.Model is CredentialSourceKeeper &&
               !string.IsNullOrWhiteSpace(CredentialSources.ActiveItem?.OneTimeAccessToken);
    }

    private async Task InitializeKeeper()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource == null) return;

        await credentialSource.InitializeKeeper();
    }

    protected override async Task OnInitializeAsync()
    {
        await Task.CompletedTask;

        // The refresh is started without being awaited, so initialization completes at once and
        // the list fills in when the API call returns.
        _ = RefreshCommand.ExecuteAsync();
    }
}

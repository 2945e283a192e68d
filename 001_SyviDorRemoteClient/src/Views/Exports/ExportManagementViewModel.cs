/*
 * Lists the stored exports as one ScreenGroup of ExportViewModel items. It routes each toolbar
 * command to the active item, or to all items for Save all. On initialization it fetches the
 * exports through IExportApiService, orders them by Id, wraps each with IViewModelFactory and
 * activates the first. Creating an export opens a dialog and adds the returned export as a new
 * active item. Saving, resetting, deleting, testing the connection and running at once are done by
 * the item itself. This class only checks that an item is active and, before a run, that unsaved
 * edits are settled.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Exports;

public class ExportManagementViewModel : Screen
{
    private readonly IExportApiService _exportApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;

    public ExportManagementViewModel(
        IExportApiService exportApiService,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        CommandFactory commandFactory)
    {
        _exportApiService = exportApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _commandFactory = commandFactory;

        DisplayName = Texts.ExportManagementView_Title;
        RefreshCommand = commandFactory.Create(Refresh).HandleExceptions();
        CreateNewExportCommand = commandFactory.Create(CreateNewExport).HandleExceptions();
        SaveAllCommand = commandFactory.Create(SaveAll, CanSaveAll).HandleExceptions();
        SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
        ResetCommand = commandFactory.Create(Reset, CanReset).HandleExceptions();
        DeleteCommand = commandFactory.Create(Delete, CanDelete).HandleExceptions();
        TanssCheckConnectionCommand = commandFactory.Create(TanssCheckConnection, CanTanssCheckConnection).HandleExceptions();
        ExecuteNowCommand = commandFactory.Create(ExecuteNow, CanExecuteNow).HandleExceptions();
        // SingleActive lets only one export be active at a time, and every single-export command
        // below reads Exports.ActiveItem.
        Exports = Groups.Add<ExportViewModel>(nameof(Exports), GroupActivation.SingleActive);
    }

    public ScreenGroup<ExportViewModel> Exports { get; }

    #region Refresh command

    public Command RefreshCommand { get; }

    private async Task Refresh()
    {
        var exports = await _exportApiService.GetExports();
        // Existing items are replaced by a fresh list sorted by Id, so an export with Id 2 always
        // precedes Id 5. When ReplaceItems returns false, the method returns at once and nothing
        // is activated.
        if (!await Exports.ReplaceItems(exports.OrderBy(f => f.Id).Select(_viewModelFactory.CreateExportViewModel)))
        {
            return;
        }

        // Activating the first item gives the single-export commands a target right after loading;
        // on an empty list none is active and they stay disabled.
        var selectedViewModel = Exports.Items.FirstOrDefault();
        if (selectedViewModel is not null)
        {
            await Exports.ActivateItem(selectedViewModel);
        }
    }

    #endregion

    #region CreateNewExport command

    public Command CreateNewExportCommand { get; }

    private async Task CreateNewExport()
    {
        var viewModel = _viewModelFactory.CreateCreateExportViewModel();
        var result = await _dialogService.ShowDialog(viewModel);
        // A null dialog result, a false one, or a dialog that produced no export all leave the
        // list unchanged.
        if (!result.HasValue || !result.Value || viewModel.CreatedExport is null)
        {
            return;
        }

        var export = _viewModelFactory.CreateExportViewModel(viewModel.CreatedExport);
        await Exports.AddItemAndActivate(export);
    }

    #endregion

    #region SaveAll command

    public Command SaveAllCommand { get; }

    private bool CanSaveAll()
    {
        return Exports.Items.Any(f => f.HasChanges);
    }

    private async Task SaveAll()
    {
        // Exports are saved one after another, each awaited before the next starts, and only those
        // whose HasChanges flag is set.
        foreach (var viewModel in Exports.Items.Where(f => f.HasChanges))
        {
            await viewModel.SaveChanges();
        }
    }

    #endregion

    #region Save command

    public Command SaveCommand { get; }

    private bool CanSave()
    {
        // Comparing with true turns a missing active item, whose null-conditional result is null,
        // into false.
        return Exports.ActiveItem?.HasChanges == true;
    }

    private async Task Save()
    {
        var viewModel = Exports.ActiveItem;
        if (viewModel is null)
        {
            return;
        }

        await viewModel.SaveChanges();
    }

    #endregion

    #region Reset command

    public Command ResetCommand { get; }

    private bool CanReset()
    {
        return Exports.ActiveItem?.HasChanges == true;
    }

    private void Reset()
    {
        var viewModel = Exports.ActiveItem;
        if (viewModel is null)
        {
            return;
        }

        viewModel.ThrowAwayChanges();
    }

    #endregion

    #region Delete command

    public Command DeleteCommand { get; }

    private bool CanDelete()
    {
        return Exports.ActiveItem is not null;
    }

    private async Task Delete()
    {
        var viewModel = Exports.ActiveItem;
        if (viewModel is null)
        {
            return;
        }

        await viewModel.DeleteAsync();
    }

    #endregion

    #region TanssCheckConnection command

    public Command TanssCheckConnectionCommand { get; }

    private bool CanTanssCheckConnection()
    {
        // Enabled only for a Tanss export with both a URL and a token filled in. LoadFromModel
        // empties ApiToken after every load, so the token has to be typed in again before a test
        // is possible.
        return Exports.ActiveItem?.Model is Client.Internal.Generated.Models.ExportTanss &&
               !string.IsNullOrWhiteSpace(Exports.ActiveItem.TanssUrl) &&
               !string.IsNullOrWhiteSpace(Exports.ActiveItem.ApiToken);
    }

    private async Task TanssCheckConnection()
    {
        var viewModel = Exports.ActiveItem;
        if (viewModel is null)
        {
            return;
        }

        await viewModel.TestTanssConnection();
    }

    #endregion

    #region ExecuteNow command

    public Command ExecuteNowCommand { get; }

    private bool CanExecuteNow()
    {
        return Exports.ActiveItem is not null;
    }

    private async Task ExecuteNow()
    {
        var export = Exports.ActiveItem;
        if (export is null)
        {
            return;
        }

        // A run uses the stored export, so pending edits are offered for saving first.
        if (export.HasChanges)
        {
            var question = await _dialogService.ShowMessageBox(
                Texts.ExportManagementViewModel_ExecuteNow_UnsavedChanges_Title,
                Texts.ExportManagementViewModel_ExecuteNow_UnsavedChanges_Message.Format(export.Name),
                MessageBoxImage.Information,
                Texts.ExportManagementViewModel_ExecuteNow_UnsavedChanges_SaveButton,
                Texts.ExportManagementViewModel_ExecuteNow_UnsavedChanges_CancelButton);
            // 1 is the second button passed, the cancel text, so cancelling skips both the save
            // and the run.
            if (question == 1)
            {
                return;
            }

            await export.SaveChanges();
        }

        await export.ExecuteNow();
    }

    #endregion

    protected override async Task OnInitializeAsync()
    {
        await base.OnInitializeAsync();

        // The refresh is started but not awaited, so initialization completes while the exports
        // are still loading.
        RefreshCommand.ExecuteAsync();
    }
}

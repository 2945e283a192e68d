/*
 * Manages the additional apps shown in one screen group, in which a single item is active at a
 * time. Refresh loads the apps from the API service, wraps each in a view model from the factory
 * and replaces the group's items. Create adds a new app made in a dialog. Save, reset, delete and
 * file selection act on the active item by delegating to its own methods, while SaveAll goes
 * through every item with unsaved changes.
 */
using System.Linq;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Helpers;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

public class AdditionalAppManagementViewModel : Screen
{
    private readonly IAdditionalAppApiService _additionalAppApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;

    public AdditionalAppManagementViewModel(
        CommandFactory commandFactory,
        IAdditionalAppApiService additionalAppApiService,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        IToolsService toolsService)
    {
        _additionalAppApiService = additionalAppApiService;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _toolsService = toolsService;

        DisplayName = Texts.AdditionalAppManagementView_Title;

        // All commands except ShowArgsHelpCommand are wrapped with HandleExceptions, and the ones
        // with a predicate are enabled from the state of the items.
        RefreshCommand = commandFactory.Create(Refresh).HandleExceptions();
        CreateNewAdditionalAppCommand = commandFactory.Create(CreateNewAdditionalApp).HandleExceptions();
        SaveAllCommand = commandFactory.Create(SaveAll, CanSaveAll).HandleExceptions();
        SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
        ResetCommand = commandFactory.Create(Reset, CanReset).HandleExceptions();
        DeleteCommand = commandFactory.Create(Delete, CanDelete).HandleExceptions();
        SelectFileCommand = commandFactory.Create(SelectFile, CanSelectFile).HandleExceptions();
        ShowArgsHelpCommand = commandFactory.Create(ShowArgsHelp);

        // SingleActive gives the group one ActiveItem, which the view's list displays and which
        // Save, Reset, Delete and SelectFile act on.
        AdditionalApps = Groups.Add<AdditionalAppViewModel>(
            nameof(AdditionalApps),
            GroupActivation.SingleActive);
    }

    public ScreenGroup<AdditionalAppViewModel> AdditionalApps { get; }

    public Command RefreshCommand { get; }

    private async Task Refresh()
    {
        var additionalApps = await _additionalAppApiService.GetAdditionalApps();
        // Items are sorted by Id so the list keeps the same order across loads. ReplaceItems
        // reports whether anything changed: when it reports no change the current active item is
        // left alone, and otherwise the first item is activated, or none if the list is empty.
        var modified = await AdditionalApps.ReplaceItems(additionalApps
            .OrderBy(f => f.Id)
            .Select(_viewModelFactory.CreateAdditionalAppViewModel));
        if (!modified)
            return;

        var first = AdditionalApps.Items.FirstOrDefault();
        if (first is not null)
            await AdditionalApps.ActivateItem(first);
    }

    public Command CreateNewAdditionalAppCommand { get; }

    private async Task CreateNewAdditionalApp()
    {
        var vm = _viewModelFactory.CreateCreateAdditionalAppViewModel();
        var result = await _dialogService.ShowDialog(vm);
        // Only a confirmed dialog that produced an app adds anything; the new item is wrapped like
        // the loaded ones and made active at once.
        if (result != true || vm.CreatedAdditionalApp is null)
            return;

        var newViewModel = _viewModelFactory.CreateAdditionalAppViewModel(vm.CreatedAdditionalApp);
        await AdditionalApps.AddItemAndActivate(newViewModel);
    }

    public Command SaveAllCommand { get; }

    private bool CanSaveAll()
    {
        // Enabled while any item has unsaved changes, not only the active one.
        return AdditionalApps.Items.Any(f => f.HasChanges);
    }

    private async Task SaveAll()
    {
        // Items are saved one after another, so if one SaveChanges throws, the remaining items are
        // not saved.
        foreach (var unsaved in AdditionalApps.Items.Where(f => f.HasChanges))
        {
            await unsaved.SaveChanges();
        }
    }

    public Command SaveCommand { get; }

    private bool CanSave()
    {
        // Save and Reset share this rule: the active item must have changes, and no active item
        // counts as nothing to save.
        return AdditionalApps.ActiveItem?.HasChanges ?? false;
    }

    private async Task Save()
    {
        var vm = AdditionalApps.ActiveItem;
        // Each handler repeats this check because ActiveItem is read again here, separately from
        // the predicate.
        if (vm is null)
            return;

        await vm.SaveChanges();
    }

    public Command ResetCommand { get; }

    private bool CanReset()
    {
        return AdditionalApps.ActiveItem?.HasChanges ?? false;
    }

    private async Task Reset()
    {
        var vm = AdditionalApps.ActiveItem;
        if (vm is null)
            return;

        await vm.ThrowAwayChanges();
    }

    public Command DeleteCommand { get; }

    private bool CanDelete()
    {
        return AdditionalApps.ActiveItem is not null;
    }

    private async Task Delete()
    {
        var vm = AdditionalApps.ActiveItem;
        if (vm is null)
            return;

        await vm.DeleteAsync();
    }

    public Command SelectFileCommand { get; set; }

    private bool CanSelectFile()
    {
        return AdditionalApps.ActiveItem is not null;
    }

    private async Task SelectFile()
    {
        var vm = AdditionalApps.ActiveItem;
        if (vm is null)
            return;

        await vm.SelectFile();
    }

    public Command ShowArgsHelpCommand { get; }

    private async Task ShowArgsHelp()
    {
        await _toolsService.OpenUrl(SyviDorUrls.HelpAdditionalAppsCliArguments);
    }

    /// <summary>
    /// Starts loading the app list through RefreshCommand when the screen initializes.
    /// </summary>
    protected override async Task OnInitializeAsync()
    {
        await Task.CompletedTask;
        RefreshCommand.ExecuteAsync();
    }
}

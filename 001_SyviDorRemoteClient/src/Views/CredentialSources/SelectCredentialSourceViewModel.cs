/*
 * Lets the user pick one stored credential from the available sources. Each source becomes a
 * CredentialsViewModel in a group; initialization runs Refresh, which reloads the sources,
 * activates one and closes the screen if there are none. SelectedCredential reads the active
 * source's selected tree item, and closing saves the active source's id so the next Refresh can
 * reselect it. Refresh, login and OK run through commands wrapped with HandleExceptions.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;
using System.Linq;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class SelectCredentialSourceViewModel : Screen
{
    private readonly ICredentialSourceApiService credentialSourceApiService;
    private readonly IViewModelFactory viewModelFactory;
    private readonly IDialogService dialogService;
    private readonly IUserExperienceService userExperienceService;
    private readonly SelectCredentialSourceViewModel.Args args;

    public SelectCredentialSourceViewModel(
        ICredentialSourceApiService credentialSourceApiService,
        CommandFactory commandFactory,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        IUserExperienceService userExperienceService,
        SelectCredentialSourceViewModel.Args args)
    {
        this.credentialSourceApiService = credentialSourceApiService;
        this.viewModelFactory = viewModelFactory;
        this.dialogService = dialogService;
        this.userExperienceService = userExperienceService;
        this.args = args;
        DisplayName = Texts.SelectCredentialSourceView_Title;
        // Every other member reaches the current source only through CredentialSources.ActiveItem.
        CredentialSources = Groups.Add<CredentialsViewModel>("CredentialSources", GroupActivation.SingleActive);
        RefreshCommand = commandFactory.Create(Refresh).HandleExceptions();
        // Login is offered only while the active source is a password server.
        PleasantPasswordServerLoginCommand = commandFactory.Create(PleasantPasswordServerLogin, CanPleasantPasswordServerLogin).HandleExceptions();
        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
    }

    /// <summary>
    /// Non-null only when the active source has an id and its selected tree item has an external
    /// credential id, with the item's Name. Example: source id "s1" with selected
    /// item external id "c7" named "db admin" gives ("s1", "c7", "db admin").
    /// </summary>
    public (string SourceId, string ExternalId, string Name)? SelectedCredential
    {
        get
        {
            if (CredentialSources.ActiveItem is { Model.Id: not null, SelectedTreeItem.CredentialExternalId: not null } activeItem)
            {
                return (activeItem.Model.Id!, activeItem.SelectedTreeItem.CredentialExternalId, activeItem.SelectedTreeItem.Name);
            }
            return null;
        }
    }

    public ScreenGroup<CredentialsViewModel> CredentialSources { get; }

    public Command RefreshCommand { get; }

    private async Task Refresh()
    {
        var sources = await credentialSourceApiService.GetCredentialSources();
        // ReplaceItems swaps in a fresh view model per source returned by the API, so any earlier
        // active item is gone and has to be chosen again below.
        await CredentialSources!.ReplaceItems(sources.Select(viewModelFactory.CreateCredentialsViewModel));

        // invoke logic for initial selection
        var selectedCredentialSource =
            args.SelectedCredentialSourceId != null
                ? CredentialSources.Items.FirstOrDefault(f => f.Model.Id == args.SelectedCredentialSourceId)
                : null;
        // Order of preference: the id passed in Args, then the id saved on the last close, then
        // the first source. An id that matches no source falls through; for example a missing Args
        // id "x" with a saved id "s2" that exists activates s2.
        if (selectedCredentialSource is not null)
        {
            await CredentialSources.ActivateItem(selectedCredentialSource);
        }
        else if (userExperienceService.Options.LastSelectedCredentialSourceId is {} lastSelectedCredentialSourceId
                 && CredentialSources.Items.FirstOrDefault(f => f.Model.Id == lastSelectedCredentialSourceId) is {} lastSelectedCredentialSource)
        {
            await CredentialSources.ActivateItem(lastSelectedCredentialSource);
        }
        else if (CredentialSources.Items.FirstOrDefault() is {} firstItem)
        {
            await CredentialSources.ActivateItem(firstItem);
        }
        
        // if no credential sources are available, open a message dialog prompting the user to create one
        if (CredentialSources.Items.Count == 0)
        {
            // Reached only when the API returned no sources; after the message the screen closes
            // itself with true, as Ok does, and SelectedCredential stays null.
            await dialogService.ShowMessageBox(Texts.SelectCredentialSourceView_NoSources_Title, Texts.SelectCredentialSourceView_NoSources_Message, System.Windows.MessageBoxImage.Information);
            await TryCloseMe(true);
        }
    }

    public Command PleasantPasswordServerLoginCommand { get; }

    private bool CanPleasantPasswordServerLogin()
    {
        // Re-evaluated whenever the command is queried; with no active source it is false.
        return CredentialSources.ActiveItem?.Model is CredentialSourcePleasantPasswordServer;
    }

    private async Task PleasantPasswordServerLogin()
    {
        var credentialSource = CredentialSources.ActiveItem;
        if (credentialSource is null)
        {
            return;
        }
        // The active source is captured before the await, so the same source is refreshed even if
        // another is activated during login.
        var loginSuccessful = await credentialSourceApiService.PleasantPasswordServerLogin(credentialSource.Model.Id!);
        if (loginSuccessful)
        {
            // A successful login runs that source's own RefreshCommand through its queue; a failed
            // one changes nothing.
            await credentialSource.RefreshCommand.QueueExecuteAsync();
        }
    }

    public Command OkCommand { get; }

    private bool CanOk() => SelectedCredential is not null;

    private async Task Ok()
    {
        // The choice is left in SelectedCredential, which may still be null if no credential item
        // is selected.
        await TryCloseMe(true);
    }

    #region Lifecycle

    protected override async Task OnInitializeAsync()
    {
        await Task.CompletedTask;
        // Not awaited, so initialization completes while the sources load; the awaited completed
        // task above only keeps the method asynchronous.
        RefreshCommand.ExecuteAsync();
    }

    protected override async Task OnCloseAsync()
    {
        // Stores the active source's id, or null when none is active, for the next Refresh to
        // reselect.
        await userExperienceService.SetLastSelectedCredentialSourceId(CredentialSources.ActiveItem?.Model.Id);
    }

    #endregion

    /// <summary>
    /// Optional id of a source to preselect; null or an id matching no source falls back to the
    /// saved or first source.
    /// </summary>
    public record Args(string? SelectedCredentialSourceId);
}

using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Views.Shell;

public class AboutViewModel : Screen
{
    private readonly IOptions<ApplicationOptions> _applicationOptions;
    private readonly CommandFactory _commandFactory;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;

    public AboutViewModel
    (
        IOptions<ApplicationOptions> applicationOptions,
        CommandFactory commandFactory,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService
    )
    {
        DisplayName = Texts.AboutView_Title;

        // The values are read once here, so the open dialog shows a snapshot; IOptions<T>.Value
        // itself is fixed for the lifetime of the application.
        ApplicationName = applicationOptions.Value.ApplicationName;
        ApplicationVersion = applicationOptions.Value.ApplicationVersion;
        IsBeta = applicationOptions.Value.IsBeta;
        CommitId = applicationOptions.Value.CommitId;
        Copyright = applicationOptions.Value.Copyright;

        _applicationOptions = applicationOptions;
        _commandFactory = commandFactory;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;

        // The command is created after the fields are set, because running it needs the view model
        // factory and the dialog service.
        ShowOpenSourceSoftwareCommand = commandFactory.Create(ShowOpenSourceSoftware).HandleExceptions();
    }

    public string ApplicationName
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string ApplicationVersion
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool IsBeta
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public string CommitId
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string Copyright
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command ShowOpenSourceSoftwareCommand { get; }

    private async Task ShowOpenSourceSoftware()
    {
        // A new view model is created on every click, so each opening starts fresh; the command
        // completes only when the awaited dialog call returns.
        OpenSourceSoftwareViewModel openSourceSoftwareViewModel = _viewModelFactory.CreateOpenSourceSoftwareViewModel();
        await _dialogService.ShowDialog(openSourceSoftwareViewModel);
    }
}

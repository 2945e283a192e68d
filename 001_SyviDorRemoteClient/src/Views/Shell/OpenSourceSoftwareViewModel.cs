/*
 * Shows the application name from options and the list of open-source software the client uses.
 * The name is fixed at construction from ApplicationOptions. The list is fetched from
 * IOpenSourceSoftwareService when the screen initializes and replaces the whole collection, so the
 * bound list is empty until then.
 */
using System.Text.Json;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.OpenSourceSoftware;

namespace SyviDor.Remote.Client.Views.Shell;

public class OpenSourceSoftwareViewModel : Screen
{
    private readonly IOptions<ApplicationOptions> _applicationOptions;
    private readonly IOpenSourceSoftwareService _openSourceSoftwareService;

    public OpenSourceSoftwareViewModel(IOptions<ApplicationOptions> applicationOptions, IOpenSourceSoftwareService openSourceSoftwareService)
    {
        _applicationOptions = applicationOptions;
        _openSourceSoftwareService = openSourceSoftwareService;
        DisplayName = Texts.OpenSourceSoftwareView_Title;

        ApplicationName = _applicationOptions.Value.ApplicationName;
    }

    public string ApplicationName
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public SyviDorObservableCollection<Software> Software { get; } = new();

    protected override async Task OnInitializeAsync()
    {
        Software.ReplaceAllWith(await _openSourceSoftwareService.GetSoftware());
    }
}

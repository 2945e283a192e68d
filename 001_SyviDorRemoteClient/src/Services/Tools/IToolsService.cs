using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Views.Vaults;

namespace SyviDor.Remote.Client.Services.Tools;

public interface IToolsService
{
    Task Ping(string host);
    Task ShowReleaseNotes();
    Task ShowRoadmap();
    Task ShowHelp();
    Task MakeFeatureRequest();
    Task ReportBug();
    Task OpenUrl(string url);
    Task OpenDirectory(string directory);
    Task OpenExplorerWithFile(string filePath);
    Task StartVaultItemConnection(ScreenGroup<PanelViewModel>? panel, string itemId);
    Task StartAdHocConnection(ScreenGroup<PanelViewModel>? panel);
    Task StartRdpExternally(string itemId);
}

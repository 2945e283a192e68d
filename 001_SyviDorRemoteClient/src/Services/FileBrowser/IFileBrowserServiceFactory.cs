using SyviDor.Remote.Client.Internal.Generated.Models;
using Rebex.Net;

namespace SyviDor.Remote.Client.Services.FileBrowser;

public interface IFileBrowserServiceFactory
{
    IFileBrowserService CreateService(FileBrowserType? browserType);
    Task<IFileBrowserService> CreateAndConnectServiceAsync(VaultItemFileBrowser browser, VaultItemFileBrowserCredentials? credentials);
    Task<IFileBrowserService> CreateAndConnectServiceAdHocAsync(string? host, int? port, FileBrowserType? fileBrowserType, FtpSecurityProtocol? ftpSecurityProtocol, VaultItemFileBrowserCredentials? credentials);
    Task<IFileBrowserService> CreateAndConnectServiceWithSshAsync(FileBrowserType? browserType, Ssh ssh);
}

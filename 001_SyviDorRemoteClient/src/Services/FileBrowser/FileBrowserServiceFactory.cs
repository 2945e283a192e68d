/*
 * Builds file browser services for a given protocol and, in the connecting variants, opens their
 * connection before handing them out. CreateService picks the FTP-family or SFTP implementation
 * and lets the dependency injection container supply the other constructor arguments. The three
 * connect methods share one pattern. They create the service and connect it, using a stored vault
 * entry, loose arguments or an SSH session that is already open. If any step fails, they dispose
 * the service before rethrowing, so a caller only ever receives a service whose connect call
 * completed.
 */
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using Rebex.Net;

namespace SyviDor.Remote.Client.Services.FileBrowser;

/// <summary>
/// Factory implementation for creating <see cref="IFileBrowserService"/> instances.
/// Uses dependency injection to resolve services of different file browser types.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="FileBrowserServiceFactory"/> provides a centralized way to create and connect
/// file browser services without exposing the underlying service implementations to consumers.
/// </para>
/// <para>
/// <b>Note:</b> The connecting factory methods validate input parameters and ensure that
/// services are properly disposed of if connection attempts fail.
/// </para>
/// </remarks>
public class FileBrowserServiceFactory : IFileBrowserServiceFactory
{
    /// <summary>
    /// Container passed to ActivatorUtilities so the created services receive their logger and any
    /// other registered dependencies.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="FileBrowserServiceFactory"/> class.
    /// </summary>
    /// <param name="serviceProvider">The service provider used to resolve services.</param>
    public FileBrowserServiceFactory(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Creates a new instance of <see cref="IFileBrowserService"/> for the specified file browser type.
    /// </summary>
    /// <param name="browserType">The type of file browser service to create (FTP, FTPS or SFTP). Can be <c>null</c>.</param>
    /// <returns>A new <see cref="IFileBrowserService"/> instance configured for the specified browser type.</returns>
    /// <exception cref="ArgumentException">
    /// Thrown when <paramref name="browserType"/> is null or an unsupported file browser type is specified.
    /// </exception>
    public IFileBrowserService CreateService(FileBrowserType? browserType)
    {
        // Ftp and Ftps share FtpService, which gets the type as an explicit constructor argument
        // to tell plain connections from TLS ones; SftpService takes nothing beyond what the
        // container resolves. A null or any other type value reaches the default arm and throws
        // before any service exists.
        return browserType switch
        {
            FileBrowserType.Ftp or FileBrowserType.Ftps
                => ActivatorUtilities.CreateInstance<FtpService>(_serviceProvider, browserType),
            FileBrowserType.Sftp
                => ActivatorUtilities.CreateInstance<SftpService>(_serviceProvider),
            _ => throw new ArgumentException(
                Texts.FileBrowserService_Error_UnsupportedBrowserType.Format(browserType)),
        };
    }

    /// <summary>
    /// Creates and connects a file browser service using stored vault item file browser configuration.
    /// </summary>
    /// <param name="browser">The <see cref="VaultItemFileBrowser"/> configuration to connect with.</param>
    /// <param name="credentials">Optional <see cref="VaultItemFileBrowserCredentials"/> for authentication.</param>
    /// <returns>
    /// A task that represents the asynchronous operation. The task result contains a connected
    /// <see cref="IFileBrowserService"/> instance.
    /// </returns>
    /// <exception cref="ArgumentException">
    /// Thrown when the browser type is unsupported or required parameters are missing.
    /// </exception>
    /// <exception cref="ErrorMessageException">
    /// Thrown when connection or authentication fails.
    /// </exception>
    public async Task<IFileBrowserService> CreateAndConnectServiceAsync(VaultItemFileBrowser browser, VaultItemFileBrowserCredentials? credentials)
    {
        // Created outside the try, because if the type is rejected there is no instance to
        // dispose.
        var fileBrowserService = CreateService(browser.BrowserType);

        try
        {
            var host = browser.Host;
            // The host check sits inside the try so that the service already created is disposed
            // when the host is missing or blank.
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ArgumentException(Texts.FileBrowserService_Error_HostRequired);
            }

            // The stored security protocol is passed through unchanged; for an FTPS entry without
            // one, FtpService fails to connect and this method rethrows that failure.
            await fileBrowserService.ConnectAsync(
                host,
                browser.Port,
                credentials,
                browser.SecurityProtocol);

            return fileBrowserService;
        }
        catch
        {
            // Disposing before the bare rethrow releases the partly built connection, while the
            // caller still sees the original exception and its stack trace.
            fileBrowserService.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Creates and connects a file browser service for ad-hoc connections (not using saved vault items).
    /// </summary>
    /// <param name="host">The server hostname or IP address.</param>
    /// <param name="port">The port number to connect to. If <c>null</c>, uses the default port.</param>
    /// <param name="fileBrowserType">The type of file browser service to create. Can be <c>null</c>.</param>
    /// <param name="ftpSecurityProtocol">Optional FTP security protocol (Explicit or Implicit) for FTPS connections.</param>
    /// <param name="credentials">Optional <see cref="VaultItemFileBrowserCredentials"/> for authentication.</param>
    /// <returns>
    /// A task that represents the asynchronous operation. The task result contains a connected
    /// <see cref="IFileBrowserService"/> instance.
    /// </returns>
    /// <exception cref="ArgumentException">
    /// Thrown when <paramref name="host"/> is null or empty, or when the browser type is unsupported.
    /// </exception>
    /// <exception cref="ErrorMessageException">
    /// Thrown when connection or authentication fails.
    /// </exception>
    public async Task<IFileBrowserService> CreateAndConnectServiceAdHocAsync(string? host, int? port, FileBrowserType? fileBrowserType, FtpSecurityProtocol? ftpSecurityProtocol, VaultItemFileBrowserCredentials? credentials)
    {
        var fileBrowserService = CreateService(fileBrowserType);

        try
        {
            // Same validation and cleanup as the vault variant, but every connection value comes
            // from the arguments; with FtpService, a null or non-positive port leaves the port
            // choice to the FTP client.
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new ArgumentException(Texts.FileBrowserService_Error_HostRequired);
            }

            await fileBrowserService.ConnectAsync(
                host,
                port,
                credentials,
                ftpSecurityProtocol);

            return fileBrowserService;
        }
        catch
        {
            fileBrowserService.Dispose();
            throw;
        }
    }

    /// <summary>
    /// Creates and connects an SFTP service using an existing SSH connection.
    /// </summary>
    /// <param name="browserType">Must be <see cref="FileBrowserType.Sftp"/>.</param>
    /// <param name="ssh">An active SSH connection to use for the SFTP subsystem.</param>
    /// <returns>
    /// A task that represents the asynchronous operation. The task result contains a connected
    /// <see cref="IFileBrowserService"/> instance using SFTP over the existing SSH connection.
    /// </returns>
    /// <exception cref="ArgumentException">
    /// Thrown when <paramref name="browserType"/> is not <see cref="FileBrowserType.Sftp"/>.
    /// </exception>
    /// <remarks>
    /// This is useful when you already have an SSH connection established for other purposes
    /// (e.g., SSH terminal) and want to browse files without creating a separate SSH connection.
    /// The SSH instance must remain connected for the SFTP service to function.
    /// </remarks>
    public async Task<IFileBrowserService> CreateAndConnectServiceWithSshAsync(FileBrowserType? browserType, Ssh ssh)
    {
        // Checked before anything is created, so a null or non-SFTP type throws without allocating
        // a service.
        if (browserType != FileBrowserType.Sftp)
        {
            throw new ArgumentException(Texts.FileBrowserService_Error_SshOnlyForSftp);
        }

        // The cast holds because CreateService returns SftpService for the Sftp type, and
        // ConnectWithSshAsync is called on that concrete class.
        var fileBrowserService = (SftpService)CreateService(browserType);

        try
        {
            await fileBrowserService.ConnectWithSshAsync(ssh);
            return fileBrowserService;
        }
        catch
        {
            // Same dispose-then-rethrow cleanup as the other connect methods.
            fileBrowserService.Dispose();
            throw;
        }
    }
}

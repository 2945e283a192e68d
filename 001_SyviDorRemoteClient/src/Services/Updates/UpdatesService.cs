/*
 * Keeps the client's and the connected server's update state current and acts on it.
 * RefreshUpdates runs every ten minutes from a background loop, or on demand from CheckForUpdates.
 * It reads the server's version and channel through the API client, pulls the client and server
 * manifests over the shared HttpClient, stores the chosen updates in the public properties, and
 * then sends a refreshed message. DownloadUpdateAndStartInstaller and DownloadUpdate stream an
 * installer to disk and compare its SHA-256 hex digest with the manifest's, then either launch it
 * and shut the app down or show it in Explorer. A second loop polls the executable's write time
 * every twenty seconds and warns when it changes.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Shared.Extensions;
using System.IO;
using Texts = SyviDor.Remote.Client.Resources.Localization.Texts;

namespace SyviDor.Remote.Client.Services.Updates;

public class UpdatesService : IUpdatesService, IDisposable
{
    /// <summary>
    /// Both manifests share one JSON layout, read by GetEasyConnectUpdates. The client manifest
    /// also feeds the latest-stable check.
    /// </summary>
    private const string EasyConnectClientUpdateManifestUrl =
        "https://updates.example/downloads/updates/easy-connect/manifest.json";
    private const string EasyConnectServerUpdateManifestUrl =
        "https://updates.example/downloads/updates/easy-connect-server/manifest.json";

    private readonly IApiClient _apiClient;
    private readonly IOptions<ApplicationOptions> _applicationOptions;
    private readonly ILogger<UpdatesService> _logger;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;
    private readonly IMessenger _messenger;
    private readonly App _app;

    /// <summary>
    /// One HttpClient serves every manifest and installer request and lives until Dispose.
    /// </summary>
    private readonly HttpClient _httpClient;
    /// <summary>
    /// A PeriodicTimer allows only one pending WaitForNextTickAsync at a time, so each of these
    /// timers must drive just one loop. Disposing a timer makes its wait return false, which ends
    /// that loop.
    /// </summary>
    private readonly PeriodicTimer _updateTimer;
    private readonly PeriodicTimer _forcedInstallationTimer;

    public UpdatesService(IApiClient apiClient,
        IOptions<ApplicationOptions> applicationOptions,
        ILogger<UpdatesService> logger,
        IViewModelFactory viewModelFactory,
        IDialogService dialogService,
        IToolsService toolsService,
        IMessenger messenger,
        App app)
    {
        _apiClient = apiClient;
        _applicationOptions = applicationOptions;
        _logger = logger;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _toolsService = toolsService;
        _messenger = messenger;
        _app = app;

        _httpClient = new HttpClient();
        _updateTimer = new PeriodicTimer(TimeSpan.FromMinutes(10));
        _forcedInstallationTimer = new PeriodicTimer(TimeSpan.FromSeconds(20));
    }

    /// <summary>
    /// These properties hold the result of the last refresh and stay null or false until one runs.
    /// A refresh that throws partway keeps the earlier values for everything not yet assigned.
    /// </summary>
    public Version? ClientVersion { get; private set; }
    public UpdateInfo? ClientUpdateInfo { get; private set; }
    public UpdateChannel? ClientReleaseChannel { get; private set; }
    public Version? ServerVersion { get; private set; }
    public UpdateInfo? ServerUpdateInfo { get; private set; }
    public UpdateChannel? ServerReleaseChannel { get; private set; }
    public Version? LatestStableVersion { get; private set; }
    public bool IsStableVersionNewer { get; private set; }

    public async Task StartCheckForUpdatesLoop()
    {
        await Task.CompletedTask; // This will prevent warning CS1998 that the method somehow is synchronous

        // The loop is not awaited, so this method returns at once. The first refresh happens only
        // after the first ten-minute tick, and RefreshUpdates catches its own errors, so nothing
        // escapes the discarded task.
        _ = CheckForUpdatesLoop();

        async Task CheckForUpdatesLoop()
        {
            while (await _updateTimer.WaitForNextTickAsync())
            {
                await RefreshUpdates();
            }
        }
    }

    /// <summary>
    /// Touches one type from each listed DevExpress assembly so that the assembly is loaded now,
    /// before the background-install warning needs it for its message box. A failure is logged per
    /// assembly and does not stop the rest.
    /// </summary>
    private void PreloadRequiredAssemblies()
    {
        var loadedAssemblies = new List<string>();
        var failedAssemblies = new List<string>();
        var assembliesToPreload = new (string Name, Func<Type> TypeGetter)[]
        {
            ("DevExpress.Data", static () => typeof(DevExpress.Data.Filtering.CriteriaOperator)),
            ("DevExpress.Utils", static () => typeof(DevExpress.Utils.Extensions.EnumerableExtensions)),
            ("DevExpress.Xpf.Core", static () => typeof(DevExpress.Xpf.Core.ThemedMessageBoxWindow)),
            ("DevExpress.Mvvm", static () => typeof(DevExpress.Mvvm.UICommand)),
            ("DevExpress.Mvvm.UI.Interactivity", static () => typeof(DevExpress.Mvvm.UI.Interactivity.Behavior)),
            ("DevExpress.Xpf.Bars", static () => typeof(DevExpress.Xpf.Bars.Bar)),
            ("DevExpress.Xpf.Docking", static () => typeof(DevExpress.Xpf.Docking.DockLayoutManager)),
            ("DevExpress.Xpf.Grid", static () => typeof(DevExpress.Xpf.Grid.GridControl))
        };

        foreach (var (assemblyName, typeGetter) in assembliesToPreload)
        {
            try
            {
                // Get type from assembly to force loading of the assembly
                var type = typeGetter();
                // Evaluating the typeof inside typeGetter is what loads the assembly; reading its
                // name and version here only feeds the log line.
                var assembly = type.Assembly;
                var name = type.FullName;

                loadedAssemblies.Add($"{assemblyName} ({assembly.GetName().Version})");
                _logger.LogTrace("Successfully preloaded assembly: {AssemblyName}", assemblyName);
            }
            catch (Exception ex)
            {
                failedAssemblies.Add(assemblyName);
                _logger.LogWarning(ex, "Failed to preload assembly: {AssemblyName}", assemblyName);
            }
        }

        if (loadedAssemblies.Count > 0)
        {
            _logger.LogInformation(
                "Successfully preloaded {Count} assemblies for ShowMessageBox: {Assemblies}",
                loadedAssemblies.Count,
                string.Join(", ", loadedAssemblies));
        }

        if (failedAssemblies.Count > 0)
        {
            _logger.LogWarning(
                "Failed to preload {Count} assemblies: {FailedAssemblies}. Message box display might fail if these assemblies are needed.",
                failedAssemblies.Count,
                string.Join(", ", failedAssemblies));
        }
    }

    /// <summary>
    /// Captures the executable's write time once. If that read succeeds, it preloads the
    /// message-box assemblies and starts the polling loop; if it fails, no loop is started.
    /// </summary>
    public async Task StartCheckForBackgroundInstallationLoop()
    {
        // Try to read file. If any error occurs, just stop the loop.
        var lastWriteTime = TryGetCurrentFilesLastWriteTime();
        if (lastWriteTime == null)
            return;

        PreloadRequiredAssemblies();

        await Task.CompletedTask; // This will prevent warning CS1998 that the method somehow is synchronous

        _ = CheckForBackgroundInstallationLoop();

        async Task CheckForBackgroundInstallationLoop()
        {
            while (await _forcedInstallationTimer.WaitForNextTickAsync())
            {
                var currentLastWriteTime = TryGetCurrentFilesLastWriteTime();
                // A later read that fails returns null, which also differs from the stored time
                // and triggers the warning. Storing the new value before showing the box means
                // each change warns once, not on every tick.
                if (currentLastWriteTime != lastWriteTime)
                {
                    lastWriteTime = currentLastWriteTime;
                    try
                    {
                        await _dialogService.ShowMessageBox(Texts.UpdatesService_BackgroundNewVersion_Title,
                            StringExtensions.Format(Texts.UpdatesService_BackgroundNewVersion_Message,
                                _applicationOptions.Value.ApplicationName), MessageBoxImage.Warning);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Failed to show background installation message box. This may happen if assemblies were not properly preloaded or were removed during update.");
                    }
                }
            }
        }

        DateTime? TryGetCurrentFilesLastWriteTime()
        {
            try
            {
                // Environment.ProcessPath is the running executable, so its UTC write time changes
                // when an installer overwrites it.
                return File.GetLastWriteTimeUtc(Environment.ProcessPath!);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An error occurred while getting the last write time of the current process.");
                return null;
            }
        }
    }

    /// <summary>
    /// Unlike the timed loop, this refreshes immediately. It then always shows the dialog with
    /// whatever the properties hold, even if the refresh failed.
    /// </summary>
    public async Task CheckForUpdates()
    {
        await RefreshUpdates();

        var updateAvailableViewModel =
            _viewModelFactory.CreateUpdateAvailableViewModel(ServerVersion, ServerUpdateInfo, ServerReleaseChannel,
                ClientVersion, ClientUpdateInfo, ClientReleaseChannel, LatestStableVersion, IsStableVersionNewer);
        await _dialogService.ShowDialog(updateAvailableViewModel);
    }

    public async Task DownloadUpdateAndStartInstaller(UpdateInfo updateInfo)
    {
        // The file goes to a new temp path named by IdGenerator plus the extension of the URL's
        // last segment.
        var downloadResult = await DownloadFileAndCalculateHash(updateInfo.DownloadUrl);
        var filePath = downloadResult.File;
        var fileHash = downloadResult.Hash;
        // Convert.ToHexString yields uppercase hex and this comparison is ordinal and
        // case-sensitive, so a manifest hash must be uppercase to match. On a mismatch nothing is
        // extracted or started.
        if (fileHash != updateInfo.Hash)
        {
            _logger.LogError(
                "Downloaded file from {URL} but it's hash {ComputedHash} does not match the expected hash of {ExpectedHash}",
                updateInfo.DownloadUrl, fileHash, updateInfo.Hash);
            await _dialogService.ShowMessageBox(Texts.UpdatesService_Error, Texts.UpdatesService_ChecksumError,
                MessageBoxImage.Error);
            return;
        }

        // A .zip is unpacked and replaced by the first .msi found in it; any other file is started
        // as downloaded.
        filePath = await ExtractZipFileIfNeeded(filePath);

        // UseShellExecute lets Windows pick the handler for the file type, which is what runs an
        // .msi. The app then shuts down so the installer can replace its files.
        Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
        await _app.SafeShutdown();
    }

    /// <summary>
    /// Saves to the path the caller chose, then shows the file in Explorer instead of running it. A
    /// file with the wrong hash is deleted.
    /// </summary>
    public async Task DownloadUpdate(UpdateInfo updateInfo, string destinationFilePath)
    {
        var downloadResult = await DownloadFileAndCalculateHash(updateInfo.DownloadUrl, destinationFilePath);
        var filePath = downloadResult.File;
        var fileHash = downloadResult.Hash;
        if (fileHash != updateInfo.Hash)
        {
            _logger.LogError(
                "Downloaded file from {URL} but it's hash {ComputedHash} does not match the expected hash of {ExpectedHash}",
                updateInfo.DownloadUrl, fileHash, updateInfo.Hash);
            await _dialogService.ShowMessageBox(Texts.UpdatesService_Error, Texts.UpdatesService_ChecksumError,
                MessageBoxImage.Error);
            File.Delete(destinationFilePath);
            return;
        }

        await _toolsService.OpenExplorerWithFile(filePath);
    }

    /// <summary>
    /// Server info comes first because the client choice is bound to the server's version. The
    /// stable flag is computed last from all the values set above. Only a pass that completes sends
    /// UpdatesServiceRefreshedMessage.
    /// </summary>
    private async Task RefreshUpdates()
    {
        try
        {
            var serverInfo = await GetServerInfo();
            // Version.Parse throws on a malformed ApplicationVersion. That lands in the general
            // catch below, and nothing further is updated.
            ClientVersion = Version.Parse(_applicationOptions.Value.ApplicationVersion);
            ClientReleaseChannel =
                _applicationOptions.Value.IsBeta ? UpdateChannel.Beta : UpdateChannel.Stable;
            ServerVersion = serverInfo.Version;
            ServerReleaseChannel = serverInfo.ReleaseChannel;

            _logger.LogInformation(
                "Checking for updates. Server version: {ServerVersion} (Channel: {ServerChannel}), Client version: {ClientVersion} (Channel: {ClientChannel})",
                ServerVersion, ServerReleaseChannel, ClientVersion, ClientReleaseChannel);

            // ClientReleaseChannel was just assigned, so reading .Value cannot fail here.
            ClientUpdateInfo = await CheckForClientUpdates(ServerVersion, ClientVersion, ClientReleaseChannel.Value);
            ServerUpdateInfo = await CheckForServerUpdates(ServerVersion, ServerReleaseChannel);
            LatestStableVersion = await CheckForLatestStableVersion();
            IsStableVersionNewer = CalculateIsStableVersionNewer();

            _messenger.Send(new UpdatesServiceRefreshedMessage());
        }
        catch (NotConnectedException)
        {
            // Ignore, happens when server is not connected
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while checking for updates.");
        }
    }

    /// <summary>
    /// Every failure, including a missing version string turned into ApiClientException, becomes
    /// (null, null). The callers then treat the server as unknown instead of aborting the refresh.
    /// </summary>
    private async Task<(Version? Version, UpdateChannel? ReleaseChannel)> GetServerInfo()
    {
        try
        {
            var aboutInfo = await _apiClient.GetAboutInfo();
            var version = Version.Parse(aboutInfo.Version ?? throw new ApiClientException());
            // A null IsBeta counts as stable.
            var releaseChannel = aboutInfo.IsBeta == true ? UpdateChannel.Beta : UpdateChannel.Stable;
            return (version, releaseChannel);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while getting server info.");
            return (null, null);
        }
    }

    /// <summary>
    /// Picks the newest client release that shares the server's major and minor numbers, is newer
    /// than the client, and is not newer than the server. Example: server 2.3.5, client 2.3.1,
    /// manifest 2.3.4, 2.3.6 and 2.4.0. The first filter keeps 2.3.4 and 2.3.6, the second keeps
    /// 2.3.4, and that is returned.
    /// </summary>
    private async Task<UpdateInfo> CheckForClientUpdates(Version? serverVersion, Version clientVersion,
        UpdateChannel channel)
    {
        var updates = await GetEasyConnectUpdates(EasyConnectClientUpdateManifestUrl, channel);
        if (updates == null)
            return new UpdateInfo(false, null, string.Empty, string.Empty);

        _logger.LogInformation("Found {Count} versions available for client-channel {Channel}", updates.Count, channel);

        // We don't want to just update the client whenever an update is found. Instead we only want to update the
        // client to a version that the server has. Here we normalize a possible null-serverVersion.
        serverVersion ??= clientVersion;

        // When a null server version has been replaced by the client's, the range (client, client]
        // is empty, so no client update is offered.
        var bestUpdate = updates
            .Where(f => f.Version.Major == serverVersion.Major && f.Version.Minor == serverVersion.Minor)
            .Where(f => f.Version > clientVersion && f.Version <= serverVersion)
            .MaxBy(f => f.Version);

        _logger.LogInformation(
            "Out of {Count} versions, the newest client-version for server {ServerVersion} is {NewestVersion}",
            updates.Count, serverVersion, bestUpdate?.Version);

        if (bestUpdate == null)
            return new UpdateInfo(false, null, string.Empty, string.Empty);

        // ARM64 processes use the ARM64 URL and hash when the manifest has them, and X64 processes
        // use the plain ones. Any other architecture, or a missing URL for this one, yields no
        // update.
        var architecture = RuntimeInformation.ProcessArchitecture;
        if (architecture == Architecture.Arm64 && !string.IsNullOrWhiteSpace(bestUpdate.DownloadUrlARM64))
        {
            _logger.LogInformation("ARM64 architecture detected, using ARM64 download URL");
            return new UpdateInfo(true, bestUpdate.Version, bestUpdate.DownloadUrlARM64, bestUpdate.HashARM64);
        }

        if (architecture == Architecture.X64 && !string.IsNullOrWhiteSpace(bestUpdate.DownloadUrl))
        {
            _logger.LogInformation("X64 architecture or ARM64 URL not available, using X64 download URL");
            return new UpdateInfo(true, bestUpdate.Version, bestUpdate.DownloadUrl, bestUpdate.Hash);
        }

        _logger.LogError("No suitable download URL found for architecture {Architecture}", architecture);

        return new UpdateInfo(false, null, string.Empty, string.Empty);
    }

    /// <summary>
    /// Returns null when the server version, channel or manifest is unknown, and an UpdateInfo with
    /// UpdateAvailable false when nothing is newer. That keeps "could not check" distinct from
    /// "nothing newer". Unlike the client check, any newer version counts regardless of major or
    /// minor, and only the x64 URL and hash are used.
    /// </summary>
    private async Task<UpdateInfo?> CheckForServerUpdates(Version? serverVersion, UpdateChannel? channel)
    {
        if (serverVersion == null || channel == null)
            return null;

        var updates = await GetEasyConnectUpdates(EasyConnectServerUpdateManifestUrl, channel.Value);
        if (updates == null)
            return null;

        _logger.LogInformation("Found {Count} versions available for server-channel {Channel}", updates.Count,
            channel);

        var bestUpdate = updates
            .Where(f => f.Version > serverVersion)
            .MaxBy(f => f.Version);

        _logger.LogInformation("Out of {Count} versions, the newest server-version is {NewestVersion}", updates.Count,
            bestUpdate?.Version);

        if (bestUpdate == null)
            return new UpdateInfo(false, null, string.Empty, string.Empty);

        return new UpdateInfo(true, bestUpdate.Version, bestUpdate.DownloadUrl, bestUpdate.Hash);
    }

    /// <summary>
    /// Reads the stable list of the client manifest whatever the current channel is. It returns
    /// null when that manifest can't be read, and also when the list is empty, since MaxBy then
    /// returns null.
    /// </summary>
    private async Task<Version?> CheckForLatestStableVersion()
    {
        var updates = await GetEasyConnectUpdates(EasyConnectClientUpdateManifestUrl, UpdateChannel.Stable);
        if (updates == null)
            return null;

        _logger.LogInformation("Found {Count} versions available for stable channel", updates.Count);

        var newest = updates.MaxBy(f => f.Version);

        _logger.LogInformation("Out of {Count} versions, the newest stable version is {NewestVersion}", updates.Count,
            newest?.Version);

        return newest?.Version;
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this returns false when neither side is on beta or no
    /// stable version is known. Otherwise it compares against the version each side would reach
    /// with its offered update. Example: a beta client at 3.1.0 offered 3.1.2, with latest stable
    /// 3.2.0, gives 3.2.0 &gt; 3.1.2, so true.
    /// </summary>
    private bool CalculateIsStableVersionNewer()
    {
        if (ClientReleaseChannel != UpdateChannel.Beta && ServerReleaseChannel != UpdateChannel.Beta ||
            LatestStableVersion == null)
            return false;

        var clientAvailableVersion =
            ClientUpdateInfo?.UpdateAvailable == true ? ClientUpdateInfo.Version : ClientVersion;
        var serverAvailableVersion = ServerUpdateInfo?.UpdateAvailable == true
            ? ServerUpdateInfo.Version
            : ServerVersion;

        return clientAvailableVersion != null && LatestStableVersion > clientAvailableVersion ||
               serverAvailableVersion != null && LatestStableVersion > serverAvailableVersion;
    }

    /// <summary>
    /// Expects a root object with a Channels object keyed by the enum's ToString name, such as
    /// Stable or Beta, each holding an array of entries; property names match case-insensitively.
    /// Entries whose Version is missing or unparseable are dropped, and missing strings become
    /// empty. A non-string value makes GetValue throw, so the whole read returns null.
    /// </summary>
    private async Task<List<EasyConnectUpdate>?> GetEasyConnectUpdates(string updateManifestUrl, UpdateChannel channel)
    {
        try
        {
            var response = await _httpClient.GetStringAsync(updateManifestUrl);

            var json = JsonNode.Parse(response, new JsonNodeOptions { PropertyNameCaseInsensitive = true });
            var updatesJson = json?["Channels"]?[channel.ToString()]?.AsArray();
            if (updatesJson == null)
            {
                _logger.LogError("Could not parse update-manifest {Url} for channel {Channel}", updateManifestUrl,
                    channel);
                return null;
            }

            return updatesJson.Select(f => (
                    Version: Version.TryParse(f?["Version"]?.GetValue<string>(), out var v) ? v : null,
                    Url: f?["DownloadUrl"]?.GetValue<string>() ?? string.Empty,
                    Hash: f?["Hash"]?.GetValue<string>() ?? string.Empty,
                    UrlARM64: f?["DownloadUrlARM64"]?.GetValue<string>() ?? string.Empty,
                    HashARM64: f?["HashARM64"]?.GetValue<string>() ?? string.Empty))
                .Where(f => f.Version != null)
                .Select(f => new EasyConnectUpdate(f.Version!, f.Url, f.Hash, f.UrlARM64, f.HashARM64))
                .ToList();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while getting easy-connect updates from {Url}.", updateManifestUrl);
            return null;
        }
    }

    /// <summary>
    /// Streams the response straight to disk, since ResponseHeadersRead avoids buffering the body,
    /// then closes the file and reopens it to hash, so the digest covers exactly the bytes written.
    /// Example: a URL ending in /setup.zip gives a temp file named by IdGenerator.NewId() with a
    /// .zip extension.
    /// </summary>
    private async Task<(string File, string Hash)> DownloadFileAndCalculateHash(string fileUrl,
        string? destinationFilePath = null)
    {
        _logger.LogInformation("Downloading file from {URL}", fileUrl);

        destinationFilePath ??= Path.Combine(Path.GetTempPath(),
            IdGenerator.NewId() + Path.GetExtension(new Uri(fileUrl).Segments.Last()));

        await using (var fileStream = File.Create(destinationFilePath))
        {
            using (var response = await _httpClient.GetAsync(fileUrl, HttpCompletionOption.ResponseHeadersRead))
            await using (var contentStream = await response.Content.ReadAsStreamAsync())
            {
                await contentStream.CopyToAsync(fileStream);
            }
        }

        string hash;
        await using (var fileStream = File.OpenRead(destinationFilePath))
        {
            var hashBytes = await SHA256.HashDataAsync(fileStream);
            hash = Convert.ToHexString(hashBytes);
        }

        _logger.LogInformation("Downloaded file to {File}, calculated hash {Hash}", destinationFilePath, hash);

        return (destinationFilePath, hash);
    }

    /// <summary>
    /// The extension check is case-sensitive, so only a lowercase .zip is unpacked. Extraction runs
    /// on the thread pool. First throws InvalidOperationException when the archive's top level has
    /// no .msi, because GetFiles does not search subfolders.
    /// </summary>
    private async Task<string> ExtractZipFileIfNeeded(string filePath)
    {
        if (Path.GetExtension(filePath) != ".zip")
            return filePath;

        var tempDirectory = Path.Combine(Path.GetTempPath(), IdGenerator.NewId());
        Directory.CreateDirectory(tempDirectory);

        await Task.Run(() => ZipFile.ExtractToDirectory(filePath, tempDirectory));

        var msiFile = Directory.GetFiles(tempDirectory).First(f => Path.GetExtension(f) == ".msi");

        _logger.LogInformation("Extracted zip file to {Directory}, found installer {Installer}", tempDirectory,
            msiFile);

        return msiFile;
    }

    /// <summary>
    /// Disposing the timers makes both pending WaitForNextTickAsync calls return false, which ends
    /// the two background loops.
    /// </summary>
    public void Dispose()
    {
        _httpClient.Dispose();
        _updateTimer.Dispose();
        _forcedInstallationTimer.Dispose();
    }

    /// <summary>
    /// One parsed manifest entry. The ARM64 fields are empty strings when the manifest omits them.
    /// </summary>
    private sealed record EasyConnectUpdate(Version Version, string DownloadUrl, string Hash,
        string DownloadUrlARM64, string HashARM64);
}

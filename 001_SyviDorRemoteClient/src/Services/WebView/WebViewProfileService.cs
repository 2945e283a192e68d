/*
 * Hands out shared WebView2 environments and named profiles, creating each on first request and
 * counting references so they can be released. GetProfile normalizes the name, then picks one
 * environment per combination of single sign-on and persistence, then one profile entry per
 * environment and name. It increments both counters under one semaphore. Each returned
 * WebViewProfile wraps those entries, and its Dispose calls RemoveReference, which decrements both
 * counters and drops entries that reach zero. When a temporary environment is dropped, unused
 * temporary data folders are deleted in the background.
 */
using System.IO;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Web.WebView2.WinForms;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using WpfWebView2 = Microsoft.Web.WebView2.Wpf.WebView2;
using FormsWebView2 = Microsoft.Web.WebView2.WinForms.WebView2;

namespace SyviDor.Remote.Client.Services.WebView;

public class WebViewProfileService : IWebViewProfileService, IDisposable
{
    private readonly IOptionsMonitor<ApplicationOptions> applicationOptions;
    private readonly ILogger<WebViewProfileService>      logger;
    /// <summary>
    /// Holds at most one entry per pair of AllowSingleSignOn and Persisted values, so at most four
    /// entries; only temporary ones are ever removed.
    /// </summary>
    private readonly List<EnvironmentItem>               _environments;
    /// <summary>
    /// Holds one entry per environment instance and normalized name.
    /// </summary>
    private readonly List<ProfileItem>                   _profiles;
    /// <summary>
    /// A single-slot semaphore that guards both lists and all reference counters; GetProfile and
    /// RemoveReference both take it asynchronously.
    /// </summary>
    private readonly SemaphoreSlim                       _asyncLock;

    public WebViewProfileService(IOptionsMonitor<ApplicationOptions> applicationOptions,
                                 ILogger<WebViewProfileService> logger)
    {
        this.applicationOptions = applicationOptions;
        this.logger             = logger;
        _environments = [];
        _profiles = [];
        _asyncLock = new SemaphoreSlim(1, 1);
    }

    public async Task<IWebViewProfile> GetProfile(ProfileInfo info)
    {
        logger.LogDebug("GetProfile called for {ProfileInfo}", info);

        // Trimming happens before the checks, so "  Work " becomes "work", a whitespace-only name
        // ends up empty and is rejected, and the 30-character limit applies to the trimmed name.
        string profileName = info.Name.ToLowerInvariant().Trim();
        ArgumentException.ThrowIfNullOrWhiteSpace(profileName);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(profileName.Length, 30);

        // A null AllowSingleSignOn in the request falls back to the configured default, read at
        // call time so option changes affect later requests.
        bool allowSingleSignOn = info.AllowSingleSignOn ?? applicationOptions.CurrentValue.AllowSingleSignOnUsingOSPrimaryAccount;

        using (await _asyncLock.LockAsync())
        {
            // Both lookups and both counter increments happen inside the lock, so two concurrent
            // requests for the same key share one environment instead of each creating one.
            var environment = await GetOrCreateEnvironment(allowSingleSignOn, info.Persisted);
            return GetOrCreateProfile(environment, profileName);
        }
    }

    private async Task<EnvironmentItem> GetOrCreateEnvironment(bool allowSingleSignOn, bool persisted)
    {
        var environmentItem = _environments.FirstOrDefault(e => e.AllowSingleSignOn == allowSingleSignOn &&
                                                                e.Persisted         == persisted);
        if (environmentItem == null)
        {
            try
            {
                // Persisted folders are fixed per SSO flag under application data
                // (WebView2-Persisted-SSO or WebView2-Persisted-), so their data survives
                // restarts. Temporary folders get a fresh id under the temp path and match the
                // WebView2-* pattern that RemoveReference scans.
                string userDataFolder = persisted
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                   applicationOptions.CurrentValue.ApplicationName,
                                   $"WebView2-Persisted-{(allowSingleSignOn ? "SSO" : string.Empty)}")
                    : Path.Combine(Path.GetTempPath(),
                                   applicationOptions.CurrentValue.ApplicationName,
                                   $"WebView2-{IdGenerator.NewId()}");

                Directory.CreateDirectory(userDataFolder);

                logger.LogInformation("Creating new WebView2 environment with AllowSingleSignOn: {AllowSingleSignOn} at UserDataFolder: {UserDataFolder} with Persisted: {Persisted}",
                                      allowSingleSignOn, userDataFolder, persisted);
                var options = new CoreWebView2EnvironmentOptions { AllowSingleSignOnUsingOSPrimaryAccount = allowSingleSignOn };
                var environment = await CoreWebView2Environment.CreateAsync(userDataFolder: userDataFolder, options: options);
                var item = new EnvironmentItem(environment, allowSingleSignOn, persisted, userDataFolder);
                _environments.Add(item);
                environmentItem = item;
                logger.LogInformation("Successfully created new WebView2 environment. UserDataFolder: {UserDataFolder}", userDataFolder);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to create WebView2 environment");
                // The exception is rethrown after logging; nothing was added to the list, so no
                // counter is incremented.
                throw;
            }
        }

        // Incremented once per GetProfile call, whether the entry was found or created, so an
        // environment's count equals the number of live handles across all of its profiles.
        environmentItem.ReferenceCounter++;
        return environmentItem;
    }

    private IWebViewProfile GetOrCreateProfile(EnvironmentItem environmentItem, string profileName)
    {
        var profileItem = _profiles.FirstOrDefault(f => f.Environment == environmentItem.Environment &&
                                                        f.ProfileName == profileName);
        if (profileItem == null)
        {
            // In a persisted environment the id is constant, so a name always maps to the same
            // WebView2 profile across runs, e.g. Persisted_work. In a temporary environment a new
            // id is drawn each time the entry is created, so a name whose entry was removed at
            // count zero comes back as a fresh profile.
            string profileId = environmentItem.Persisted ? "Persisted" : IdGenerator.NewId();
            var    item      = new ProfileItem(environmentItem.Environment, profileId, profileName);
            _profiles.Add(item);
            profileItem = item;
            logger.LogInformation("Created new profile {ProfileName} with Id {ProfileId}", item.ProfileName, item.ProfileId);
        }

        profileItem.ReferenceCounter++;

        // Each call returns a new handle, and each handle owns exactly one reference on both
        // entries.
        return new WebViewProfile(this, environmentItem, profileItem);
    }

    private async void RemoveReference(ProfileItem profileItem, EnvironmentItem environmentItem)
    {
        // Uses the same semaphore as GetProfile, so a removal cannot interleave with a lookup that
        // would reuse an entry being dropped.
        using (await _asyncLock.LockAsync())
        {
            profileItem.ReferenceCounter--;
            logger.LogDebug("Removed reference from profile {ProfileName} with Id {ProfileId}. New reference count: {ReferenceCount}",
                            profileItem.ProfileName, profileItem.ProfileId, profileItem.ReferenceCounter);

            if (profileItem.ReferenceCounter == 0)
            {
                _profiles.Remove(profileItem);
                
                logger.LogInformation("Removed profile {ProfileName} with Id {ProfileId} as it has no more references.",
                                      profileItem.ProfileName, profileItem.ProfileId);
            }

            environmentItem.ReferenceCounter--;
            logger.LogDebug("Removed reference from environment. New reference count: {ReferenceCount}",
                            environmentItem.ReferenceCounter);

            // Persisted environments stay in the list at count zero and are reused by the next
            // request with the same flags.
            if (environmentItem.ReferenceCounter == 0 && !environmentItem.Persisted)
            {
                _environments.Remove(environmentItem);
                logger.LogInformation("Removed environment at {UserDataFolder} as it has no more references.",
                                      environmentItem.UserDataFolder);

                // Capture unused environment data folders so we can delete the folders in the background.
                string                  temporaryDataFolder         = Path.Combine(Path.GetTempPath(), applicationOptions.CurrentValue.ApplicationName);
                // The scan covers every WebView2-* folder under the application's temp directory,
                // not only the one just released, so folders left by earlier runs are cleaned too.
                // Folders still backing a listed environment are excluded by matching
                // UserDataFolder.
                IEnumerable<string>     temporaryDataFolders        = Directory.GetDirectories(temporaryDataFolder, "WebView2-*");
                IEnumerable<string>     usedTemporaryDataFolders    = temporaryDataFolders.Where(f => _environments.Any(d => d.Environment.UserDataFolder == f));
                IEnumerable<string>     unusedTemporaryDataFolders  = temporaryDataFolders.Except(usedTemporaryDataFolders);
                List<string>            unusedUserDataFolders       = unusedTemporaryDataFolders.ToList();
                // Not awaited. The deletion runs synchronously until its first retry delay, so the
                // initial attempts happen while the lock is still held, and the rest continues in
                // the background.
                _                       = TryDeleteEnvironmentFolders(unusedUserDataFolders); // Best effort.
            }
        }
    }

    private async Task TryDeleteEnvironmentFolders(List<string> unusedUserDataFolders)
    {
        foreach (string userDataFolder in unusedUserDataFolders)
        {
            logger.LogDebug("Attempting to delete UserDataFolder: {UserDataFolder}", userDataFolder);
            // Up to 100 attempts per folder with 10 ms between them, about one second of waiting;
            // after the last failure the folder is left in place and the next one is tried.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    Directory.Delete(userDataFolder, true);
                    break;
                }
                catch (Exception ex)
                {
                    logger.LogWarning(ex, "Failed to delete UserDataFolder: {UserDataFolder} on attempt {Attempt}. Retrying...",
                                      userDataFolder, i + 1);
                    // There is no delay after the hundredth attempt because the loop ends there.
                    if (i < 99)
                    {
                        await Task.Delay(10);
                    }
                }
            }
        }
    }

    public void Dispose()
    {
        // Only the semaphore is released; environments, profiles and their data folders are left
        // as they are.
        _asyncLock.Dispose();
    }

    private sealed record EnvironmentItem(CoreWebView2Environment Environment,
                                          bool                    AllowSingleSignOn,
                                          bool                    Persisted,
                                          string                  UserDataFolder)
    {
        /// <summary>
        /// Changed only while _asyncLock is held.
        /// </summary>
        public int ReferenceCounter { get; set; }
    }

    private sealed record ProfileItem(CoreWebView2Environment Environment, string ProfileId, string ProfileName)
    {
        public int ReferenceCounter { get; set; }
    }

    private sealed class WebViewProfile : IWebViewProfile, IDisposable
    {
        private readonly WebViewProfileService _parent;
        private readonly EnvironmentItem       _environmentItem;
        private readonly ProfileItem           _profileItem;

        /// <summary>
        /// Null until ApplyTo has initialized a control; while it is null, the download folder
        /// members and ClearBrowsingData do nothing.
        /// </summary>
        CoreWebView2Profile? _profile;

        public WebViewProfile(WebViewProfileService parent, EnvironmentItem environmentItem, ProfileItem profileItem)
        {
            _parent        = parent;
            _environmentItem = environmentItem;
            _profileItem   = profileItem;
        }

        public Task ApplyTo(WpfWebView2 webView)
        {
            // The local functions adapt the WPF control's initialization and CoreWebView2 access
            // to the shared ApplyTo below.
            return ApplyTo(EnsureCoreWebView2, GetCoreWebView2);
            
            Task EnsureCoreWebView2(CoreWebView2Environment f, CoreWebView2ControllerOptions d)
            {
                return webView.EnsureCoreWebView2Async(f, d);
            }

            CoreWebView2 GetCoreWebView2()
            {
                return webView.CoreWebView2;
            }
        }

        public Task ApplyTo(FormsWebView2 webView)
        {
            // The same adapter as the WPF overload, for the Windows Forms control.
            return ApplyTo(EnsureCoreWebView2, GetCoreWebView2);
            
            Task EnsureCoreWebView2(CoreWebView2Environment f, CoreWebView2ControllerOptions d)
            {
                return webView.EnsureCoreWebView2Async(f, d);
            }

            CoreWebView2 GetCoreWebView2()
            {
                return webView.CoreWebView2;
            }
        }

        private async Task ApplyTo(Func<CoreWebView2Environment, CoreWebView2ControllerOptions, Task> ensureCoreWebView2Async, Func<CoreWebView2> getCore)
        {
            CoreWebView2ControllerOptions options = _profileItem.Environment.CreateCoreWebView2ControllerOptions();
            // The controller profile name joins the id and the normalized name, e.g. id Persisted
            // and name work give Persisted_work, so controls using the same profile entry share
            // browsing data.
            options.ProfileName = $"{_profileItem.ProfileId}_{_profileItem.ProfileName}";
            await ensureCoreWebView2Async(_profileItem.Environment, options);
            // ??= keeps the profile from the first initialized control, so applying the handle to
            // further controls leaves it unchanged.
            _profile ??= getCore()?.Profile;
        }

        public ProfileInfo CopyInfo()
        {
            // Returns the resolved values, so a request made with a null AllowSingleSignOn comes
            // back with the setting actually used, and with the name in its normalized form.
            return new ProfileInfo(_profileItem.ProfileName, _environmentItem.AllowSingleSignOn, _environmentItem.Persisted);
        }

        public string? DefaultDownloadDirectory
        {
            get => _profile?.DefaultDownloadFolderPath;
            set
            {
                // A null value is ignored rather than passed to WebView2.
                if (_profile != null && value != null)
                {
                    _profile.DefaultDownloadFolderPath = value;
                }
            }
        }

        public async Task ClearBrowsingData()
        {
            if (_profile != null)
            {
                await _profile.ClearBrowsingDataAsync();
            }
        }

        public void Dispose()
        {
            // Gives back this handle's one reference on both the profile entry and the environment
            // entry.
            _parent.RemoveReference(_profileItem, _environmentItem);
        }
    }
}

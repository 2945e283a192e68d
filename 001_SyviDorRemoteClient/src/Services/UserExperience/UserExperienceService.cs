/*
 * Each setter copies the current monitored options with a `with` expression, changes one setting
 * and passes the copy to SaveOptions, which writes it under the "UserExperience" section through
 * the options service. Reads always go through the monitor's current value rather than a cached
 * copy, so every setter starts from the latest stored state. Most setters return early when
 * nothing changed, to avoid needless writes. Save errors are logged and swallowed, so callers
 * never see an exception from a failed write.
 */
using PhyVnc;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Options;

namespace SyviDor.Remote.Client.Services.UserExperience;

public class UserExperienceService : IUserExperienceService
{
    private readonly IOptionsMonitor<UserExperienceOptions> _options;
    private readonly IOptionsService _optionsService;
    private readonly ILogger<UserExperienceService> _logger;
    private readonly IApiClient _apiClient;

    public UserExperienceService(
        IOptionsMonitor<UserExperienceOptions> options,
        IOptionsService optionsService,
        ILogger<UserExperienceService> logger,
        IApiClient apiClient)
    {
        _options = options;
        _optionsService = optionsService;
        _logger = logger;
        _apiClient = apiClient;
    }

    /// <summary>
    /// Read again on every access, so one method may read it several times.
    /// </summary>
    public UserExperienceOptions Options => _options.CurrentValue;

    public async Task SetLastSelectedCredentialSourceId(string? credentialSourceId)
    {
        await SaveOptions(Options with
        {
            LastSelectedCredentialSourceId = credentialSourceId,
        });
    }

    public async Task SetPreviouslyOpenVaultItemIds(IEnumerable<PanelViewModel> panels)
    {
        // Only vault item connection panels count, and panels whose vault item is null are
        // dropped. Each entry records the current user's id, which is null when no user is signed
        // in.
        var vaultItemIds = panels
            .OfType<VaultItemConnectionPanelViewModel>()
            .Select(f => f.GetVaultItem())
            .Where(f => f != null)
            .Select(f => new OpenVaultItem
            {
                CurrentUserId = _apiClient.CurrentUser?.Id,
                Id = f!.Id,
                Name = f.Name,
            })
            .ToArray();

        await SaveOptions(Options with
        {
            PreviouslyOpenVaultItemIds = vaultItemIds,
        });
    }

    public async Task SetWindowPlacement(string windowName, byte[] placement)
    {
        // Any entry with the same window name is removed before the new one is appended, so each
        // name appears at most once and the updated window moves to the end. For example, [A, B]
        // updated with A becomes [B, A].
        var windowPlacements = (Options.WindowPlacements?
            .Where(f => f.WindowName != windowName)
            .ToList() ?? [])
            .Append(new SyviDorWindowPlacement
            {
                WindowName = windowName,
                Data = placement,
            })
            .ToList();
            
        await SaveOptions(Options with
        {
            WindowPlacements = windowPlacements.ToArray(),
        });

    }

    public async Task SetNavigationState(bool? isNavigationHidden, int? navigationWidth)
    {
        // Saving is skipped only when both values match. A null argument keeps the stored value in
        // the save below, but it compares unequal to a stored non-null value. For example, stored
        // (true, 200) with a call of (null, 200) still writes (true, 200).
        if (Options.IsNavigationHidden == isNavigationHidden && Options.NavigationWidth == navigationWidth)
        {
            return;
        }

        await SaveOptions(
            Options with
            {
                IsNavigationHidden = isNavigationHidden ?? Options.IsNavigationHidden,
                NavigationWidth = navigationWidth ?? Options.NavigationWidth,
            });
    }

    public async Task SetIsRibbonHidden(bool? isRibbonHidden)
    {
        // Null is a real value here: if the stored flag is set, passing null clears it.
        if (Options.IsRibbonHidden == isRibbonHidden)
        {
            return;
        }

        await SaveOptions(Options with
        {
            IsRibbonHidden = isRibbonHidden,
        });
    }

    public async Task SetIsRibbonSimplified(bool? isRibbonSimplified)
    {
        if (Options.IsRibbonSimplified == isRibbonSimplified)
        {
            return;
        }

        await SaveOptions(Options with
        {
            IsRibbonSimplified = isRibbonSimplified,
        });
    }

    public async Task SetLastSshFontSize(float? lastSshFontSize)
    {
        if (Options.LastSshFontSize == lastSshFontSize)
        {
            return;
        }

        await SaveOptions(Options with
        {
            LastSshFontSize = lastSshFontSize,
        });
    }

    public async Task SetLastNavigationFoldersState(string folderId, bool expanded)
    {
        // Changes are made to a new list, so the current options array is not altered. Adding an
        // id that is already present, or removing one that is absent, returns without saving, so
        // ids never appear twice.
        var expandedFolderIds = (Options.ExpandedFolderIds?.ToList() ?? []);
        if (expandedFolderIds.Contains(folderId))
        {
            if (expanded)
            {
                return;
            }
            
            expandedFolderIds.Remove(folderId);
        }
        else
        {
            if (expanded == false)
            {
                return;
            }
            
            expandedFolderIds.Add(folderId);
        }

        await SaveOptions(Options with
        {
            ExpandedFolderIds = expandedFolderIds.ToArray(),
        });
    }

    public async Task SetLastSearchScope(SearchScope? searchScope)
    {
        if (Options.LastSearchScope == searchScope)
        {
            return;
        }

        await SaveOptions(Options with
        {
            LastSearchScope = searchScope,
        });
    }

    /// <summary>
    /// Any exception is logged and not rethrown, so the awaiting setter completes normally.
    /// </summary>
    private async Task SaveOptions(UserExperienceOptions options)
    {
        try
        {
            await _optionsService.UpdateOptions(UserExperienceOptions.Section, options);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Updating the UserExperienceOptions failed!");
        }
    }
}

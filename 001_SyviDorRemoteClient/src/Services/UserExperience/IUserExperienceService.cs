using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults;

namespace SyviDor.Remote.Client.Services.UserExperience;

/// <summary>
/// Reads and stores the user's UI state (UserExperience section of appsettings.json).
/// </summary>
public interface IUserExperienceService
{
    UserExperienceOptions Options { get; }
    Task SetLastSelectedCredentialSourceId(string? credentialSourceId);
    Task SetPreviouslyOpenVaultItemIds(IEnumerable<PanelViewModel> panels);
    Task SetWindowPlacement(string windowName, byte[] placement);
    Task SetNavigationState(bool? isNavigationHidden, int? navigationWidth);
    Task SetIsRibbonHidden(bool? isRibbonHidden);
    Task SetIsRibbonSimplified(bool? isRibbonSimplified);
    Task SetLastSshFontSize(float? lastSshFontSize);
    Task SetLastNavigationFoldersState(string folderId, bool expanded);
    Task SetLastSearchScope(SearchScope? searchScope);
}

/*
 * Remembers interface state such as window placements, navigation and ribbon layout, open vault
 * items, expanded folders, font size and search scope. Every property is nullable, so each value
 * can be absent.
 */
using SyviDor.Remote.Client.Views.Shell;

namespace SyviDor.Remote.Client.Options;

public record UserExperienceOptions {
    public const string Section = "UserExperience";

    public string? LastSelectedCredentialSourceId { get; set; }
    /// <summary>
    /// Each entry carries the user ID alongside the item.
    /// </summary>
    public OpenVaultItem[]? PreviouslyOpenVaultItemIds { get; set; }
    public SyviDorWindowPlacement[]? WindowPlacements { get; set; }
    public bool? IsNavigationHidden { get; set; }
    public int? NavigationWidth { get; set; }
    public bool? IsRibbonHidden { get; set; }
    public bool? IsRibbonSimplified { get; set; }
    public float? LastSshFontSize { get; set; }
    public string[]? ExpandedFolderIds { get; set; }
    public SearchScope? LastSearchScope { get; set; }
}

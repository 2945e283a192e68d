/*
 * Holds application-wide settings: build information plus theme, language, sign-on and telemetry
 * choices. GetResolvedTheme and GetResolvedCulture turn a System choice into a concrete value,
 * using the Windows app mode or the installed UI culture. SaveableProperties names the subset of
 * properties meant to be persisted.
 */
using System.Globalization;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Internal;

namespace SyviDor.Remote.Client.Options;

public record ApplicationOptions {
    /// <summary>
    /// Name of the settings section these options belong to.
    /// </summary>
    public const string Section = "Application";


    /// <summary>
    /// Gets or sets the application name.
    /// </summary>
    public string ApplicationName { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the application version.
    /// </summary>
    public string ApplicationVersion { get; set; } = string.Empty;

    /// <summary>
    /// Indicates if the current version is a beta version.
    /// </summary>
    public bool IsBeta { get; set; }

    /// <summary>
    /// The commit ID of the current build.
    /// </summary>
    public string CommitId { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the application copyright.
    /// </summary>
    public string Copyright { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the application theme.
    /// </summary>
    public AppTheme Theme { get; set; } = AppTheme.System;

    /// <summary>
    /// Allow login with os primary account
    /// </summary>
    public bool AllowSingleSignOnUsingOSPrimaryAccount { get; set; } = true;

    /// <summary>
    /// The app language to display
    /// </summary>
    public AppLanguage Language { get; set; } = AppLanguage.System;

    /// <summary>
    /// Allow SyviDor to send anonymous telemetry data to improve the application.
    /// </summary>
    public bool Telemetry { get; set; } = true;

    /// <summary>
    /// Resolves the app theme to dark or light based on the current selected theme
    /// </summary>
    public AppTheme GetResolvedTheme()
    {
        AppTheme mode;
        // Only System consults Windows. For example, Windows in light mode gives Light, and any
        // other mode gives Dark.
        if (Theme == AppTheme.System) {
            mode = WindowsThemeHelper.Instance.AppMode == WindowsAppMode.Light ? AppTheme.Light : AppTheme.Dark;
        } else {
            // An explicit Light or Dark choice is returned unchanged.
            mode = Theme;
        }
        return mode;
    }


    /// <summary>
    /// Gets the resolved culture info
    /// </summary>
    public CultureInfo GetResolvedCulture() => Language switch
    {
        AppLanguage.English => CultureInfo.GetCultureInfo("en"),
        AppLanguage.German => CultureInfo.GetCultureInfo("de"),
        AppLanguage.System => CultureInfo.InstalledUICulture
    };

    /// <summary>
    /// Uses nameof so a renamed property stays in step with this list. Build details such as
    /// ApplicationVersion and CommitId are deliberately absent.
    /// </summary>
    public static string[] SaveableProperties() => [
        nameof(Theme),
        nameof(AllowSingleSignOnUsingOSPrimaryAccount),
        nameof(Language),
        nameof(Telemetry)
    ];
}

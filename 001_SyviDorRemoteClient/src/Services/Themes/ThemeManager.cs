/*
 * Applies the resolved light or dark theme from the application options in two steps: it sets the
 * DevExpress application theme name, and it merges a matching color resource dictionary into the
 * app resources. Each step reads the resolved theme separately, and any value other than Light or
 * Dark throws ArgumentOutOfRangeException.
 */
using System;
using DevExpress.Xpf.Core;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Options;

namespace SyviDor.Remote.Client.Services.Themes;

/// <summary>
/// Manages theme changes.
/// </summary>
public class ThemeManager : IThemeManager
{
    private readonly IOptions<ApplicationOptions> _applicationOptions;
    private readonly App _app;

    public ThemeManager(IOptions<ApplicationOptions> applicationOptions, App app)
    {
        _applicationOptions = applicationOptions;
        _app = app;
    }

    private string GetDevExpressThemeName()
    {
        var theme = _applicationOptions.Value.GetResolvedTheme();
        return theme switch
        {
            AppTheme.Light => DevExpress.Xpf.Core.LightweightTheme.Win11Light.Name,
            AppTheme.Dark => DevExpress.Xpf.Core.LightweightTheme.Win11Dark.Name,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    public void ApplyThemeToApplication()
    {
        ApplicationThemeHelper.ApplicationThemeName = GetDevExpressThemeName();

        var colorsDictionaryUri = _applicationOptions.Value.GetResolvedTheme() switch
        {
            AppTheme.Light => "pack://application:,,,/Themes/ColorsLight.xaml",
            AppTheme.Dark => "pack://application:,,,/Themes/ColorsDark.xaml",
            _ => throw new ArgumentOutOfRangeException()
        };

        // Each call appends one more dictionary to MergedDictionaries without removing earlier
        // ones. WPF resolves keys from the most recently added dictionary first.
        _app.Resources.MergedDictionaries.Add(new System.Windows.ResourceDictionary
        {
            Source = new Uri(colorsDictionaryUri)
        });
    }
}

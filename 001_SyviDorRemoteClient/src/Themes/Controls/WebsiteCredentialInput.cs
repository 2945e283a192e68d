/*
 * Templated control for entering a username, a password container and a TOTP container, plus a
 * switch for credential sources. All values live in dependency properties that its theme template
 * binds, and the data properties bind two-way by default so edits flow back to the source without
 * an explicit Mode.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Themes.Controls;

public class WebsiteCredentialInput : Control
{
    /// <summary>
    /// A plain string: any new value set on the control, from the template or from code, is pushed
    /// back through a default two-way binding.
    /// </summary>
    public static readonly DependencyProperty UsernameProperty
        = DependencyProperty.Register(
            nameof(Username),
            typeof(string),
            typeof(WebsiteCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public string? Username
    {
        get => (string?)GetValue(UsernameProperty);
        set => SetValue(UsernameProperty, value);
    }

    public static readonly DependencyProperty PasswordProperty
        = DependencyProperty.Register(
            nameof(Password),
            typeof(PasswordContainer),
            typeof(WebsiteCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public PasswordContainer? Password
    {
        get => (PasswordContainer?)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public static readonly DependencyProperty AllowCredentialSourcesProperty
        = DependencyProperty.Register(
            nameof(AllowCredentialSources),
            typeof(bool),
            typeof(WebsiteCredentialInput),
            new PropertyMetadata(true)
        );

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }

    /// <summary>
    /// Holds the same container type that TotpInput edits; it binds two-way here, while TotpInput's
    /// own Totp property does not.
    /// </summary>
    public static readonly DependencyProperty TotpProperty
        = DependencyProperty.Register(
            nameof(Totp),
            typeof(TotpContainer),
            typeof(WebsiteCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public TotpContainer? Totp
    {
        get => (TotpContainer?)GetValue(TotpProperty);
        set => SetValue(TotpProperty, value);
    }

    /// <summary>
    /// Selects the theme style keyed by this type as the default.
    /// </summary>
    static WebsiteCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(WebsiteCredentialInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(WebsiteCredentialInput)));
    }
}

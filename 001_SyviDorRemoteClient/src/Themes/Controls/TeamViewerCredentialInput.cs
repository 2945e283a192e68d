/*
 * WPF control with no visual tree of its own: it exposes a two-way Password container and an
 * AllowCredentialSources switch for its theme template to bind, and it registers its own default
 * style key.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Themes.Controls;

public class TeamViewerCredentialInput : Control
{
    public static readonly DependencyProperty PasswordProperty
        = DependencyProperty.Register(
            nameof(Password),
            typeof(PasswordContainer),
            typeof(TeamViewerCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public PasswordContainer Password
    {
        get => (PasswordContainer)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    /// <summary>
    /// Defaults to true; unlike Password, it binds one way unless a binding asks for TwoWay.
    /// </summary>
    public static readonly DependencyProperty AllowCredentialSourcesProperty
        = DependencyProperty.Register(
            nameof(AllowCredentialSources),
            typeof(bool),
            typeof(TeamViewerCredentialInput),
            new PropertyMetadata(true)
        );

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }

    /// <summary>
    /// Makes the theme style keyed by this type, and its template, the control's default look.
    /// </summary>
    static TeamViewerCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TeamViewerCredentialInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(TeamViewerCredentialInput)));
    }
}

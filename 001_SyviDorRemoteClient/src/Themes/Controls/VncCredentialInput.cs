/*
 * Templated control that holds a Password container and an AllowCredentialSources switch as
 * dependency properties, so a theme template can bind them. The static constructor ties the
 * control to the default style keyed by its type.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Themes.Controls;

public class VncCredentialInput : Control
{
    /// <summary>
    /// Two-way by default: if the template replaces the container, the bound source receives the
    /// new instance.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty
        = DependencyProperty.Register(
            nameof(Password),
            typeof(PasswordContainer),
            typeof(VncCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public PasswordContainer Password
    {
        get => (PasswordContainer)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    /// <summary>
    /// True unless set otherwise, so credential sources are allowed by default.
    /// </summary>
    public static readonly DependencyProperty AllowCredentialSourcesProperty
        = DependencyProperty.Register(
            nameof(AllowCredentialSources),
            typeof(bool),
            typeof(VncCredentialInput),
            new PropertyMetadata(true)
        );

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }

    static VncCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(VncCredentialInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(VncCredentialInput)));
    }
}

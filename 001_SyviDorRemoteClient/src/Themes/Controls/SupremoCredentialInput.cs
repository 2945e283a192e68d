/*
 * Lookless WPF control that carries a password container and a flag for offering credential
 * sources. Its look comes entirely from a theme style keyed by this type, which the static
 * constructor selects.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SupremoCredentialInput : Control
{
    /// <summary>
    /// Binds two-way by default, so a binding without an explicit Mode writes back to the source
    /// any new container the template sets.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty
        = DependencyProperty.Register(
            nameof(Password),
            typeof(PasswordContainer),
            typeof(SupremoCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    public PasswordContainer Password
    {
        get => (PasswordContainer)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public static readonly DependencyProperty AllowCredentialSourcesProperty
        = DependencyProperty.Register(
            nameof(AllowCredentialSources),
            typeof(bool),
            typeof(SupremoCredentialInput),
            new PropertyMetadata(true)
        );

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }

    /// <summary>
    /// Points default style lookup at this type, so the theme's template for it is applied instead
    /// of an inherited style.
    /// </summary>
    static SupremoCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SupremoCredentialInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(SupremoCredentialInput)));
    }
}

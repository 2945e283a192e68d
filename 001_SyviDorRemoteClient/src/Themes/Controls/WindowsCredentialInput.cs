/*
 * Templated control that exposes a username string, a password container and a credential-source
 * switch as dependency properties for its theme template to bind. Username and password bind
 * two-way by default, and the static constructor makes the style keyed by this type the default.
 */
using System.Windows;
using System.Windows.Controls;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Themes.Controls;

public class WindowsCredentialInput : Control
{
    /// <summary>
    /// Starts as null; because it binds two-way by default, a value set on the control is written
    /// back to the bound source.
    /// </summary>
    public static readonly DependencyProperty UsernameProperty
        = DependencyProperty.Register(
            nameof(Username),
            typeof(string),
            typeof(WindowsCredentialInput),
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
            typeof(WindowsCredentialInput),
            new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = true }
        );

    /// <summary>
    /// Declared non-nullable although the property's default value is null, so reads made before a
    /// container is bound return null.
    /// </summary>
    public PasswordContainer Password
    {
        get => (PasswordContainer)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public static readonly DependencyProperty AllowCredentialSourcesProperty
        = DependencyProperty.Register(
            nameof(AllowCredentialSources),
            typeof(bool),
            typeof(WindowsCredentialInput),
            new PropertyMetadata(true)
        );

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }

    static WindowsCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowsCredentialInput),
                                                 new FrameworkPropertyMetadata(
                                                     typeof(WindowsCredentialInput)));
    }
}

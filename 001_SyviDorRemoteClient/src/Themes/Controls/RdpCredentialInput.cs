/*
 * Templated input for RDP credentials: a domain, a user name and a PasswordContainer. These three
 * bind two-way by default, so edits in the template flow back to the bound source without Mode set
 * in XAML. AllowCredentialSources is a plain switch that defaults to true.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Themes.Controls;

public class RdpCredentialInput : Control
{
    public static readonly DependencyProperty DomainProperty = DependencyProperty.Register(nameof(Domain),
        typeof(string), typeof(RdpCredentialInput), new FrameworkPropertyMetadata(default(string?))
        {
            BindsTwoWayByDefault = true
        });

    public static readonly DependencyProperty UsernameProperty = DependencyProperty.Register(nameof(Username),
        typeof(string), typeof(RdpCredentialInput), new FrameworkPropertyMetadata(default(string?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// The container is a shared object, so edits to its fields need no binding update. Two-way
    /// binding matters only when the whole container is replaced.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(nameof(Password),
        typeof(PasswordContainer), typeof(RdpCredentialInput), new FrameworkPropertyMetadata(default(PasswordContainer?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// Plain PropertyMetadata, so it binds one-way by default and is true unless set.
    /// </summary>
    public static readonly DependencyProperty AllowCredentialSourcesProperty = DependencyProperty.Register(
        nameof(AllowCredentialSources), typeof(bool), typeof(RdpCredentialInput),
        new PropertyMetadata(true));

    /// <summary>
    /// Type-keyed style override, so the theme template for this control is used instead of
    /// Control's.
    /// </summary>
    static RdpCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(RdpCredentialInput),
            new FrameworkPropertyMetadata(typeof(RdpCredentialInput)));
    }

    public string? Domain
    {
        get => (string?)GetValue(DomainProperty);
        set => SetValue(DomainProperty, value);
    }

    public string? Username
    {
        get => (string?)GetValue(UsernameProperty);
        set => SetValue(UsernameProperty, value);
    }

    public PasswordContainer? Password
    {
        get => (PasswordContainer?)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public bool AllowCredentialSources
    {
        get => (bool)GetValue(AllowCredentialSourcesProperty);
        set => SetValue(AllowCredentialSourcesProperty, value);
    }
}

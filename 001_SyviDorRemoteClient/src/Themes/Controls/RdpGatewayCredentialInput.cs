/*
 * Gateway counterpart of RdpCredentialInput with the same four properties. The domain, user name
 * and PasswordContainer bind two-way by default, and AllowCredentialSources defaults to true. The
 * control has no logic of its own; the theme template keyed by this type supplies the editing UI.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Themes.Controls;

public class RdpGatewayCredentialInput : Control
{
    public static readonly DependencyProperty DomainProperty = DependencyProperty.Register(nameof(Domain),
        typeof(string), typeof(RdpGatewayCredentialInput), new FrameworkPropertyMetadata(default(string?))
        {
            BindsTwoWayByDefault = true
        });

    public static readonly DependencyProperty UsernameProperty = DependencyProperty.Register(nameof(Username),
        typeof(string), typeof(RdpGatewayCredentialInput), new FrameworkPropertyMetadata(default(string?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// Editing the container's fields changes the shared instance directly. Replacing the whole
    /// container flows back through the two-way default.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(nameof(Password),
        typeof(PasswordContainer), typeof(RdpGatewayCredentialInput), new FrameworkPropertyMetadata(default(PasswordContainer?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// One-way by default and true unless set, just as on RdpCredentialInput.
    /// </summary>
    public static readonly DependencyProperty AllowCredentialSourcesProperty = DependencyProperty.Register(
        nameof(AllowCredentialSources), typeof(bool), typeof(RdpGatewayCredentialInput),
        new PropertyMetadata(true));

    /// <summary>
    /// Without this override the control would fall back to Control's style and show none of its
    /// properties.
    /// </summary>
    static RdpGatewayCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(RdpGatewayCredentialInput),
            new FrameworkPropertyMetadata(typeof(RdpGatewayCredentialInput)));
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

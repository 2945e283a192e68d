/*
 * Templated input for SSH credentials: a private key file, a user name, a PasswordContainer, a
 * TotpContainer and the credential-source switch. The four data properties bind two-way by
 * default, so a typed user name or a replaced container reaches the bound source.
 * AllowCredentialSources defaults to true.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Themes.Controls;

public class SshCredentialInput : Control
{
    /// <summary>
    /// Through ToFileUpdateValue, the container's FileName and PrivateKey pair decides whether the
    /// stored key is kept, uploaded or cleared.
    /// </summary>
    public static readonly DependencyProperty PrivateKeyProperty = DependencyProperty.Register(nameof(PrivateKey),
        typeof(PrivateKeyContainer), typeof(SshCredentialInput), new FrameworkPropertyMetadata(default(PrivateKeyContainer))
        {
            BindsTwoWayByDefault = true
        });

    public static readonly DependencyProperty UsernameProperty = DependencyProperty.Register(nameof(Username),
        typeof(string), typeof(SshCredentialInput), new FrameworkPropertyMetadata(default(string?))
        {
            BindsTwoWayByDefault = true
        });

    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(nameof(Password),
        typeof(PasswordContainer), typeof(SshCredentialInput), new FrameworkPropertyMetadata(default(PasswordContainer?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// Plain PropertyMetadata: one-way by default and true unless set.
    /// </summary>
    public static readonly DependencyProperty AllowCredentialSourcesProperty = DependencyProperty.Register(
        nameof(AllowCredentialSources), typeof(bool), typeof(SshCredentialInput),
        new PropertyMetadata(true));

    /// <summary>
    /// Holds the TotpContainer and binds two-way like the other data properties.
    /// </summary>
    public static readonly DependencyProperty TotpProperty = DependencyProperty.Register(nameof(Totp),
        typeof(TotpContainer), typeof(SshCredentialInput), new FrameworkPropertyMetadata(default(TotpContainer?))
        {
            BindsTwoWayByDefault = true
        });

    /// <summary>
    /// Points the default style at this type so its theme template is used.
    /// </summary>
    static SshCredentialInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SshCredentialInput),
            new FrameworkPropertyMetadata(typeof(SshCredentialInput)));
    }

    public PrivateKeyContainer? PrivateKey
    {
        get => (PrivateKeyContainer?)GetValue(PrivateKeyProperty);
        set => SetValue(PrivateKeyProperty, value);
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

    public TotpContainer? Totp
    {
        get => (TotpContainer?)GetValue(TotpProperty);
        set => SetValue(TotpProperty, value);
    }
}

/*
 * A templated control for file browser credentials that exposes a private key container, username,
 * account name, a password container and a credential source switch as dependency properties for a
 * theme template. The key, name and password properties bind two-way by default, so values typed
 * into the template flow back to the bound view model without an explicit mode. The control has no
 * behavior of its own: the default style keyed to its type supplies its visuals and wiring.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.CredentialSources;

namespace SyviDor.Remote.Client.Themes.Controls;

/// <summary>
/// FileBrowserCredentialInput
/// </summary>
public class FileBrowserCredentialInput : Control
{
	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty PrivateKeyProperty;
	/// <summary>
	/// PrivateKey
	/// </summary>
	public PrivateKeyContainer? PrivateKey
	{
		// Like Password, this is a container held by reference, so changes to its members bypass
		// this setter.
		get => (PrivateKeyContainer)GetValue(PrivateKeyProperty);
		set => SetValue(PrivateKeyProperty, value);
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty UsernameProperty;
	/// <inheritdoc cref="FileBrowserCredentialType.Username" />
	public string? Username
	{
		get => (string)GetValue(UsernameProperty);
		set => SetValue(UsernameProperty, value);
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty AccountNameProperty;
	/// <inheritdoc cref="FileBrowserCredentialType.AccountName" />
	public string? AccountName
	{
		get => (string)GetValue(AccountNameProperty);
		set => SetValue(AccountNameProperty, value);
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty PasswordProperty;
	/// <summary>
	/// Password
	/// </summary>
	public PasswordContainer? Password
	{
		get => (PasswordContainer)GetValue(PasswordProperty);
		set => SetValue(PasswordProperty, value);
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty AllowCredentialSourcesProperty;
	/// <summary>
	/// Control use of CredentialSource
	/// </summary>
	public bool AllowCredentialSources
	{
		get => (bool)GetValue(AllowCredentialSourcesProperty);
		set => SetValue(AllowCredentialSourcesProperty, value);
	}

	/// <summary>
	/// All readonly property fields must be registered here, before any instance exists, because
	/// the property wrappers read them.
	/// </summary>
	static FileBrowserCredentialInput()
	{
		PrivateKeyProperty = DependencyProperty
			.Register(nameof(PrivateKey),
				typeof(PrivateKeyContainer),
				typeof(FileBrowserCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		UsernameProperty = DependencyProperty
			.Register(nameof(Username),
				typeof(string),
				typeof(FileBrowserCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		AccountNameProperty = DependencyProperty
			.Register(nameof(AccountName),
				typeof(string),
				typeof(FileBrowserCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		PasswordProperty = DependencyProperty
			.Register(nameof(Password),
				typeof(PasswordContainer),
				typeof(FileBrowserCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		// Defaults to true, so credential sources stay available unless they are explicitly
		// disabled.
		AllowCredentialSourcesProperty = DependencyProperty
			.Register(nameof(AllowCredentialSources),
				typeof(bool),
				typeof(FileBrowserCredentialInput),
				new PropertyMetadata(true)
			);

		// Points the default style lookup at this type; without it no template would be found and
		// nothing would render.
		DefaultStyleKeyProperty.OverrideMetadata(typeof(FileBrowserCredentialInput),
			new FrameworkPropertyMetadata(typeof(FileBrowserCredentialInput)));
	}
}

/*
 * A templated control that exposes domain, username, a password container, input configurations
 * and a credential source switch as dependency properties, so that a theme template can bind to
 * them. Domain, Username and Password bind two-way by default, so edits made inside the template
 * reach the bound view model without Mode=TwoWay in the markup. The control holds no logic of its
 * own: its appearance and behavior come from the default style keyed to its type.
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
/// AdditionalAppCredentialInput
/// </summary>
public class AdditionalAppCredentialInput : Control
{
	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty DomainProperty;
	/// <inheritdoc cref="FileBrowserCredentialType.Domain" />
	public string? Domain
	{
		get => (string)GetValue(DomainProperty);
		set => SetValue(DomainProperty, value);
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
	public static readonly DependencyProperty PasswordProperty;
	/// <inheritdoc cref="FileBrowserCredentialType.Password" />
	public PasswordContainer? Password
	{
		// The container is an object held by reference, so changes made to its members do not pass
		// through this setter.
		get => (PasswordContainer)GetValue(PasswordProperty);
		set => SetValue(PasswordProperty, value);
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty InputConfigurationsProperty;
	/// <inheritdoc />
	public InputConfigurations InputConfigurations
	{
		get => (InputConfigurations)GetValue(InputConfigurationsProperty);
		set => SetValue(InputConfigurationsProperty, value);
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
	/// The readonly property fields are assigned here, before any instance exists, which the
	/// property wrappers above depend on.
	/// </summary>
	static AdditionalAppCredentialInput()
	{
		DomainProperty = DependencyProperty
			.Register(nameof(Domain),
				typeof(string),
				typeof(AdditionalAppCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		UsernameProperty = DependencyProperty
			.Register(nameof(Username),
				typeof(string),
				typeof(AdditionalAppCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		PasswordProperty = DependencyProperty
			.Register(nameof(Password),
				typeof(PasswordContainer),
				typeof(AdditionalAppCredentialInput),
				new FrameworkPropertyMetadata(null)
				{
					BindsTwoWayByDefault = true
				}
			);

		// A single InputConfigurations instance is the shared default for every control that does
		// not set its own, so mutating it affects all of them.
		InputConfigurationsProperty = DependencyProperty
			.Register(nameof(InputConfigurations),
				typeof(InputConfigurations),
				typeof(AdditionalAppCredentialInput),
				new PropertyMetadata(new InputConfigurations())
			);

		// Credential sources are offered unless a binding or setter turns them off.
		AllowCredentialSourcesProperty = DependencyProperty
			.Register(nameof(AllowCredentialSources),
				typeof(bool),
				typeof(AdditionalAppCredentialInput),
				new PropertyMetadata(true)
			);

		// Without this override WPF would look up the template keyed to Control and the control
		// would render nothing; with it, the theme style keyed to this type is applied.
		DefaultStyleKeyProperty.OverrideMetadata(typeof(AdditionalAppCredentialInput),
			new FrameworkPropertyMetadata(typeof(AdditionalAppCredentialInput)));
	}
}

/*
 * A templated password input that either holds a typed password or links the password to an entry
 * chosen from an external credential source. Three commands let the template pick a source, change
 * it or drop it. They edit the existing Password container in place, and assign a new empty
 * container only when none is set. The commands are created in OnApplyTemplate from services
 * resolved through the service provider reachable from this element, so they are null until a
 * template has been applied.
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
/// PasswordSelectorBox, with support for CredentialSource
/// </summary>
public class PasswordSelectBox : Control
{
	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty PasswordProperty;
	/// <summary>
	/// Password
	/// </summary>
	public PasswordContainer? Password
	{
		get => (PasswordContainer?)GetValue(PasswordProperty);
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
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty SelectCredentialSourceCommandProperty;
	/// <summary>
	/// SelectCredentialSourceCommand
	/// </summary>
	public Command? SelectCredentialSourceCommand
	{
		get => (Command?)GetValue(SelectCredentialSourceCommandProperty);
		set => SetValue(SelectCredentialSourceCommandProperty, value);
	}
	/// <summary>
	/// Does nothing once the password is already linked to a source, whereas ChangeCredentialSource
	/// always opens the dialog.
	/// </summary>
	private async Task SelectCredentialSource()
	{
		if (Password?.Type == PasswordContainerType.CredentialSource)
			return;

		await ChangeCredentialSource();
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty ChangeCredentialSourceCommandProperty;
	/// <summary>
	/// ChangeCredentialSourceCommand
	/// </summary>
	public Command? ChangeCredentialSourceCommand
	{
		get => (Command?)GetValue(ChangeCredentialSourceCommandProperty);
		set => SetValue(ChangeCredentialSourceCommandProperty, value);
	}
	private async Task ChangeCredentialSource()
	{
		var viewModelFactory = GetServiceProvider().GetRequiredService<IViewModelFactory>();
		var dialogService = GetServiceProvider().GetRequiredService<IDialogService>();
		// The current source id goes to the dialog so that it can start from the existing link,
		// and it is null when no container is set.
		var viewModel = viewModelFactory.CreateSelectCredentialSourceViewModel(Password?.CredentialSourceId);
		// When the dialog is cancelled, or confirmed with nothing chosen, the Password container
		// is left exactly as it was.
		if (await dialogService.ShowDialog(viewModel) is true)
		{
			if (viewModel.SelectedCredential is { } selectedCredential)
			{
				// The typed text is cleared, so a linked container keeps only the source reference
				// and the display name.
				Password ??= PasswordContainer.CreateEmpty();
				Password.Type = PasswordContainerType.CredentialSource;
				Password.PlainTextPassword = string.Empty;
				Password.CredentialSourceId = selectedCredential.SourceId;
				Password.CredentialExternalId = selectedCredential.ExternalId;
				Password.CredentialName = selectedCredential.Name;
			}
		}
	}

	/// <summary>
	/// DependencyProperty
	/// </summary>
	public static readonly DependencyProperty RemoveCredentialSourceCommandProperty;
	/// <summary>
	/// RemoveCredentialSourceCommand
	/// </summary>
	public Command? RemoveCredentialSourceCommand
	{
		get => (Command?)GetValue(RemoveCredentialSourceCommandProperty);
		set => SetValue(RemoveCredentialSourceCommandProperty, value);
	}
	/// <summary>
	/// The command can run only while the password is linked to a credential source.
	/// </summary>
	private bool CanRemoveCredentialSource()
	{
		return Password?.Type == PasswordContainerType.CredentialSource;
	}
	private void RemoveCredentialSource()
	{
		// Returns the container to an empty plain-text password, resetting every link field to an
		// empty string rather than to null.
		Password ??= PasswordContainer.CreateEmpty();
		Password.Type = PasswordContainerType.PlainText;
		Password.PlainTextPassword = string.Empty;
		Password.CredentialSourceId = string.Empty;
		Password.CredentialExternalId = string.Empty;
		Password.CredentialName = string.Empty;
	}

	static PasswordSelectBox()
	{
		// Unlike the credential input controls, this property is not two-way by default, so a
		// container created here through ??= reaches the bound source only when the binding asks
		// for TwoWay.
		PasswordProperty = DependencyProperty
			.Register(nameof(Password),
				typeof(PasswordContainer),
				typeof(PasswordSelectBox),
				new PropertyMetadata(null)
			);

		AllowCredentialSourcesProperty = DependencyProperty
			.Register(nameof(AllowCredentialSources),
				typeof(bool),
				typeof(PasswordSelectBox),
				new PropertyMetadata(true)
			);

		SelectCredentialSourceCommandProperty = DependencyProperty
			.Register(nameof(SelectCredentialSourceCommand),
				typeof(Command),
				typeof(PasswordSelectBox),
				new PropertyMetadata(null)
			);

		ChangeCredentialSourceCommandProperty = DependencyProperty
			.Register(nameof(ChangeCredentialSourceCommand),
				typeof(Command),
				typeof(PasswordSelectBox),
				new PropertyMetadata(null)
			);

		RemoveCredentialSourceCommandProperty = DependencyProperty
			.Register(nameof(RemoveCredentialSourceCommand),
				typeof(Command),
				typeof(PasswordSelectBox),
				new PropertyMetadata(null)
			);

		DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordSelectBox), new FrameworkPropertyMetadata(typeof(PasswordSelectBox)));
	}

	/// <inheritdoc />
	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();

		// A fresh set of commands is built and replaces the previous one each time a template is
		// applied.
		var commandFactory = GetServiceProvider().GetRequiredService<CommandFactory>();
		SelectCredentialSourceCommand = commandFactory.Create(SelectCredentialSource, name: nameof(SelectCredentialSource)).HandleExceptions();
		ChangeCredentialSourceCommand = commandFactory.Create(ChangeCredentialSource, name: nameof(ChangeCredentialSource)).HandleExceptions();
		RemoveCredentialSourceCommand = commandFactory.Create(RemoveCredentialSource, CanRemoveCredentialSource).HandleExceptions();
	}

	/// <summary>
	/// The provider is looked up from this element on every call rather than being cached.
	/// </summary>
	private IServiceProvider GetServiceProvider() => DialogOptions.GetRequiredServiceProvider(this);
}

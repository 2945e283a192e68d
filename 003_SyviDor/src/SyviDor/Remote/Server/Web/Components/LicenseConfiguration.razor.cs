/*
 * Renders a Blazor panel that shows the current license and lets the user activate a license key
 * or deactivate the active license. The render tree is built in code: BuildRenderTree wraps
 * BuildContent in a vertical stack, and BuildContent picks a message bar, detail table, key field
 * and button according to the license type. Rendering and the actions share the License and
 * LicenseKey properties. Refresh reloads the license from the license service and clears the key,
 * both at initialization and after each successful activation or deactivation. Service failures
 * are caught and shown as error dialogs instead of propagating.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;

namespace SyviDor.Remote.Server.Web.Components;

public class LicenseConfiguration : ComponentBase
{
	#region Dependency properties

	[Inject]
	private IDialogService DialogService { get; set; } = null!;

	[Inject]
	private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = null!;

	[Inject]
	private ILicenseService LicenseService { get; set; } = null!;

	#endregion

	#region Properties

	/// <summary>
	/// Null means no license information is available, and BuildContent then renders only a single
	/// text div.
	/// </summary>
	public License? License { get; set; }

	/// <summary>
	/// Two-way bound to the key text field. Refresh resets it to an empty string, which clears the
	/// field after a successful action.
	/// </summary>
	public string? LicenseKey { get; set; }

	#endregion

	#region React on user actions, trigger as well from inside this component

	protected override void OnInitialized()
	{
		// Loads the license before the first render, so BuildContent never sees a stale value from
		// a previous instance.
		Refresh();
	}

	private async Task ActivateLicense()
	{
		// An empty or whitespace-only key makes the button do nothing: no service call and no
		// dialog.
		if (string.IsNullOrWhiteSpace(LicenseKey))
		{
			return;
		}

		try
		{
			await LicenseService.ActivateLicense(LicenseKey);
			// Runs before the success dialog is awaited, so the properties already hold the new
			// license state while the dialog is open.
			Refresh();

			_ = await DialogService.ShowSuccessAsync(
				Texts.LicenseConfiguration_Activation_Success_Message.Format(
					ApplicationOptions.CurrentValue.ApplicationName),
				Texts.LicenseConfiguration_Activation_Success_Title);
		}
		catch (Exception exception)
		{
			// This catch also covers failures from the success dialog itself. The shown text is
			// built from the exception via GetFullMessage.
			_ = await DialogService.ShowErrorAsync(
				Texts.LicenseConfiguration_Activation_Error_Message.Format(
					exception.GetFullMessage()),
				Texts.LicenseConfiguration_Activation_Error_Title);
		}
	}

	private async Task DeactivateLicense()
	{
		try
		{
			IDialogReference informationDialog = await DialogService.ShowConfirmationAsync(
				Texts.LicenseConfiguration_Deactivation_Confirm_Message.Format(
					ApplicationOptions.CurrentValue.ApplicationName),
				Texts.LicenseConfiguration_Deactivation_Confirm_Title,
				Texts.LicenseConfiguration_Deactivation_Confirm_Cancel,
				Texts.LicenseConfiguration_Deactivation_Confirm_Ok);

			// Awaiting Result waits until the user closes the confirmation dialog.
			DialogResult result = await informationDialog.Result;
			// On cancel the license is left untouched and no refresh happens.
			if (result.Cancelled)
			{
				return;
			}

			await LicenseService.DeactivateLicense();
			Refresh();
		}
		catch (Exception exception)
		{
			_ = await DialogService.ShowErrorAsync(
				Texts.LicenseConfiguration_Deactivation_Error_Message.Format(
					exception.GetFullMessage()),
				Texts.LicenseConfiguration_Deactivation_Error_Title);
		}
	}

	#endregion

	private void Refresh()
	{
		License = LicenseService.GetCurrentLicense();
		LicenseKey = string.Empty;
	}

	#region Rendering

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<FluentStack>(0);
		builder.AddComponentParameter(1, nameof(FluentStack.Orientation), Orientation.Vertical);
		builder.AddAttribute(2, nameof(FluentStack.ChildContent), (RenderFragment)BuildContent);
		builder.CloseComponent();
	}

	private void BuildContent(RenderTreeBuilder builder)
	{
		// Copied to a local so that every check and the detail rendering below use one reference.
		License? license = License;
		if (license == null)
		{
			builder.OpenElement(0, "div");
			builder.AddContent(1, Texts.LicenseConfiguration_NoLicenseInfo);
			builder.CloseElement();
			return;
		}

		string applicationName = ApplicationOptions.CurrentValue.ApplicationName;

		if (license.Type == LicenseType.Licensed)
		{
			// Each branch uses its own outer sequence number (2, 3, 4), so the renderer's diff
			// treats a change of license type as different content.
			BuildMessageBar(builder, 2, MessageIntent.Info,
				Texts.LicenseConfiguration_Licensed_Title,
				string.Format(Texts.LicenseConfiguration_Licensed_Message, applicationName));
		}
		else if (license.Type == LicenseType.Demo)
		{
			// With no ValidUntil, null is passed to string.Format, which renders it as an empty
			// string in the message.
			BuildMessageBar(builder, 3, MessageIntent.Info,
				Texts.LicenseConfiguration_Demo_Title,
				string.Format(Texts.LicenseConfiguration_Demo_Message, applicationName,
					license.ValidUntil?.ToShortDateString()));
		}
		else if (license.Type == LicenseType.Unlicensed)
		{
			BuildMessageBar(builder, 4, MessageIntent.Warning,
				Texts.LicenseConfiguration_Unlicensed_Title,
				string.Format(Texts.LicenseConfiguration_Unlicensed_Message, applicationName));
			BuildLabel(builder, 5, Texts.LicenseConfiguration_Contact_Message);
		}

		// A licensed state shows its details and the deactivate button, then returns early so the
		// activation form is skipped. Demo, unlicensed and any other type fall through to the
		// form.
		if (license.Type == LicenseType.Licensed)
		{
			BuildLicenseDetails(builder, 6, license);
			BuildButtonBar(builder, 7, new Icons.Regular.Size24.Dismiss(), DeactivateLicense,
				Texts.LicenseConfiguration_Deactivate_Button);
			return;
		}

		BuildLabel(builder, 8, Texts.LicenseConfiguration_Activate_Header, typo: Typography.Header);

		builder.OpenElement(9, "div");
		builder.AddAttribute(10, "style", "width: 100%;");
		builder.OpenComponent<FluentTextField>(11);
		builder.AddComponentParameter(12, nameof(FluentTextField.Style), "width: 100%;");
		builder.AddComponentParameter(13, nameof(FluentTextField.Label), Texts.LicenseConfiguration_LicenseKey_Label);
		builder.AddComponentParameter(14, nameof(FluentTextField.Placeholder), Texts.LicenseConfiguration_LicenseKey_Placeholder);
		builder.AddComponentParameter(15, nameof(FluentTextField.Value), LicenseKey);
		// ValueChanged writes typed text back into LicenseKey. Together with Value and
		// ValueExpression this forms the two-way binding that bind-Value would generate in markup.
		builder.AddComponentParameter(16, nameof(FluentTextField.ValueChanged),
			EventCallback.Factory.Create<string>(this, value => LicenseKey = value));
		builder.AddComponentParameter(17, nameof(FluentTextField.ValueExpression),
			(Expression<Func<string?>>)(() => LicenseKey));
		builder.CloseComponent();
		builder.CloseElement();

		BuildButtonBar(builder, 18, new Icons.Regular.Size24.Certificate(), ActivateLicense,
			Texts.LicenseConfiguration_Activate_Button);
	}

	/// <summary>
	/// OpenRegion gives the inner sequence numbers their own scope, so these helpers can restart at
	/// 0 and still be called several times under different outer sequences.
	/// </summary>
	private static void BuildLabel(RenderTreeBuilder builder, int sequence, string text,
		Typography? typo = null, FontWeight? weight = null)
	{
		builder.OpenRegion(sequence);
		builder.OpenComponent<FluentLabel>(0);
		// Typo and weight are added only when supplied, so FluentLabel keeps its own defaults
		// otherwise.
		if (typo.HasValue)
		{
			builder.AddComponentParameter(1, nameof(FluentLabel.Typo), typo.Value);
		}
		if (weight.HasValue)
		{
			builder.AddComponentParameter(2, nameof(FluentLabel.Weight), weight.Value);
		}
		builder.AddAttribute(3, nameof(FluentLabel.ChildContent), (RenderFragment)(content => content.AddContent(0, text)));
		builder.CloseComponent();
		builder.CloseRegion();
	}

	private static void BuildMessageBar(RenderTreeBuilder builder, int sequence, MessageIntent intent,
		string title, string message)
	{
		builder.OpenRegion(sequence);
		builder.OpenComponent<FluentMessageBar>(0);
		builder.AddComponentParameter(1, nameof(FluentMessageBar.Intent), (MessageIntent?)intent);
		// Dismissal is disabled so the license status stays visible.
		builder.AddComponentParameter(2, nameof(FluentMessageBar.AllowDismiss), false);
		builder.AddAttribute(3, nameof(FluentMessageBar.ChildContent), (RenderFragment)(content =>
		{
			content.OpenComponent<FluentStack>(0);
			content.AddComponentParameter(1, nameof(FluentStack.Orientation), Orientation.Vertical);
			content.AddAttribute(2, nameof(FluentStack.ChildContent), (RenderFragment)(stack =>
			{
				BuildLabel(stack, 0, title, weight: FontWeight.Bold);
				BuildLabel(stack, 1, message);
			}));
			content.CloseComponent();
		}));
		builder.CloseComponent();
		builder.CloseRegion();
	}

	private static void BuildLicenseDetails(RenderTreeBuilder builder, int sequence, License license)
	{
		builder.OpenRegion(sequence);
		BuildLabel(builder, 0, Texts.LicenseConfiguration_Details_Header, typo: Typography.Header);

		builder.OpenElement(1, "table");
		builder.AddAttribute(2, "style", "margin-bottom: 0;");
		BuildDetailRow(builder, 3, Texts.LicenseConfiguration_Details_License, license.ProductName);
		// A missing ValidUntil shows the unlimited text. A date is shown in the current culture's
		// short format, for example 31.12.2025 under de-DE.
		BuildDetailRow(builder, 4, Texts.LicenseConfiguration_Details_ValidUntil,
			license.ValidUntil.HasValue
				? license.ValidUntil.Value.ToShortDateString()
				: Texts.LicenseConfiguration_Details_ValidUntil_Unlimited);
		BuildDetailRow(builder, 5, Texts.LicenseConfiguration_Details_Users,
			license.EmployeeLimit.HasValue
				? license.EmployeeLimit.Value.ToString()
				: Texts.LicenseConfiguration_Details_Users_Unlimited);
		BuildDetailRow(builder, 6, Texts.LicenseConfiguration_Details_LicensedTo, license.CustomerName);
		builder.CloseElement();
		builder.CloseRegion();
	}

	/// <summary>
	/// The value is taken as object so strings and formatted numbers share one row builder.
	/// AddContent renders it as text, and a null value leaves the cell empty.
	/// </summary>
	private static void BuildDetailRow(RenderTreeBuilder builder, int sequence, string label, object? value)
	{
		builder.OpenRegion(sequence);
		builder.OpenElement(0, "tr");
		builder.OpenElement(1, "td");
		builder.AddAttribute(2, "style", "padding-right: 10px;");
		builder.OpenElement(3, "strong");
		builder.AddContent(4, label);
		builder.CloseElement();
		builder.CloseElement();
		builder.OpenElement(5, "td");
		builder.AddContent(6, value);
		builder.CloseElement();
		builder.CloseElement();
		builder.CloseRegion();
	}

	/// <summary>
	/// Not static, because the click callback is created with this component as receiver, which
	/// lets the component re-render after the handler's task completes.
	/// </summary>
	private void BuildButtonBar(RenderTreeBuilder builder, int sequence, Icon icon, Func<Task> onClick, string text)
	{
		builder.OpenRegion(sequence);
		builder.OpenComponent<FluentStack>(0);
		builder.AddComponentParameter(1, nameof(FluentStack.Orientation), Orientation.Horizontal);
		builder.AddAttribute(2, nameof(FluentStack.ChildContent), (RenderFragment)(stack =>
		{
			// The spacer takes the free width of the horizontal stack, pushing the button to the
			// right end.
			stack.OpenComponent<FluentSpacer>(0);
			stack.CloseComponent();
			stack.OpenComponent<FluentButton>(1);
			stack.AddComponentParameter(2, nameof(FluentButton.IconStart), icon);
			stack.AddComponentParameter(3, nameof(FluentButton.OnClick),
				EventCallback.Factory.Create<MouseEventArgs>(this, onClick));
			stack.AddAttribute(4, nameof(FluentButton.ChildContent), (RenderFragment)(content => content.AddContent(0, text)));
			stack.CloseComponent();
		}));
		builder.CloseComponent();
		builder.CloseRegion();
	}

	#endregion
}

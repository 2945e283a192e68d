/*
 * Edits the OpenID Connect sign-in settings. OnInitialized copies the current AuthOptions into six
 * public properties. The hand-built render tree binds text fields and checkboxes to those
 * properties, and SaveChanges folds them back into a copy of the current options and passes it to
 * the setup service. Those properties are the only state shared between rendering and saving, so
 * SaveChanges relies on OnInitialized having filled them first. Each helper gets a base sequence
 * number and claims a fixed block after it, and the gaps between the call sites leave room for
 * those blocks.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;

namespace SyviDor.Remote.Server.Web.Components;

public class OidcConfiguration : ComponentBase
{
    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    [Inject]
    private ISetupService SetupService { get; set; } = null!;

    [Inject]
    private IOptionsMonitor<AuthOptions> AuthOptions { get; set; } = null!;

    public string Authority { get; set; } = null!;
    public string ClientId { get; set; } = null!;
    public string? Scopes { get; set; }
    public bool ValidateEndpoints { get; set; }
    public bool EnforceSingleSignOn { get; set; }
    public bool CreateNewUsersAutomatically { get; set; }
    
    protected override void OnInitialized()
    {
        var options = AuthOptions.CurrentValue;
        Authority = options.Authority;
        ClientId = options.ClientId;
        Scopes = options.OidcPolicy?.Scopes;
        // A missing policy or an unset flag leaves endpoint validation on: a null OidcPolicy gives
        // true here. The two flags below default to off instead.
        ValidateEndpoints = options.OidcPolicy?.ValidateEndpoints ?? true;
        EnforceSingleSignOn = options.EnforceSingleSignOn ?? false;
        CreateNewUsersAutomatically = options.CreateNewUsersAutomatically ?? false;
    }

    public async Task SaveChanges()
    {
        // The with expression copies the current options, so any setting not edited on this page
        // keeps its value, and only the listed properties are replaced.
        var newOptions = AuthOptions.CurrentValue with
        {
            Authority = Authority,
            ClientId = ClientId,
            OidcPolicy = (AuthOptions.CurrentValue.OidcPolicy ?? new OidcPolicy()) with
            {
                Scopes = Scopes,
                ValidateEndpoints = ValidateEndpoints
            },
            EnforceSingleSignOn = EnforceSingleSignOn,
            CreateNewUsersAutomatically = CreateNewUsersAutomatically,
        };

        // Nothing is persisted until this call. Edits made in the form only change the component's
        // properties.
        await SetupService.UpdateAuthOptions(newOptions);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentStack>(0);
        builder.AddComponentParameter(1, "Orientation", Orientation.Vertical);
        builder.AddComponentParameter(2, "VerticalGap", (int?)10);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
        {
            AddSectionTitle(content, 4, Texts.OidcConfiguration_Title);
            content.AddMarkupContent(8, "\r\n    \r\n    ");

            // AddTextField takes fourteen sequence numbers from its base, so base 9 spans 9 to 22
            // and the spacer uses 23. A new field needs a base past the previous block, or the
            // diff would match frames from different elements.
            AddTextField<Icons.Regular.Size16.Globe>(content, 9,
                Texts.OidcConfiguration_Authority_Label,
                Texts.OidcConfiguration_Authority_Placeholder,
                Authority,
                value => Authority = value!,
                () => Authority);
            content.AddMarkupContent(23, "\r\n\r\n    ");

            AddTextField<Icons.Regular.Size16.Person>(content, 24,
                Texts.OidcConfiguration_ClientId_Label,
                Texts.OidcConfiguration_ClientId_Placeholder,
                ClientId,
                value => ClientId = value!,
                () => ClientId);
            content.AddMarkupContent(38, "\r\n\r\n    ");

            AddTextField<Icons.Regular.Size16.Target>(content, 39,
                Texts.OidcConfiguration_Scopes_Label,
                Texts.OidcConfiguration_Scopes_Placeholder,
                Scopes,
                value => Scopes = value,
                () => Scopes);
            content.AddMarkupContent(53, "\r\n\r\n    ");

            AddSectionTitle(content, 54, Texts.OidcConfiguration_AdditionalSettings_Title);
            content.AddMarkupContent(58, "\r\n    \r\n    ");

            // AddCheckbox takes five numbers, so base 59 covers 59 to 63 and leaves 64 for the
            // spacer.
            AddCheckbox(content, 59,
                Texts.OidcConfiguration_ValidateEndpoints_Label,
                ValidateEndpoints,
                value => ValidateEndpoints = value,
                () => ValidateEndpoints);
            content.AddMarkupContent(64, "\r\n\r\n    ");

            AddCheckbox(content, 65,
                Texts.OidcConfiguration_EnforceSingleSignOn_Label,
                EnforceSingleSignOn,
                value => EnforceSingleSignOn = value,
                () => EnforceSingleSignOn);
            content.AddMarkupContent(70, "\r\n\r\n    ");

            AddCheckbox(content, 71,
                Texts.OidcConfiguration_CreateNewUsers_Label,
                CreateNewUsersAutomatically,
                value => CreateNewUsersAutomatically = value,
                () => CreateNewUsersAutomatically);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses four sequence numbers: the label, its Typo parameter, its child content and the text
    /// inside it.
    /// </summary>
    private static void AddSectionTitle(RenderTreeBuilder builder, int sequence, string title)
    {
        builder.OpenComponent<FluentLabel>(sequence);
        builder.AddComponentParameter(sequence + 1, "Typo", Typography.Header);
        builder.AddAttribute(sequence + 2, "ChildContent", (RenderFragment)(text => text.AddContent(sequence + 3, title)));
        builder.CloseComponent();
    }

    private void AddTextField<TIcon>(
        RenderTreeBuilder builder,
        int sequence,
        string label,
        string placeholder,
        string? value,
        Action<string?> setValue,
        Expression<Func<string?>> valueExpression)
        where TIcon : Icon, new()
    {
        builder.OpenElement(sequence, "div");
        builder.AddAttribute(sequence + 1, "style", "width:100%;");
        builder.OpenComponent<FluentTextField>(sequence + 2);
        builder.AddComponentParameter(sequence + 3, "Label", label);
        builder.AddComponentParameter(sequence + 4, "Placeholder", placeholder);
        builder.AddComponentParameter(sequence + 5, "Style", "width: 100%;");
        builder.AddComponentParameter(sequence + 6, "Value", value);
        // Creating the callback with this component as receiver makes the component re-render
        // after the setter runs, so a typed value reaches both the bound property and the
        // displayed form.
        builder.AddComponentParameter(sequence + 7, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        // Blazor input components use this expression to build the field identifier that
        // edit-context validation keys on.
        builder.AddComponentParameter(sequence + 8, "ValueExpression", valueExpression);
        // The icon goes into the field's start slot as child content. The new() constraint on
        // TIcon lets a fresh icon instance be created and passed as Value.
        builder.AddAttribute(sequence + 9, "ChildContent", (RenderFragment)(icon =>
        {
            icon.OpenComponent<FluentIcon<TIcon>>(sequence + 10);
            icon.AddComponentParameter(sequence + 11, "Value", new TIcon());
            icon.AddComponentParameter(sequence + 12, "Slot", "start");
            icon.AddComponentParameter(sequence + 13, "Color", (Color?)Color.Neutral);
            icon.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void AddCheckbox(
        RenderTreeBuilder builder,
        int sequence,
        string label,
        bool value,
        Action<bool> setValue,
        Expression<Func<bool>> valueExpression)
    {
        // Mirrors the text field's value, callback and expression wiring, but with no wrapper div
        // or icon, hence the smaller five-number block.
        builder.OpenComponent<FluentCheckbox>(sequence);
        builder.AddComponentParameter(sequence + 1, "Label", label);
        builder.AddComponentParameter(sequence + 2, "Value", value);
        builder.AddComponentParameter(sequence + 3, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(sequence + 4, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }
}

/*
 * Renders the root page, which the Authorize attribute limits to authorized users. AuthorizeView
 * then picks content by checking the ServerAdministration policy against the cascaded
 * authentication state. Users who satisfy the policy see an administration title and a description
 * formatted with the configured application name. Everyone else sees a no-rights title and a plain
 * description. Both branches use the same layout, a centred 600px non-dismissible message bar with
 * success intent holding a vertical stack of two labels.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;

namespace SyviDor.Remote.Server.Web.Pages;

//------------------------------//
//---[ INDEX "PAGE" COMPONENT ]---//
//------------------------------//

[Authorize, Route("/")]
public class IndexPage : Microsoft.AspNetCore.Components.ComponentBase
{
    //------------------------------------------------------------------------//
    //---[ INJECTED PROPERTIES ]-----------------------------------//
    //------------------------------------------------------------------------//

    [Inject]
    private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; }

    //------------------------------------------------------------------------//
    //---[ RENDERING ]---------------------------------------------------//
    //------------------------------------------------------------------------//

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // AuthorizeView evaluates the policy and renders exactly one of the two fragments supplied
        // below. If the state changes, it re-renders with the other fragment.
        builder.OpenComponent<AuthorizeView>(0);
        // The policy name is matched by string. It must equal a policy registered with the
        // authorization services, or the policy lookup fails when the view evaluates it.
        builder.AddComponentParameter(1, "Policy", "ServerAdministration");
        // This is a curried lambda: AuthorizeView passes the authentication state as context, and
        // the inner lambda writes the frames into the builder it receives.
        builder.AddAttribute(2, "Authorized", (RenderFragment<AuthenticationState>)(context => frame =>
        {
            frame.OpenElement(3, "div");
            frame.AddAttribute(4, "style", "display: flex; justify-content: center;");
            frame.OpenComponent<FluentMessageBar>(5);
            frame.AddComponentParameter(6, "Intent", (MessageIntent?)MessageIntent.Success);
            frame.AddComponentParameter(7, "Style", "width: 600px;");
            // With AllowDismiss off, the message bar has no close button and stays on the page.
            frame.AddComponentParameter(8, "AllowDismiss", false);
            frame.AddAttribute(9, "ChildContent", (RenderFragment)(message =>
            {
                message.OpenComponent<FluentStack>(10);
                message.AddComponentParameter(11, "Orientation", Orientation.Vertical);
                message.AddAttribute(12, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<FluentLabel>(13);
                    content.AddComponentParameter(14, "Weight", FontWeight.Bold);
                    content.AddAttribute(15, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(16, Texts.IndexPage_Admin_Title);
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(17, "\r\n                    ");
                    content.OpenComponent<FluentLabel>(18);
                    content.AddAttribute(19, "ChildContent", (RenderFragment)(label =>
                    {
                        // The application name is read from the options monitor at render time and
                        // passed to the shared Format extension together with the localized
                        // template.
                        label.AddContent(20, Texts.IndexPage_Admin_Description.Format(ApplicationOptions.CurrentValue.ApplicationName));
                    }));
                    content.CloseComponent();
                }));
                message.CloseComponent();
            }));
            frame.CloseComponent();
            frame.CloseElement();
        }));
        // The NotAuthorized fragment continues the sequence numbers from 22, so its frames never
        // share numbers with the Authorized branch.
        builder.AddAttribute(21, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => frame =>
        {
            frame.OpenElement(22, "div");
            frame.AddAttribute(23, "style", "display: flex; justify-content: center;");
            frame.OpenComponent<FluentMessageBar>(24);
            frame.AddComponentParameter(25, "Intent", (MessageIntent?)MessageIntent.Success);
            frame.AddComponentParameter(26, "Style", "width: 600px;");
            frame.AddComponentParameter(27, "AllowDismiss", false);
            frame.AddAttribute(28, "ChildContent", (RenderFragment)(message =>
            {
                message.OpenComponent<FluentStack>(29);
                message.AddComponentParameter(30, "Orientation", Orientation.Vertical);
                message.AddAttribute(31, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<FluentLabel>(32);
                    content.AddComponentParameter(33, "Weight", FontWeight.Bold);
                    content.AddAttribute(34, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(35, Texts.IndexPage_NoRights_Title);
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(36, "\r\n                    ");
                    content.OpenComponent<FluentLabel>(37);
                    content.AddAttribute(38, "ChildContent", (RenderFragment)(label =>
                    {
                        // Unlike the administrator branch, this description is inserted as is,
                        // without any formatting argument.
                        label.AddContent(39, Texts.IndexPage_NoRights_Description);
                    }));
                    content.CloseComponent();
                }));
                message.CloseComponent();
            }));
            frame.CloseComponent();
            frame.CloseElement();
        }));
        // This closes AuthorizeView after both fragments are attached. Both of them must be set
        // before this close.
        builder.CloseComponent();
    }
}

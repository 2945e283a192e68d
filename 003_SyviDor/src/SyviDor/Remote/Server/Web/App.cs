/*
 * Builds the root component tree of the server's Blazor UI. The page is titled with the configured
 * application name, and everything else sits inside a cascading authentication state, so route
 * authorization and the layout's AuthorizeView can read the user. Inside are a Fluent UI theme,
 * the Fluent service providers, and a Router that shows pages through MainLayout, or shows a
 * no-access title and RedirectToLoginIfNotLoggedIn when access is refused. The tree ends with an
 * error banner and a reconnect dialog that the Blazor client script drives by their element ids.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using RouteData = Microsoft.AspNetCore.Components.RouteData;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Web.Components;
using SyviDor.Remote.Server.Web.Layout;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Web;

/// <summary>
/// Main component.
/// </summary>
public class App : ComponentBase
{
    /// <summary>
    /// Injected <see cref="IOptionsSnapshot{TOptions}"/> for <see cref="ApplicationOptions"/>.
    /// </summary>
    [Inject]
    private IOptionsSnapshot<ApplicationOptions> ApplicationOptions { get; set; } = null!;

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // The integer first arguments are sequence numbers that the renderer uses to match nodes
        // between renders. They are unique and rise in code order through the whole method, nested
        // lambdas included, so any new call needs a fresh number that keeps that order.
        __builder.OpenComponent<PageTitle>(0);
        __builder.AddAttribute(1, "ChildContent", (RenderFragment)(__builder2 =>
        {
            // IOptionsSnapshot is read on each render and yields the options resolved for the
            // current dependency-injection scope.
            __builder2.AddContent(2, ApplicationOptions.Value.ApplicationName);
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\r\n\r\n");
        __builder.OpenComponent<CascadingAuthenticationState>(4);
        __builder.AddAttribute(5, "ChildContent", (RenderFragment)(__builder2 =>
        {
            // System mode makes the theme follow the browser's light or dark preference.
            __builder2.OpenComponent<FluentDesignTheme>(6);
            __builder2.AddComponentParameter(7, "Mode", DesignThemeModes.System);
            __builder2.AddComponentParameter(8, "OfficeColor", (OfficeColor?)OfficeColor.Windows);
            __builder2.AddComponentParameter(9, "StorageName", "theme");
            __builder2.CloseComponent();
            // The loading-theme element uses the same storage name, theme, as the
            // FluentDesignTheme above, so both refer to one stored value; renaming one without the
            // other separates them.
            __builder2.AddMarkupContent(10, "\r\n    <script src=\"_content/Microsoft.FluentUI.AspNetCore.Components/js/loading-theme.js\" type=\"text/javascript\"></script>\r\n    <loading-theme storage-name=\"theme\"></loading-theme>\r\n\r\n    ");
            // These providers give the Fluent toast, dialog, tooltip, message bar and menu
            // services a place in the tree to render into, and they sit above every page.
            __builder2.OpenComponent<FluentToastProvider>(11);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(12, "\r\n    ");
            __builder2.OpenComponent<FluentDialogProvider>(13);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(14, "\r\n    ");
            __builder2.OpenComponent<FluentTooltipProvider>(15);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(16, "\r\n    ");
            __builder2.OpenComponent<FluentMessageBarProvider>(17);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(18, "\r\n    ");
            __builder2.OpenComponent<FluentMenuProvider>(19);
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(20, "\r\n\r\n    ");
            __builder2.OpenComponent<Router>(21);
            // The router only finds routable components in the assembly that contains Program.
            __builder2.AddComponentParameter(22, "AppAssembly", (typeof(Program).Assembly));
            __builder2.AddAttribute(23, "Found", (RenderFragment<RouteData>)(routeData => __builder3 =>
            {
                // AuthorizeRouteView checks the matched page's authorization requirements against
                // the cascaded state and renders authorized pages inside MainLayout unless a page
                // names its own layout.
                __builder3.OpenComponent<AuthorizeRouteView>(24);
                __builder3.AddComponentParameter(25, "RouteData", routeData);
                __builder3.AddComponentParameter(26, "DefaultLayout", (typeof(MainLayout)));
                // When authorization fails, this is shown in place of the page: the title becomes
                // the localized no-access text and RedirectToLoginIfNotLoggedIn is rendered.
                __builder3.AddAttribute(27, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => __builder4 =>
                {
                    __builder4.OpenComponent<PageTitle>(28);
                    __builder4.AddAttribute(29, "ChildContent", (RenderFragment)(__builder5 =>
                    {
                        __builder5.AddContent(30, Texts.App_NoAccess_Title);
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(31, "\r\n                    ");
                    __builder4.OpenComponent<RedirectToLoginIfNotLoggedIn>(32);
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(33, "\r\n            ");
                // After each navigation, focus moves to the first h1 of the new page.
                __builder3.OpenComponent<FocusOnNavigate>(34);
                __builder3.AddComponentParameter(35, "RouteData", routeData);
                __builder3.AddComponentParameter(36, "Selector", "h1");
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(37, "\r\n\r\n    ");
            // The Blazor client script reveals the element with id blazor-error-ui on an unhandled
            // error, so this id must not change.
            __builder2.OpenElement(38, "div");
            __builder2.AddAttribute(39, "id", "blazor-error-ui");
            __builder2.AddContent(40, Texts.App_Error_Message);
            __builder2.AddMarkupContent(41, "\r\n        ");
            __builder2.OpenElement(42, "a");
            // An href with no value points at the current page, so the reload link reloads it.
            __builder2.AddAttribute(43, "href");
            __builder2.AddAttribute(44, "class", "reload");
            __builder2.AddContent(45, Texts.App_Reload);
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(46, "\r\n\r\n    ");
            __builder2.OpenElement(47, "div");
            // The Blazor Server reconnection script finds this id and swaps the hide class for
            // show, failed or rejected state classes as the connection changes; the inner divs
            // hold the text for each state.
            __builder2.AddAttribute(48, "id", "components-reconnect-modal");
            __builder2.AddAttribute(49, "class", "components-reconnect-hide");
            __builder2.OpenElement(50, "div");
            __builder2.AddAttribute(51, "class", "show");
            // The two span strings go into Format as the localized text's placeholders, and the
            // script writes the current attempt and the maximum retries into those span ids. The
            // MarkupString cast renders the whole result as HTML rather than encoded text.
            __builder2.AddContent(52, (MarkupString)Texts.App_Reconnect_Attempting.Format("<span id=\"components-reconnect-current-attempt\"></span>", "<span id=\"components-reconnect-max-retries\"></span>"));
            __builder2.CloseElement();
            __builder2.AddMarkupContent(53, "\r\n        ");
            __builder2.OpenElement(54, "div");
            __builder2.AddAttribute(55, "class", "failed");
            __builder2.AddContent(56, Texts.App_Reconnect_Failed);
            __builder2.AddMarkupContent(57, "\r\n            ");
            __builder2.OpenElement(58, "a");
            __builder2.AddAttribute(59, "href");
            __builder2.AddAttribute(60, "class", "reload");
            __builder2.AddContent(61, Texts.App_Reload);
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.AddMarkupContent(62, "\r\n        ");
            __builder2.OpenElement(63, "div");
            __builder2.AddAttribute(64, "class", "rejected");
            __builder2.AddContent(65, Texts.App_Reconnect_Rejected);
            __builder2.AddMarkupContent(66, "\r\n            ");
            __builder2.OpenElement(67, "a");
            __builder2.AddAttribute(68, "href");
            __builder2.AddAttribute(69, "class", "reload");
            __builder2.AddContent(70, Texts.App_Reload);
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
    }
}

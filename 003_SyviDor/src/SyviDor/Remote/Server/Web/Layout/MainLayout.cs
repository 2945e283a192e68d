/*
 * Lays out pages as a full-width horizontal stack, with a 270-pixel navigation menu on the left
 * and the routed page's Body on the right, and the Layout attribute nests this stack inside
 * SimpleLayout. The Home link always appears. The administration group, with its database,
 * webserver, license and auth links, renders only for users who pass the ServerAdministration
 * policy, judged from the authentication state that App cascades.
 */
using SyviDor.Remote.Server.Resources.Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.FluentUI.AspNetCore.Components;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;

namespace SyviDor.Remote.Server.Web.Layout;

/// <summary>
/// Contains the main layout of the application.
/// Uses the <see cref="SimpleLayout"/> as its outer layout.
/// </summary>
[Layout(typeof(SimpleLayout))]
public class MainLayout : LayoutComponentBase
{
    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Horizontal orientation places the menu column and the content column side by side, and a
        // width of 100% lets the stack span the available space.
        __builder.OpenComponent<FluentStack>(0);
        __builder.AddComponentParameter(1, "Orientation", Orientation.Horizontal);
        __builder.AddComponentParameter(2, "Width", "100%");
        __builder.AddAttribute(3, "ChildContent", (RenderFragment)(__builder2 =>
        {
            // The plain div keeps the menu as a single item of the stack.
            __builder2.OpenElement(4, "div");
            __builder2.OpenComponent<FluentNavMenu>(5);
            // This fixes the menu width at 270 pixels, and the content column takes the rest.
            __builder2.AddComponentParameter(6, "Width", (int?)270);
            __builder2.AddAttribute(7, "ChildContent", (RenderFragment)(__builder3 =>
            {
                __builder3.OpenComponent<FluentNavLink>(8);
                __builder3.AddComponentParameter(9, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16.Home()));
                // The Href is a single space. With NavLinkMatch.All, the link is marked active
                // only when the current URL equals its resolved target exactly, not for every URL
                // that begins with it.
                __builder3.AddComponentParameter(10, "Href", " ");
                __builder3.AddComponentParameter(11, "Match", NavLinkMatch.All);
                __builder3.AddAttribute(12, "ChildContent", (RenderFragment)(__builder4 =>
                {
                    __builder4.AddContent(13, Texts.MainLayout_Home);
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(14, "\r\n            \r\n            ");
                // The content renders only when the cascaded user satisfies the policy registered
                // as ServerAdministration, so this string must match that registration. No
                // NotAuthorized content is given, so other users see nothing here. Hiding the
                // links does not restrict the admin pages; access to them is decided by
                // AuthorizeRouteView in App from each page's own requirements.
                __builder3.OpenComponent<AuthorizeView>(15);
                __builder3.AddComponentParameter(16, "Policy", "ServerAdministration");
                __builder3.AddAttribute(17, "ChildContent", (RenderFragment<AuthenticationState>)(context => __builder4 =>
                {
                    __builder4.OpenComponent<FluentNavGroup>(18);
                    __builder4.AddComponentParameter(19, "Title", Texts.MainLayout_Administration);
                    __builder4.AddComponentParameter(20, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16.Settings()));
                    // Expanded starts the group open, so its links show without a click.
                    __builder4.AddComponentParameter(21, "Expanded", true);
                    __builder4.AddAttribute(22, "ChildContent", (RenderFragment)(__builder5 =>
                    {
                        __builder5.OpenComponent<FluentNavLink>(23);
                        __builder5.AddComponentParameter(24, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16.Database()));
                        // These hrefs have no leading slash, so they resolve against the
                        // document's base address and must match the routes that the admin pages
                        // declare.
                        __builder5.AddComponentParameter(25, "Href", "admin/database");
                        __builder5.AddAttribute(26, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(27, Texts.MainLayout_Database);
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(28, "\r\n                    ");
                        __builder5.OpenComponent<FluentNavLink>(29);
                        __builder5.AddComponentParameter(30, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16.Cloud()));
                        __builder5.AddComponentParameter(31, "Href", "admin/webserver");
                        __builder5.AddAttribute(32, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(33, Texts.MainLayout_Webserver);
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(34, "\r\n                    ");
                        __builder5.OpenComponent<FluentNavLink>(35);
                        __builder5.AddComponentParameter(36, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16.Key()));
                        __builder5.AddComponentParameter(37, "Href", "admin/license");
                        __builder5.AddAttribute(38, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(39, Texts.MainLayout_License);
                        }));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(40, "\r\n                    ");
                        __builder5.OpenComponent<FluentNavLink>(41);
                        __builder5.AddComponentParameter(42, "Icon", (Microsoft.FluentUI.AspNetCore.Components.Icon)(new Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size24.DoorArrowLeft()));
                        __builder5.AddComponentParameter(43, "Href", "admin/auth");
                        __builder5.AddAttribute(44, "ChildContent", (RenderFragment)(__builder6 =>
                        {
                            __builder6.AddContent(45, Texts.MainLayout_Auth);
                        }));
                        __builder5.CloseComponent();
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            // The div closes after the menu, so the content div below becomes the stack's second
            // item.
            __builder2.CloseElement();
            __builder2.AddMarkupContent(46, "\r\n    ");
            __builder2.OpenElement(47, "div");
            __builder2.AddAttribute(48, "style", "width: 100%;");
            // Body holds the page routed into this layout, and the width style lets it fill the
            // space left beside the menu.
            __builder2.AddContent(49, Body);
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
    }
}

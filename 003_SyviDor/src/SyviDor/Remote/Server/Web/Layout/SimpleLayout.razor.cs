using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;
using Microsoft.JSInterop;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Helpers;

namespace SyviDor.Remote.Server.Web.Layout;

public class SimpleLayout : LayoutComponentBase
{
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;

    [Inject]
    private NavigationManager NavigationManager { get; set; } = null!;

    [Inject]
    private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = null!;

    /// <summary>
    /// Flipped by the LanguageButton click and overwritten by the menu's OpenChanged when the menu
    /// closes itself. Without that write-back, the flag would stay true after such a close, and the
    /// next button click would flip it to false instead of reopening the menu.
    /// </summary>
    private bool _languageMenuOpen;
    private bool _helpMenuOpen;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentLayout>(0);
        // The sequence numbers are fixed literals that Blazor's diff uses to match frames between
        // renders. A new frame here needs a new number, not one already used in this fragment.
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<FluentHeader>(0);
            layout.AddAttribute(1, "ChildContent", (RenderFragment)BuildHeader);
            layout.CloseComponent();

            layout.OpenComponent<FluentBodyContent>(2);
            // flex: 1 with overflow-y: auto makes the body take the leftover height and scroll
            // inside it, so the header and the footer stack stay in view.
            layout.AddComponentParameter(3, "Style", "flex: 1; overflow-y: auto; padding: 10px;");
            layout.AddAttribute(4, "ChildContent", (RenderFragment)(body => body.AddContent(0, Body)));
            layout.CloseComponent();

            layout.OpenComponent<FluentStack>(5);
            layout.AddComponentParameter(6, "Orientation", Orientation.Horizontal);
            layout.AddComponentParameter(7, "VerticalAlignment", VerticalAlignment.Center);
            layout.AddComponentParameter(8, "Style", "background: var(--neutral-layer-floating); border-top: calc(var(--stroke-width) * 1px) solid var(--neutral-stroke-rest); padding: 0.7rem 1.25rem 0.7rem 1.25rem;");
            layout.AddAttribute(9, "ChildContent", (RenderFragment)BuildFooter);
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        // Read on every render, so a changed option shows up on the next render of this layout.
        builder.AddContent(0, ApplicationOptions.CurrentValue.ApplicationName);

        builder.OpenComponent<FluentSpacer>(1);
        builder.CloseComponent();

        builder.OpenComponent<AuthorizeView>(2);
        // The authentication state argument is not used. Since no NotAuthorized fragment is given,
        // anonymous users see no button at all.
        builder.AddAttribute(3, "Authorized", (RenderFragment<AuthenticationState>)(context => authorized =>
        {
            authorized.OpenComponent<FluentButton>(0);
            authorized.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Logout));
            authorized.AddComponentParameter(2, "IconStart", new Icons.Regular.Size20.DoorArrowRight());
            authorized.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(0, Texts.SimpleLayout_Logout)));
            authorized.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentLabel>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(label =>
        {
            label.AddContent(0, ApplicationOptions.CurrentValue.Copyright);
            label.AddContent(1, " | ");
            label.AddContent(2, Texts.SimpleLayout_Version);
            label.AddContent(3, ": ");
            label.AddContent(4, ApplicationOptions.CurrentValue.ApplicationVersion);
            // Frames 5 to 7 exist only when IsBeta is true. The frames after the block keep their
            // numbers (8 to 10) either way, so the diff still matches the trailing " (commit)"
            // text.
            if (ApplicationOptions.CurrentValue.IsBeta)
            {
                label.OpenElement(5, "span");
                label.CloseElement();
                label.OpenElement(6, "span");
                label.AddContent(7, Texts.SimpleLayout_Beta);
                label.CloseElement();
            }
            label.AddContent(8, " (");
            label.AddContent(9, ApplicationOptions.CurrentValue.CommitId);
            label.AddContent(10, ")");
        }));
        builder.CloseComponent();

        builder.OpenComponent<FluentSpacer>(2);
        builder.CloseComponent();

        // Sequence 3 opens a region inside AddMenuButton, so that helper can number its own frames
        // from 0 without clashing with the numbers used here.
        AddMenuButton(builder, 3, "LanguageButton", new Icons.Regular.Size20.LocalLanguage(), Texts.SimpleLayout_Language,
            EventCallback.Factory.Create<MouseEventArgs>(this, () => { _languageMenuOpen = !_languageMenuOpen; }));

        builder.OpenComponent<FluentMenu>(4);
        // The anchor must equal the Id given to the button above. The menu finds its button by
        // this string, so renaming one side breaks the positioning.
        builder.AddComponentParameter(5, "Anchor", "LanguageButton");
        builder.AddComponentParameter(6, "VerticalPosition", VerticalPosition.Top);
        builder.AddComponentParameter(7, "Open", _languageMenuOpen);
        // Keeps _languageMenuOpen equal to the menu's real state after the menu closes on its own.
        builder.AddComponentParameter(8, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => { _languageMenuOpen = value; }));
        builder.AddAttribute(9, "ChildContent", (RenderFragment)(menu =>
        {
            // The culture strings "en" and "de" are passed unchanged into the change-language
            // query string.
            AddLanguageItem(menu, 0, "en", Texts.SimpleLayout_English);
            AddLanguageItem(menu, 1, "de", Texts.SimpleLayout_German);
        }));
        builder.CloseComponent();

        AddMenuButton(builder, 10, "HelpButton", new Icons.Regular.Size20.ChatHelp(), Texts.SimpleLayout_Help,
            EventCallback.Factory.Create<MouseEventArgs>(this, () => { _helpMenuOpen = !_helpMenuOpen; }));

        builder.OpenComponent<FluentMenu>(11);
        builder.AddComponentParameter(12, "Anchor", "HelpButton");
        builder.AddComponentParameter(13, "VerticalPosition", VerticalPosition.Top);
        builder.AddComponentParameter(14, "Open", _helpMenuOpen);
        builder.AddComponentParameter(15, "OpenChanged", EventCallback.Factory.Create<bool>(this, value => { _helpMenuOpen = value; }));
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(menu =>
        {
            // Each lambda returns the Task from OpenExternalUrl, and the EventCallback awaits it
            // before re-rendering.
            AddIconItem(menu, 0, new Icons.Regular.Size20.ChatHelp(), Texts.SimpleLayout_HelpAndDocumentation,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenExternalUrl(SyviDorUrls.Help)));
            AddIconItem(menu, 1, new Icons.Regular.Size16.Notebook(), Texts.SimpleLayout_ReleaseNotes,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenExternalUrl(SyviDorUrls.ReleaseNotes)));
            AddIconItem(menu, 2, new Icons.Regular.Size16.Map(), Texts.SimpleLayout_Roadmap,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenExternalUrl(SyviDorUrls.Roadmap)));

            menu.OpenComponent<FluentDivider>(3);
            menu.CloseComponent();

            AddIconItem(menu, 4, new Icons.Regular.Size16.Star(), Texts.SimpleLayout_RequestFeature,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenExternalUrl(SyviDorUrls.FeatureRequest)));
            AddIconItem(menu, 5, new Icons.Regular.Size16.Bug(), Texts.SimpleLayout_ReportBug,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenExternalUrl(SyviDorUrls.BugReport)));

            menu.OpenComponent<FluentDivider>(6);
            menu.CloseComponent();

            // The relative "about" is resolved against the app's base address and navigated inside
            // the app, with no reload.
            AddIconItem(menu, 7, new Icons.Regular.Size16.Info(), Texts.SimpleLayout_About,
                EventCallback.Factory.Create<MouseEventArgs>(this, () => { NavigationManager.NavigateTo("about"); }));
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Href "#" is passed to the button, and the Id is what the matching FluentMenu uses as its
    /// Anchor. The negative vertical margins pull the button into the footer's padding.
    /// </summary>
    private static void AddMenuButton(RenderTreeBuilder builder, int sequence, string id, Icon icon, string text, EventCallback<MouseEventArgs> onClick)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FluentButton>(0);
        builder.AddComponentParameter(1, "Href", "#");
        builder.AddComponentParameter(2, "Id", id);
        builder.AddComponentParameter(3, "Style", "margin-top: -8px; margin-bottom: -8px;");
        builder.AddComponentParameter(4, "OnClick", onClick);
        builder.AddComponentParameter(5, "IconStart", icon);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Each item's callback captures its own culture value, so every item changes to the language
    /// it shows.
    /// </summary>
    private void AddLanguageItem(RenderTreeBuilder builder, int sequence, string culture, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FluentMenuItem>(0);
        builder.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { ChangeLanguage(culture); }));
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Generic so that FluentIcon can be opened with the concrete icon type. Here the type is
    /// inferred from the icon argument, such as Icons.Regular.Size16.Bug.
    /// </summary>
    private static void AddIconItem<TIcon>(RenderTreeBuilder builder, int sequence, TIcon icon, string text, EventCallback<MouseEventArgs> onClick)
        where TIcon : Icon, new()
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FluentMenuItem>(0);
        builder.AddComponentParameter(1, "OnClick", onClick);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            // The icon is wrapped in a flex span assigned to the item's "start" slot, so it
            // renders before the text instead of inline with it.
            content.OpenElement(0, "span");
            content.AddAttribute(1, "style", "display: flex;");
            content.AddAttribute(2, "slot", "start");
            content.OpenComponent<FluentIcon<TIcon>>(3);
            content.AddComponentParameter(4, "Value", icon);
            content.AddComponentParameter(5, "Color", Color.Neutral);
            content.AddComponentParameter(6, "Slot", "start");
            content.CloseComponent();
            content.CloseElement();
            content.AddContent(7, text);
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void Logout(MouseEventArgs obj)
    {
        // forceLoad: false asks NavigationManager for in-app navigation to auth/logout rather than
        // a full browser reload.
        NavigationManager.NavigateTo("auth/logout", forceLoad: false);
    }

    private void ChangeLanguage(string culture)
    {
        // The whole current absolute address, query string included, becomes the return target.
        var requestUrl = NavigationManager.Uri;
        // EscapeDataString keeps the return address's own ? and & inside the single returnUrl
        // value. For example, a current address ending in /x?a=1 is sent as %2Fx%3Fa%3D1. The true
        // argument forces a full load, so the request goes to the server and the page comes back
        // rendered with the chosen culture.
        NavigationManager.NavigateTo($"localization/change-language?language={culture}&returnUrl={Uri.EscapeDataString(requestUrl)}", true);
    }

    private async Task OpenExternalUrl(string url)
    {
        // Calls the browser's window.open with target "_blank", so the link opens in a new tab or
        // window and this page stays loaded. Because the call is awaited, a JS interop failure
        // surfaces in the click handler.
        await JSRuntime.InvokeVoidAsync("open", url, "_blank");
    }
};

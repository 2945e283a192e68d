using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Shared.Extensions;
using Microsoft.Extensions.Options;

using Microsoft.FluentUI.AspNetCore.Components;


namespace SyviDor.Remote.Server.Web.Pages;


//-----------------------//
//---[ ABOUT "PAGE" ]---//
//-----------------------//

[AllowAnonymous, Route("/about"), Microsoft.AspNetCore.Components.Layout(typeof(Web.Layout.SimpleLayout))]
public class AboutPage : ComponentBase
{
    //------------------------------------------------------------------------//
    //---[ PROPERTIES ]--------------------------------------------------//
    //------------------------------------------------------------------------//
    
    [Inject]
    private IDialogService DialogService { get; set; }
    
    /// <summary>
    /// The nested fragments read this through CurrentValue at each use instead of capturing it
    /// once, so each value comes from the monitor when that fragment executes.
    /// </summary>
    [Inject]
    private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; }

    //------------------------------------------------------------------------//
    //---[ RENDERING ]---------------------------------------------------//
    //------------------------------------------------------------------------//

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each sequence number is a constant tied to its call site and rises through the method.
        // Blazor's diff matches frames across renders by these numbers, so they must stay fixed
        // and unique per call site rather than be computed, even for the conditional Beta span
        // further down.
        builder.OpenComponent<FluentStack>(0);
        builder.AddComponentParameter(1, "Orientation", Orientation.Vertical);
        builder.AddComponentParameter(2, "HorizontalAlignment", HorizontalAlignment.Center);
        // The ChildContent lambda does not run here. FluentStack invokes it when it renders its
        // own content, and each nested lambda receives its own builder parameter (cards, card,
        // content and so on).
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(cards =>
        {
            // About card
            cards.OpenComponent<FluentCard>(4);
            // Both cards use the same 430px width, so they line up in the centred vertical column.
            cards.AddComponentParameter(5, "Width", "430px");
            cards.AddAttribute(6, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<FluentStack>(7);
                card.AddComponentParameter(8, "Orientation", Orientation.Vertical);
                card.AddAttribute(9, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<FluentStack>(10);
                    content.AddComponentParameter(11, "Orientation", Orientation.Horizontal);
                    content.AddAttribute(12, "ChildContent", (RenderFragment)(header =>
                    {
                        // The alt text comes from the localized resources. The src is a relative
                        // path, so the browser resolves it against the page's base URL.
                        header.OpenElement(13, "img");
                        header.AddAttribute(14, "alt", Texts.AboutPage_Alt_About);
                        header.AddAttribute(15, "src", "icons/About.png");
                        header.AddAttribute(16, "width", "32px");
                        header.AddAttribute(17, "height", "32px");
                        header.CloseElement();
                        // This whitespace-only markup keeps the inline gap between the icon and
                        // the title, which would otherwise render flush together.
                        header.AddMarkupContent(18, "\r\n                ");
                        header.OpenComponent<FluentLabel>(19);
                        header.AddComponentParameter(20, "Typo", Typography.PaneHeader);
                        header.AddComponentParameter(21, "Weight", FontWeight.Bold);
                        header.AddAttribute(22, "ChildContent", (RenderFragment)(title =>
                        {
                            // AddContent writes the name as encoded text, so any markup characters
                            // in the configured name show literally.
                            title.AddContent(23, ApplicationOptions.CurrentValue.ApplicationName);
                        }));
                        header.CloseComponent();
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(24, "\r\n\r\n            ");

                    content.OpenComponent<FluentLabel>(25);
                    content.AddAttribute(26, "ChildContent", (RenderFragment)(label =>
                    {
                        // The localized description template goes through the shared Format
                        // extension, with the configured application name as its argument.
                        label.AddContent(27, Texts.AboutPage_Description.Format(ApplicationOptions.CurrentValue.ApplicationName));
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(28, "\r\n\r\n            ");

                    content.OpenComponent<FluentLabel>(29);
                    content.AddAttribute(30, "ChildContent", (RenderFragment)(label =>
                    {
                        // This prefix is raw markup and not a localized resource, so it stays the
                        // same in every language.
                        label.AddMarkupContent(31, "\r\n                Version: ");
                        label.AddContent(32, ApplicationOptions.CurrentValue.ApplicationVersion);
                        // The Beta span and its sequence number 33 appear only when IsBeta is set,
                        // and the diff treats them as inserted or removed. Example: version 1.2
                        // with IsBeta true renders "Version: 1.2 Beta (" then the commit id, then
                        // ")".
                        if (ApplicationOptions.CurrentValue.IsBeta)
                        {
                            label.AddMarkupContent(33, "<span> Beta</span>");
                        }
                        // This is encoded text, not markup. Its leading spaces collapse to a
                        // single space in HTML, which separates the version or Beta marker from
                        // the opening parenthesis.
                        label.AddContent(34, "                (");
                        label.AddContent(35, ApplicationOptions.CurrentValue.CommitId);
                        label.AddMarkupContent(36, ")\r\n                <br>                \r\n                ");
                        label.AddContent(37, ApplicationOptions.CurrentValue.Copyright);
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(38, "\r\n\r\n            ");

                    content.OpenComponent<FluentLabel>(39);
                    content.AddAttribute(40, "ChildContent", (RenderFragment)(label =>
                    {
                        // The localized credit text appears before the external icon link on the
                        // same line.
                        label.AddContent(41, Texts.AboutPage_Icons_From);
                        label.AddMarkupContent(42, "\r\n                ");
                        label.OpenComponent<FluentAnchor>(43);
                        label.AddComponentParameter(44, "Href", "https://icons8.com");
                        // Target _blank opens the credit link in a new browsing context, so the
                        // about page stays open.
                        label.AddComponentParameter(45, "Target", "_blank");
                        label.AddComponentParameter(46, "Appearance", (Appearance?)Appearance.Hypertext);
                        label.AddAttribute(47, "ChildContent", (RenderFragment)(link =>
                        {
                            link.AddMarkupContent(48, "\r\n                    icons8.com\r\n                ");
                        }));
                        label.CloseComponent();
                        label.AddMarkupContent(49, "\r\n                <br>\r\n                ");
                        label.OpenComponent<FluentAnchor>(50);
                        // This link's action comes from the OnClick callback below, not from
                        // navigating to its Href.
                        label.AddComponentParameter(51, "Href", "#");
                        label.AddComponentParameter(52, "Appearance", (Appearance?)Appearance.Hypertext);
                        // Creating the callback with this as receiver means that, once
                        // ShowOpenSourceSoftware's task completes, ComponentBase's event handling
                        // re-renders this page.
                        label.AddComponentParameter(53, "OnClick", EventCallback.Factory.Create(this, ShowOpenSourceSoftware));
                        label.AddAttribute(54, "ChildContent", (RenderFragment)(link =>
                        {
                            link.AddContent(55, Texts.AboutPage_OpenSource_Link);
                        }));
                        label.CloseComponent();
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();
            }));
            cards.CloseComponent();
            // The whitespace markup between the two cards mirrors the spacing inside the cards and
            // keeps them as separate siblings of the outer stack.
            cards.AddMarkupContent(56, "\r\n\r\n    ");

            // Contact card
            cards.OpenComponent<FluentCard>(57);
            // This uses the same fixed width as the about card above, so both cards have equal
            // size.
            cards.AddComponentParameter(58, "Width", "430px");
            cards.AddAttribute(59, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<FluentStack>(60);
                card.AddComponentParameter(61, "Orientation", Orientation.Vertical);
                card.AddAttribute(62, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<FluentStack>(63);
                    content.AddComponentParameter(64, "Orientation", Orientation.Horizontal);
                    content.AddAttribute(65, "ChildContent", (RenderFragment)(header =>
                    {
                        header.OpenElement(66, "img");
                        header.AddAttribute(67, "alt", Texts.AboutPage_Alt_Contact);
                        header.AddAttribute(68, "src", "icons/Contact.png");
                        header.AddAttribute(69, "width", "32px");
                        header.AddAttribute(70, "height", "32px");
                        header.CloseElement();
                        header.AddMarkupContent(71, "\r\n                ");
                        header.OpenComponent<FluentLabel>(72);
                        header.AddComponentParameter(73, "Typo", Typography.PaneHeader);
                        header.AddComponentParameter(74, "Weight", FontWeight.Bold);
                        header.AddAttribute(75, "ChildContent", (RenderFragment)(title =>
                        {
                            title.AddContent(76, Texts.AboutPage_Contact_Title);
                        }));
                        header.CloseComponent();
                    }));
                    content.CloseComponent();
                    content.AddMarkupContent(77, "\r\n\r\n            ");

                    // The contact details form a table with two cells per row, a localized label
                    // and a link. The inline style removes the table's bottom margin so the card
                    // ends right after the last row.
                    content.OpenElement(78, "table");
                    content.AddAttribute(79, "style", "margin-bottom: 0px;");

                    // Each row opens tr and td, adds the label component, closes the cell, then
                    // opens a second cell for the link. The two CloseElement calls after the
                    // anchor close that cell and the row, and opens and closes must balance for
                    // the tree to nest correctly.
                    content.OpenElement(80, "tr");
                    content.OpenElement(81, "td");
                    content.OpenComponent<FluentLabel>(82);
                    content.AddAttribute(83, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(84, Texts.AboutPage_Contact_Website_Label);
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.AddMarkupContent(85, "\r\n                    ");
                    content.OpenElement(86, "td");
                    content.OpenComponent<FluentAnchor>(87);
                    // The website link opens in a new browsing context. Its visible text is a
                    // separate markup string, so changing the address means editing both.
                    content.AddComponentParameter(88, "Href", "https://www.vendor.example");
                    content.AddComponentParameter(89, "Appearance", (Appearance?)Appearance.Hypertext);
                    content.AddComponentParameter(90, "Target", "_blank");
                    content.AddAttribute(91, "ChildContent", (RenderFragment)(link =>
                    {
                        link.AddMarkupContent(92, "\r\n                            https://www.vendor.example\r\n                        ");
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.CloseElement();
                    content.AddMarkupContent(93, "\r\n                ");

                    content.OpenElement(94, "tr");
                    content.OpenElement(95, "td");
                    content.OpenComponent<FluentLabel>(96);
                    content.AddAttribute(97, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(98, Texts.AboutPage_Contact_Email_General_Label);
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.AddMarkupContent(99, "\r\n                    ");
                    content.OpenElement(100, "td");
                    content.OpenComponent<FluentAnchor>(101);
                    // A mailto link hands the address to the user's mail client. As with the
                    // website row, the Href and the displayed text are separate strings.
                    content.AddComponentParameter(102, "Href", "mailto:info@vendor.example");
                    content.AddComponentParameter(103, "Appearance", (Appearance?)Appearance.Hypertext);
                    content.AddComponentParameter(104, "Target", "_blank");
                    content.AddAttribute(105, "ChildContent", (RenderFragment)(link =>
                    {
                        link.AddMarkupContent(106, "\r\n                            info@vendor.example\r\n                        ");
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.CloseElement();
                    content.AddMarkupContent(107, "\r\n                ");

                    content.OpenElement(108, "tr");
                    content.OpenElement(109, "td");
                    content.OpenComponent<FluentLabel>(110);
                    content.AddAttribute(111, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(112, Texts.AboutPage_Contact_Email_Sales_Label);
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.AddMarkupContent(113, "\r\n                    ");
                    content.OpenElement(114, "td");
                    content.OpenComponent<FluentAnchor>(115);
                    // The sales row follows the same cell layout as the general address row and is
                    // the last row before the table closes.
                    content.AddComponentParameter(116, "Href", "mailto:sales@vendor.example");
                    content.AddComponentParameter(117, "Appearance", (Appearance?)Appearance.Hypertext);
                    content.AddComponentParameter(118, "Target", "_blank");
                    content.AddAttribute(119, "ChildContent", (RenderFragment)(link =>
                    {
                        link.AddMarkupContent(120, "\r\n                            sales@vendor.example\r\n                        ");
                    }));
                    content.CloseComponent();
                    content.CloseElement();
                    content.CloseElement();

                    // This closes the table opened at the start of the contact section. It comes
                    // only after all three rows have been closed.
                    content.CloseElement();
                }));
                card.CloseComponent();
            }));
            cards.CloseComponent();
        }));
        // This closes the outer FluentStack opened first. The two cards are the only children its
        // ChildContent produced.
        builder.CloseComponent();
    }

    //------------------------------------------------------------------------//
    //---[ METHODS ]----------------------------------------------------//
    //------------------------------------------------------------------------//

    private async Task ShowOpenSourceSoftware()
    {
        // The overlay click is set not to dismiss the dialog, and both default primary and
        // secondary actions are disabled.
        var parameters = new DialogParameters()
        {
            PreventDismissOnOverlayClick = true,
            PrimaryActionEnabled = false,
            SecondaryActionEnabled = false,
        };
        
        // ShowDialogAsync returns once the dialog is shown and yields a reference, not the
        // outcome.
        var dialog = await DialogService.ShowDialogAsync<Web.Components.OpenSourceSoftwareDialog>(parameters);
        
        // Awaiting Result keeps the click handler running until the dialog closes. The re-render
        // that the EventCallback triggers therefore happens after closing.
        var result = await dialog.Result;
    }
}

/*
 * Shows a dialog listing third-party software with its version and license. OnInitializedAsync
 * replaces the initially empty list with the result of the software service. Blazor renders once
 * before that await completes, so the table can briefly show no rows. BuildRenderTree then builds
 * a header with a dismiss button and title, a body with two labels and a scrollable table with one
 * row per entry, and a hidden footer.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Web.Components;

public class OpenSourceSoftwareDialog : ComponentBase, IDialogContentComponent
{
    [Inject]
    private IOpenSourceSoftwareService OpenSourceSoftwareService { get; set; } = null!;

    [Inject]
    private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = null!;

    /// <summary>
    /// Starts empty rather than null, so the first render, which can happen before GetSoftware
    /// returns, iterates over nothing instead of failing.
    /// </summary>
    public List<Software> OpenSourceSoftware { get; set; } = new List<Software>();

    protected override async Task OnInitializedAsync()
    {
        OpenSourceSoftware = await OpenSourceSoftwareService.GetSoftware();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentDialogHeader>(0);
        // The dismiss button in the header closes the dialog, since the footer below is hidden.
        builder.AddComponentParameter(1, "ShowDismiss", (bool?)true);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(header =>
        {
            header.OpenComponent<FluentLabel>(3);
            header.AddComponentParameter(4, "Typo", Typography.PaneHeader);
            header.AddComponentParameter(5, "Weight", FontWeight.Bold);
            header.AddAttribute(6, "ChildContent", (RenderFragment)(title => title.AddContent(7, Texts.OpenSourceSoftwareDialog_Title)));
            header.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\r\n\r\n");

        builder.OpenComponent<FluentDialogBody>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(body =>
        {
            body.OpenComponent<FluentStack>(11);
            body.AddComponentParameter(12, "Orientation", Orientation.Vertical);
            body.AddAttribute(13, "ChildContent", (RenderFragment)(stack =>
            {
                AddLabel(stack, 14, Texts.OpenSourceSoftwareDialog_Description);
                stack.AddMarkupContent(17, "\r\n        ");
                AddLabel(stack, 18, Texts.OpenSourceSoftwareDialog_Gratitude);
                stack.AddMarkupContent(21, "\r\n        \r\n        ");

                stack.OpenElement(22, "div");
                // The wrapper caps the table at 200 pixels and scrolls vertically, so a long list
                // does not stretch the dialog.
                stack.AddAttribute(23, "style", "max-height: 200px; overflow-y: auto; width: 100%;");
                stack.OpenElement(24, "table");
                stack.AddAttribute(25, "style", "margin-bottom: 0px; width: 100%;");
                // Every row reuses sequence numbers 26 to 44. With no key set, the diff matches
                // rows by position, so a changed list updates cells in place rather than moving
                // rows.
                foreach (var software in OpenSourceSoftware)
                {
                    stack.OpenElement(26, "tr");
                    // AddLinkCell takes seven numbers, so base 27 spans 27 to 33 and the spacer
                    // uses 34. The license cell at 38 ends at 44, just below the 45 used after the
                    // body.
                    AddLinkCell(stack, 27, software.Url, software.Name);
                    stack.AddMarkupContent(34, "\r\n                        ");
                    stack.OpenElement(35, "td");
                    stack.AddContent(36, software.Version);
                    stack.CloseElement();
                    stack.AddMarkupContent(37, "\r\n                        ");
                    AddLinkCell(stack, 38, software.LicenseUrl, software.License);
                    stack.CloseElement();
                }
                stack.CloseElement();
                stack.CloseElement();
            }));
            body.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(45, "\r\n\r\n");

        builder.OpenComponent<FluentDialogFooter>(46);
        // Passing false hides the footer area of the dialog.
        builder.AddComponentParameter(47, "Visible", false);
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses three sequence numbers: the label, its child content and the text.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenComponent<FluentLabel>(sequence);
        builder.AddAttribute(sequence + 1, "ChildContent", (RenderFragment)(content => content.AddContent(sequence + 2, text)));
        builder.CloseComponent();
    }

    private static void AddLinkCell(RenderTreeBuilder builder, int sequence, string href, string text)
    {
        builder.OpenElement(sequence, "td");
        builder.OpenComponent<FluentAnchor>(sequence + 1);
        builder.AddComponentParameter(sequence + 2, "Appearance", (Appearance?)Appearance.Hypertext);
        builder.AddComponentParameter(sequence + 3, "Href", href);
        // Target _blank opens each link in a new browser tab or window, so the dialog stays open
        // in the app.
        builder.AddComponentParameter(sequence + 4, "Target", "_blank");
        builder.AddAttribute(sequence + 5, "ChildContent", (RenderFragment)(content => content.AddContent(sequence + 6, text)));
        builder.CloseComponent();
        builder.CloseElement();
    }
}

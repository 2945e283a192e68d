/*
 * Shows a Fluent UI dialog that asks for a database name and creates that database on a server
 * whose host, port, username and password come in as the dialog content. The render tree builds a
 * header with a title, a body with a description and a bound name field, and a footer with create
 * and cancel buttons. Create runs SaveAsync, which raises CreatingDatabase while the setup service
 * works, so the field is disabled and the button shows its loading state. On success the dialog
 * closes with the returned name as an Ok result; on failure an error dialog appears and this
 * dialog stays open for another try.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.FluentUI.AspNetCore.Components;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Helpers;

namespace SyviDor.Remote.Server.Web.Components;

public class CreateNewDatabaseDialog : ComponentBase, IDialogContentComponent<CreateNewDatabaseDialog.Args> {

    [InjectAttribute]
    private IDialogService DialogService { get; set; } = default!;

    [InjectAttribute]
    private ISetupService SetupService { get; set; } = default!;

    [InjectAttribute]
    private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = default!;

    /// <summary>
    /// Bound two-way to the text field and passed to CreateNewDatabase as typed; it stays null
    /// until the field first reports a change.
    /// </summary>
    public string DatabaseName { get; set; }

    /// <summary>
    /// Drives both the field's Disabled and the create button's Loading, so the user cannot edit or
    /// resubmit while a creation is running.
    /// </summary>
    public bool CreatingDatabase { get; set; } = false;

    [CascadingParameter]
    public FluentDialog Dialog { get; set; } = default!;

    [ParameterAttribute]
    public Args Content { get; set; } = default!;

    /// <summary>
    /// Sequence numbers are fixed literals per source position so the renderer can match frames
    /// between renders; they must not be computed or reused, and the markup strings in between only
    /// carry whitespace.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<FluentDialogHeader>(0);
        builder.AddComponentParameter(1, "ShowDismiss", (bool?)true);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(header => {
            header.OpenComponent<FluentLabel>(3);
            header.AddComponentParameter(4, "Typo", Typography.PaneHeader);
            header.AddComponentParameter(5, "Weight", FontWeight.Bold);
            header.AddAttribute(6, "ChildContent", (RenderFragment)(label => {
                label.AddContent(7, Texts.CreateNewDatabaseDialog_Title);
            }));
            header.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(8, "\r\n\r\n");

        builder.OpenComponent<FluentDialogBody>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(body => {
            body.OpenComponent<FluentStack>(11);
            body.AddComponentParameter(12, "Orientation", Orientation.Vertical);
            body.AddAttribute(13, "ChildContent", (RenderFragment)(stack => {
                stack.OpenComponent<FluentLabel>(14);
                stack.AddAttribute(15, "ChildContent", (RenderFragment)(label => {
                    // Reads CurrentValue on each render, so a changed application name in the
                    // options shows up the next time the dialog renders.
                    label.AddContent(16, StringExtensions.Format(Texts.CreateNewDatabaseDialog_Description, this.ApplicationOptions.CurrentValue.ApplicationName));
                }));
                stack.CloseComponent();
                stack.AddMarkupContent(17, "\r\n        ");

                stack.OpenElement(18, "div");
                stack.AddAttribute(19, "style", "width:100%;");
                stack.OpenComponent<FluentTextField>(20);
                stack.AddComponentParameter(21, "Label", Texts.CreateNewDatabaseDialog_Name_Label);
                stack.AddComponentParameter(22, "Placeholder", Texts.CreateNewDatabaseDialog_Name_Placeholder);
                stack.AddComponentParameter(23, "Disabled", this.CreatingDatabase);
                stack.AddComponentParameter(24, "Style", "width:100%;");
                stack.AddComponentParameter(25, "Value", this.DatabaseName);
                // Writes typed text back into DatabaseName; ValueExpression below tells the field
                // which property it edits.
                stack.AddComponentParameter(26, "ValueChanged", EventCallback.Factory.Create<string>(this, value => { this.DatabaseName = value; }));
                stack.AddComponentParameter(27, "ValueExpression", (Expression<Func<string>>)(() => this.DatabaseName));
                stack.AddAttribute(28, "ChildContent", (RenderFragment)(field => {
                    field.OpenComponent<FluentIcon<Icons.Regular.Size16.Database>>(29);
                    field.AddComponentParameter(30, "Value", new Icons.Regular.Size16.Database());
                    field.AddComponentParameter(31, "Slot", "start");
                    field.AddComponentParameter(32, "Color", (Color?)Color.Neutral);
                    field.CloseComponent();
                }));
                stack.CloseComponent();
                stack.CloseElement();
            }));
            body.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(33, "\r\n\r\n");

        builder.OpenComponent<FluentDialogFooter>(34);
        builder.AddAttribute(35, "ChildContent", (RenderFragment)(footer => {
            footer.OpenComponent<FluentButton>(36);
            footer.AddComponentParameter(37, "Appearance", (Appearance?)Appearance.Accent);
            // Passing this as receiver makes the component re-render around the handler, which is
            // how the CreatingDatabase changes reach the UI.
            footer.AddComponentParameter(38, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(SaveAsync)));
            footer.AddComponentParameter(39, "IconStart", (Icon)new Icons.Regular.Size20.Add());
            footer.AddComponentParameter(40, "Loading", this.CreatingDatabase);
            footer.AddAttribute(41, "ChildContent", (RenderFragment)(button => {
                button.AddContent(42, Texts.CreateNewDatabaseDialog_Create_Button);
            }));
            footer.CloseComponent();
            footer.AddMarkupContent(43, "\r\n    ");

            footer.OpenComponent<FluentButton>(44);
            footer.AddComponentParameter(45, "Appearance", (Appearance?)Appearance.Neutral);
            footer.AddComponentParameter(46, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(CancelAsync)));
            footer.AddAttribute(47, "ChildContent", (RenderFragment)(button => {
                button.AddContent(48, Texts.CreateNewDatabaseDialog_Cancel_Button);
            }));
            footer.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private async Task SaveAsync() {

        // The setter lambda lets the helper drive CreatingDatabase for the whole using block,
        // which covers both the success and the error path.
        using (DisposableFlag.Set(f => CreatingDatabase = f)) {
            try {
                string resultName = await this.SetupService.CreateNewDatabase(this.Content.Host, this.Content.Port,  this.Content.Username, this.Content.Password, this.DatabaseName);
                // The dialog result carries the name the service returned, not DatabaseName, so
                // callers should read the result value.
                await this.Dialog.CloseAsync(DialogResult.Ok(resultName));
            } catch (Exception ex) {
                // The full exception message goes into a separate error dialog; this dialog is not
                // closed, keeping the entered name for a retry.
                await this.DialogService.ShowErrorAsync(ex.GetFullMessage(), "Fehler beim Erstellen der Datenbank");
            }
        }
    }

    private async Task CancelAsync() {
        await Dialog.CancelAsync();
    }

    /// <summary>
    /// Connection data for the target server, passed positionally in the order Host, Port,
    /// Username, Password.
    /// </summary>
    public record Args (string Host, int Port, string Username, string Password);
}

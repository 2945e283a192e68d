using System.Linq.Expressions;
using SyviDor.Remote.Shared.Helpers;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using Icons = Microsoft.FluentUI.AspNetCore.Components.Icons;
using Microsoft.JSInterop;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Web.Components;
using SyviDor.Remote.Server.Web.Layout;
using ProblemDetails = Microsoft.AspNetCore.Mvc.ProblemDetails;

namespace SyviDor.Remote.Server.Web.Pages.Auth;

/// <summary>
/// Sign-in page. A blank form starts single sign-on through a browser script, and filled fields go
/// to password login. The two redirect components render ahead of the form on every render.
/// </summary>
[AllowAnonymous]
[Route("/auth")]
[Layout(typeof(SimpleLayout))]
public class AuthPage : ComponentBase
{
    [SupplyParameterFromQuery]
    public string? ReturnUrl { get; set; }
    [CascadingParameter]
    public Task<AuthenticationState>? AuthenticationState { get; set; }
    [Inject]
    private IOptionsMonitor<AuthOptions> AuthOptions { get; set; }
    [Inject]
    private IDialogService DialogService { get; set; }
    [Inject]
    private IJSRuntime JSRuntime { get; set; }
    
    public string? EmailAddress { get; set; }
    public string? Password { get; set; }
    public bool IsLoading { get; private set; }

    private async Task OnLoginFormSubmit()
    {
        // IsLoading is driven by this flag for the whole call, including the awaited interop. The
        // fields and button read it to disable input while a request is pending.
        using (DisposableFlag.Set(f => IsLoading = f))
        {
            // Whitespace-only return URLs become null, so the script gets no value rather than a
            // blank string.
            string? returnUrl = !string.IsNullOrWhiteSpace(ReturnUrl) ? ReturnUrl : null;
            
            // Single sign-on starts only when both fields are blank. If just one field is filled,
            // it still goes to password login and the other value is sent as it is.
            ProblemDetails? error = string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(Password)
                ? await JSRuntime.InvokeAsync<ProblemDetails?>(
                    "tryStartExternalLogin", 
                    returnUrl
                )
                : await JSRuntime.InvokeAsync<ProblemDetails?>(
                    "tryCookieLogin", 
                    EmailAddress,
                    Password,
                    returnUrl
                );

            // A null result means the script reported no problem, and nothing more happens here.
            if (error is not null)
            {
                // A problem without Detail still shows the dialog, with an empty message.
                await DialogService.ShowErrorAsync(error.Detail ?? string.Empty, Texts.AuthPage_LoginFailed_Title);
            }
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals so the renderer can match frames between renders. Gaps
    /// are harmless, but reusing or computing them breaks that matching.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<RedirectToIndexIfLoggedIn>(0);
        builder.CloseComponent();
        builder.OpenComponent<RedirectToSetupIfSetupNotCompleted>(2);
        builder.CloseComponent();

        builder.OpenComponent<FluentGrid>(4);
        builder.AddComponentParameter(5, "Justify", JustifyContent.Center);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(gridBuilder =>
        {
            gridBuilder.OpenComponent<FluentGridItem>(7);
            gridBuilder.AddComponentParameter(8, "xs", (int?)12);
            gridBuilder.AddComponentParameter(9, "sm", (int?)6);
            gridBuilder.AddComponentParameter(10, "md", (int?)4);
            gridBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(itemBuilder =>
            {
                itemBuilder.OpenComponent<EditForm>(12);
                // The page itself is the model, so the validation messages bind to its
                // EmailAddress and Password.
                itemBuilder.AddComponentParameter(13, "Model", this);
                itemBuilder.AddComponentParameter(14, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, OnLoginFormSubmit));
                itemBuilder.AddAttribute(15, "ChildContent", (RenderFragment<EditContext>)(editContext => formBuilder =>
                {
                    formBuilder.OpenComponent<DataAnnotationsValidator>(16);
                    formBuilder.CloseComponent();

                    formBuilder.OpenComponent<FluentStack>(18);
                    formBuilder.AddComponentParameter(19, "Orientation", Orientation.Vertical);
                    formBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(stackBuilder =>
                    {
                        stackBuilder.OpenComponent<FluentCard>(21);
                        stackBuilder.AddAttribute(22, "ChildContent", (RenderFragment)(cardBuilder =>
                        {
                            cardBuilder.OpenComponent<FluentStack>(23);
                            cardBuilder.AddComponentParameter(24, "Orientation", Orientation.Vertical);
                            cardBuilder.AddAttribute(25, "ChildContent", (RenderFragment)(fieldsBuilder =>
                            {
                                fieldsBuilder.OpenComponent<FluentStack>(26);
                                fieldsBuilder.AddComponentParameter(27, "Orientation", Orientation.Horizontal);
                                fieldsBuilder.AddAttribute(28, "ChildContent", (RenderFragment)(headerBuilder =>
                                {
                                    headerBuilder.OpenElement(29, "img");
                                    headerBuilder.AddAttribute(30, "alt", Texts.AuthPage_Login_ImageAlt);
                                    headerBuilder.AddAttribute(31, "src", "icons/Login.png");
                                    headerBuilder.AddAttribute(32, "width", "32px");
                                    headerBuilder.AddAttribute(33, "height", "32px");
                                    headerBuilder.CloseElement();

                                    headerBuilder.OpenComponent<FluentLabel>(35);
                                    headerBuilder.AddComponentParameter(36, "Typo", Typography.PaneHeader);
                                    headerBuilder.AddComponentParameter(37, "Weight", FontWeight.Bold);
                                    headerBuilder.AddAttribute(38, "ChildContent", (RenderFragment)(labelBuilder =>
                                    {
                                        labelBuilder.AddContent(39, Texts.AuthPage_Login_Title);
                                    }));
                                    headerBuilder.CloseComponent();
                                }));
                                fieldsBuilder.CloseComponent();

                                fieldsBuilder.OpenElement(41, "div");
                                fieldsBuilder.AddAttribute(42, "style", "width: 100%");
                                fieldsBuilder.OpenComponent<FluentTextField>(43);
                                fieldsBuilder.AddComponentParameter(44, "Label", Texts.AuthPage_Email_Label);
                                // CurrentValue is read on each render, so a changed SSO setting
                                // alters the hint on the next render without a reload.
                                fieldsBuilder.AddComponentParameter(45, "Placeholder", AuthOptions.CurrentValue.SingleSignOnConfigured() ? Texts.AuthPage_Email_PlaceholderSSO : Texts.AuthPage_Email_Placeholder);
                                fieldsBuilder.AddComponentParameter(46, "Disabled", IsLoading);
                                // Immediate pushes each keystroke into EmailAddress, so a submit
                                // right after typing sees the current text.
                                fieldsBuilder.AddComponentParameter(47, "Immediate", true);
                                fieldsBuilder.AddComponentParameter(48, "Style", "width: 100%;");
                                fieldsBuilder.AddComponentParameter(49, "Value", EmailAddress);
                                fieldsBuilder.AddComponentParameter(50, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => EmailAddress = value));
                                // ValueExpression identifies the field to the edit context. The
                                // ValidationMessage below uses the same expression.
                                fieldsBuilder.AddComponentParameter(51, "ValueExpression", (Expression<Func<string?>>)(() => EmailAddress));
                                fieldsBuilder.AddAttribute(52, "ChildContent", (RenderFragment)(iconBuilder =>
                                {
                                    iconBuilder.OpenComponent<FluentIcon<Icons.Regular.Size16.Mail>>(53);
                                    iconBuilder.AddComponentParameter(54, "Value", new Icons.Regular.Size16.Mail());
                                    iconBuilder.AddComponentParameter(55, "Slot", "start");
                                    iconBuilder.AddComponentParameter(56, "Color", Color.Neutral);
                                    iconBuilder.CloseComponent();
                                }));
                                fieldsBuilder.CloseComponent();
                                fieldsBuilder.OpenComponent<ValidationMessage<string?>>(58);
                                fieldsBuilder.AddComponentParameter(59, "For", (Expression<Func<string?>>)(() => EmailAddress));
                                fieldsBuilder.CloseComponent();
                                fieldsBuilder.CloseElement();

                                fieldsBuilder.OpenElement(61, "div");
                                fieldsBuilder.AddAttribute(62, "style", "width: 100%");
                                fieldsBuilder.OpenComponent<FluentTextField>(63);
                                fieldsBuilder.AddComponentParameter(64, "Label", Texts.AuthPage_Password_Label);
                                fieldsBuilder.AddComponentParameter(65, "Placeholder", AuthOptions.CurrentValue.SingleSignOnConfigured() ? Texts.AuthPage_Password_PlaceholderSSO : Texts.AuthPage_Password_Placeholder);
                                fieldsBuilder.AddComponentParameter(66, "TextFieldType", (TextFieldType?)TextFieldType.Password);
                                fieldsBuilder.AddComponentParameter(67, "Disabled", IsLoading);
                                fieldsBuilder.AddComponentParameter(68, "Immediate", true);
                                fieldsBuilder.AddComponentParameter(69, "Style", "width: 100%;");
                                fieldsBuilder.AddComponentParameter(70, "Value", Password);
                                fieldsBuilder.AddComponentParameter(71, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => Password = value));
                                fieldsBuilder.AddComponentParameter(72, "ValueExpression", (Expression<Func<string?>>)(() => Password));
                                fieldsBuilder.AddAttribute(73, "ChildContent", (RenderFragment)(iconBuilder =>
                                {
                                    iconBuilder.OpenComponent<FluentIcon<Icons.Regular.Size16.Password>>(74);
                                    iconBuilder.AddComponentParameter(75, "Value", new Icons.Regular.Size16.Password());
                                    iconBuilder.AddComponentParameter(76, "Slot", "start");
                                    iconBuilder.AddComponentParameter(77, "Color", Color.Neutral);
                                    iconBuilder.CloseComponent();
                                }));
                                fieldsBuilder.CloseComponent();
                                fieldsBuilder.OpenComponent<ValidationMessage<string?>>(79);
                                fieldsBuilder.AddComponentParameter(80, "For", (Expression<Func<string?>>)(() => Password));
                                fieldsBuilder.CloseComponent();
                                fieldsBuilder.CloseElement();
                            }));
                            cardBuilder.CloseComponent();
                        }));
                        stackBuilder.CloseComponent();

                        stackBuilder.OpenComponent<FluentButton>(82);
                        // Submit makes EditForm validate and then call OnValidSubmit, so no click
                        // handler is needed.
                        stackBuilder.AddComponentParameter(83, "Type", (ButtonType?)ButtonType.Submit);
                        // Shows the busy state while IsLoading is set during a request.
                        stackBuilder.AddComponentParameter(84, "Loading", IsLoading);
                        stackBuilder.AddComponentParameter(85, "IconStart", (Icon)new Icons.Regular.Size16.ArrowRight());
                        stackBuilder.AddComponentParameter(86, "Style", "align-self:end;");
                        stackBuilder.AddAttribute(87, "ChildContent", (RenderFragment)(buttonBuilder =>
                        {
                            buttonBuilder.AddContent(88, Texts.AuthPage_Login_Button);
                        }));
                        stackBuilder.CloseComponent();
                    }));
                    formBuilder.CloseComponent();
                }));
                itemBuilder.CloseComponent();
            }));
            gridBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
}

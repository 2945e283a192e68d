/*
 * Renders an anonymous setup wizard at /setup entirely through hand-written render-tree code, with
 * seven steps in order: welcome, license, database, webserver, master key, admin user and finish.
 * BuildSteps composes each step from AddStep, StepCard and the body builders, and the four
 * configuration steps capture references to their child components into private fields. Each of
 * those steps has an OnChange handler that calls SaveChanges on its captured component when the
 * wizard moves forward, and cancels the move when saving returns false. Finishing the wizard asks
 * ISetupService to restart the service, then hands the public URL to a browser script and sets
 * IsRestarting, which shows a full-screen overlay on the next render.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.FluentUI.AspNetCore.Components;
using Microsoft.JSInterop;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Server.Web.Components;
using SyviDor.Remote.Server.Web.Layout;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Web.Pages.Setup;

/// <summary>
/// The page has no authorization requirement, so it renders for any visitor;
/// RedirectToIndexIfSetupCompleted is the only thing rendered ahead of the wizard.
/// </summary>
[AllowAnonymous]
[Route("/setup")]
[Layout(typeof(SimpleLayout))]
public class SetupPage : ComponentBase
{
    /// <summary>
    /// References to the four configuration components, assigned by the capture callbacks in
    /// DescribedConfiguration when Blazor renders each one; until then they hold null despite the
    /// null! initializer, and the OnChange handlers call SaveChanges on them directly, so a step's
    /// component must have rendered before its handler runs.
    /// </summary>
    private DatabaseConfiguration _databaseConfiguration = null!;
    private WebserverConfiguration _webserverConfiguration = null!;
    private MasterKeyConfiguration _masterKeyConfiguration = null!;
    private AdminUserConfiguration _adminUserConfiguration = null!;

    /// <summary>
    /// Options are read through CurrentValue at the moment of use, so a configuration reload is
    /// picked up by the welcome text, the finish text and the restart URL.
    /// </summary>
    [Inject] private IOptionsMonitor<WebserverOptions> WebserverOptions { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private ISetupService SetupService { get; set; } = null!;

    /// <summary>
    /// Local flag to know if the service is already restarting.
    /// </summary>
    public bool IsRestarting { get; private set; } = false;

    public SetupPage()
    {
        // These FluentWizard labels are static, so assigning them changes the button texts of
        // every FluentWizard in the process, using the Texts values resolved when this page
        // instance is created.
        FluentWizard.LabelButtonNext = Texts.SetupPage_Button_Next;
        FluentWizard.LabelButtonPrevious = Texts.SetupPage_Button_Previous;
        FluentWizard.LabelButtonDone = Texts.SetupPage_Button_Done;
    }

    /// <summary>
    /// Steps are indexed in the order BuildSteps adds them, so the database step is index 2.
    /// </summary>
    private async Task OnDatabaseStepOnChange(FluentWizardStepChangeEventArgs obj)
    {
        // A target below 2 (going back to license or welcome) skips saving; a target of 3 saves
        // first, and a false result cancels the move, keeping the user on this step.
        if (obj.TargetIndex < 2)
            return;

        var databaseConfigurationCompleted = await _databaseConfiguration.SaveChanges();
        if(databaseConfigurationCompleted == false)
            obj.IsCancelled = true;
    }

    
    /// <summary>
    /// Same pattern as the database step shifted by one: webserver is index 3, so returning to 2 or
    /// below skips SaveChanges, while moving to 4 requires a successful save.
    /// </summary>
    private async Task OnWebserverStepOnChange(FluentWizardStepChangeEventArgs obj)
    {
        if(obj.TargetIndex < 3)
            return;

        var webserverConfigurationCompleted = await _webserverConfiguration.SaveChanges();
        if (webserverConfigurationCompleted == false)
            obj.IsCancelled = true;
    }

    /// <summary>
    /// Master key is index 4; only a move to 5 or beyond triggers SaveChanges.
    /// </summary>
    private async Task OnMasterKeyStepOnChange(FluentWizardStepChangeEventArgs obj)
    {
        if (obj.TargetIndex < 4)
            return;

        var masterKeyConfigurationCompleted = await _masterKeyConfiguration.SaveChanges();
        if (masterKeyConfigurationCompleted == false)
            obj.IsCancelled = true;
    }

    /// <summary>
    /// Admin user is index 5; only a move to the finish step (6) triggers SaveChanges.
    /// </summary>
    private async Task OnAdminUserStepOnChange(FluentWizardStepChangeEventArgs obj)
    {
        if (obj.TargetIndex < 5)
            return;

        var adminUserConfigurationCompleted = await _adminUserConfiguration.SaveChanges();
        if (adminUserConfigurationCompleted == false)
            obj.IsCancelled = true;
    }

    /// <summary>
    /// Bound to the wizard's OnFinish callback with this page as receiver, so Blazor re-renders the
    /// page once the returned task completes.
    /// </summary>
    private async Task OnWizardFinished()
    {
        var isRestarting = await SetupService.RestartThisService();
        // On a false result an info dialog is shown and awaited until it closes; IsRestarting
        // stays false and the overlay stays hidden.
        if (isRestarting == false)
        {
            // Restarting failed
            var dialogReference = await DialogService.ShowInfoAsync(Texts.SetupPage_RestartFailed_Message, Texts.SetupPage_RestartFailed_Title);
            await dialogReference.Result;
            return;
        }

        // Try to connect to the webserver after the restart
        var url = WebserverOptions.CurrentValue.GetResolvedPublicUrl();
        // If the browser page lacks a function named tryConnectAfterServerRestart, InvokeVoidAsync
        // throws and IsRestarting is never set.
        await JSRuntime.InvokeVoidAsync("tryConnectAfterServerRestart", url);

        // Set last, so the overlay only appears after the script call returns; the re-render that
        // follows this handler passes Visible = true in BuildRestartOverlay.
        IsRestarting = true;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Rendered first with no parameters, at sequence 0, ahead of the wizard at 1.
        builder.OpenComponent<RedirectToIndexIfSetupCompleted>(0);
        builder.CloseComponent();

        builder.OpenComponent<FluentWizard>(1);
        builder.AddComponentParameter(2, "StepperPosition", StepperPosition.Top);
        builder.AddComponentParameter(3, "DisplayStepNumber", WizardStepStatus.Current | WizardStepStatus.Next);
        builder.AddComponentParameter(4, "Height", "100%");
        builder.AddComponentParameter(5, "OnFinish", EventCallback.Factory.Create(this, OnWizardFinished));
        // Steps is a fragment built by BuildSteps, so the whole step list is rebuilt on every
        // render of the page.
        builder.AddAttribute(6, "Steps", (RenderFragment)BuildSteps);
        builder.CloseComponent();
    }

    private void BuildSteps(RenderTreeBuilder builder)
    {
        // Base sequences are spaced five apart because AddStep uses base through base + 4; for
        // example, the database step occupies 10 to 14 and the webserver step starts at 15. The
        // welcome card passes null for areaRestricted so FluentCard keeps its own default, while
        // every other card passes false.
        AddStep(builder, 0, Texts.SetupPage_Welcome_Label, Texts.SetupPage_Welcome_Summary, null,
            StepCard(Texts.SetupPage_Welcome_ImageAlt, "icons/Welcome.png", Texts.SetupPage_Welcome_Title, null, BuildWelcomeBody));

        AddStep(builder, 5, Texts.SetupPage_License_Label, Texts.SetupPage_License_Summary, null,
            StepCard(Texts.SetupPage_License_ImageAlt, "icons/License.png", Texts.SetupPage_License_Title, false, licenseBuilder =>
            {
                licenseBuilder.OpenComponent<LicenseConfiguration>(0);
                licenseBuilder.CloseComponent();
            }));

        // The capture lambda stores the rendered component in _databaseConfiguration, which
        // OnDatabaseStepOnChange then saves; the next three steps pair their fields and handlers
        // the same way.
        AddStep(builder, 10, Texts.SetupPage_Database_Label, Texts.SetupPage_Database_Summary, OnDatabaseStepOnChange,
            StepCard(Texts.SetupPage_Database_ImageAlt, "icons/Database.png", Texts.SetupPage_Database_Title, false,
                DescribedConfiguration<DatabaseConfiguration>(Texts.SetupPage_Database_Description, component => _databaseConfiguration = component)));

        AddStep(builder, 15, Texts.SetupPage_Webserver_Label, Texts.SetupPage_Webserver_Summary, OnWebserverStepOnChange,
            StepCard(Texts.SetupPage_Webserver_ImageAlt, "icons/Webserver.png", Texts.SetupPage_Webserver_Title, false,
                DescribedConfiguration<WebserverConfiguration>(Texts.SetupPage_Webserver_Description, component => _webserverConfiguration = component)));

        AddStep(builder, 20, Texts.SetupPage_MasterKey_Label, Texts.SetupPage_MasterKey_Summary, OnMasterKeyStepOnChange,
            StepCard(Texts.SetupPage_MasterKey_ImageAlt, "icons/MasterKey.png", Texts.SetupPage_MasterKey_Title, false,
                DescribedConfiguration<MasterKeyConfiguration>(Texts.SetupPage_MasterKey_Description, component => _masterKeyConfiguration = component)));

        AddStep(builder, 25, Texts.SetupPage_Admin_Label, Texts.SetupPage_Admin_Summary, OnAdminUserStepOnChange,
            StepCard(Texts.SetupPage_Admin_ImageAlt, "icons/Admin.png", Texts.SetupPage_Admin_Title, false,
                DescribedConfiguration<AdminUserConfiguration>(Texts.SetupPage_Admin_Description, component => _adminUserConfiguration = component)));

        // Only the finish card gets an overlay, so the restart spinner is attached to the last
        // step.
        AddStep(builder, 30, Texts.SetupPage_Finish_Label, Texts.SetupPage_Finish_Summary, null,
            StepCard(Texts.SetupPage_Finish_ImageAlt, "icons/Finish.png", Texts.SetupPage_Finish_Title, false, BuildFinishBody, BuildRestartOverlay));
    }

    /// <summary>
    /// OnChange is added only when a handler is given; skipping sequence + 3 is harmless because
    /// the remaining sequence numbers still increase.
    /// </summary>
    private void AddStep(RenderTreeBuilder builder, int sequence, string label, string summary,
        Func<FluentWizardStepChangeEventArgs, Task>? onChange, RenderFragment content)
    {
        builder.OpenComponent<FluentWizardStep>(sequence);
        builder.AddComponentParameter(sequence + 1, "Label", label);
        builder.AddComponentParameter(sequence + 2, "Summary", summary);
        if (onChange != null)
            builder.AddComponentParameter(sequence + 3, "OnChange", EventCallback.Factory.Create<FluentWizardStepChangeEventArgs>(this, onChange));
        builder.AddAttribute(sequence + 4, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds a centered 600px card whose header row shows the 32px icon and bold title, followed
    /// by body; the overlay, when given, goes after the vertical stack inside the card, and
    /// AreaRestricted is set only when areaRestricted has a value.
    /// </summary>
    private static RenderFragment StepCard(string imageAlt, string iconPath, string title, bool? areaRestricted,
        RenderFragment body, RenderFragment? overlay = null) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "display: flex; justify-content: center;");
        builder.OpenComponent<FluentCard>(2);
        builder.AddComponentParameter(3, "Width", "600px");
        if (areaRestricted.HasValue)
            builder.AddComponentParameter(4, "AreaRestricted", areaRestricted.Value);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<FluentStack>(0);
            cardBuilder.AddComponentParameter(1, "Orientation", Orientation.Vertical);
            cardBuilder.AddAttribute(2, "ChildContent", (RenderFragment)(stackBuilder =>
            {
                stackBuilder.OpenComponent<FluentStack>(0);
                stackBuilder.AddComponentParameter(1, "Orientation", Orientation.Horizontal);
                stackBuilder.AddAttribute(2, "ChildContent", (RenderFragment)(headerBuilder =>
                {
                    headerBuilder.OpenElement(0, "img");
                    headerBuilder.AddAttribute(1, "alt", imageAlt);
                    headerBuilder.AddAttribute(2, "src", iconPath);
                    headerBuilder.AddAttribute(3, "width", "32px");
                    headerBuilder.AddAttribute(4, "height", "32px");
                    headerBuilder.CloseElement();
                    headerBuilder.OpenComponent<FluentLabel>(5);
                    headerBuilder.AddComponentParameter(6, "Typo", Typography.PaneHeader);
                    headerBuilder.AddComponentParameter(7, "Weight", FontWeight.Bold);
                    headerBuilder.AddAttribute(8, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(0, title)));
                    headerBuilder.CloseComponent();
                }));
                stackBuilder.CloseComponent();
                stackBuilder.AddContent(3, body);
            }));
            cardBuilder.CloseComponent();
            if (overlay != null)
                cardBuilder.AddContent(3, overlay);
        }));
        builder.CloseComponent();
        builder.CloseElement();
    };

    /// <summary>
    /// Emits the description label at sequences 0 and 1, then the component at 2 with a reference
    /// capture at 3. The captured instance is the TComponent opened at 2, so the cast back to
    /// TComponent holds, and captureReference receives it after each render that creates the
    /// component.
    /// </summary>
    private static RenderFragment DescribedConfiguration<TComponent>(string description, Action<TComponent> captureReference)
        where TComponent : IComponent => builder =>
    {
        AddLabel(builder, 0, description);
        builder.OpenComponent<TComponent>(2);
        builder.AddComponentReferenceCapture(3, component => captureReference((TComponent)component));
        builder.CloseComponent();
    };

    private void BuildWelcomeBody(RenderTreeBuilder builder)
    {
        // Read once and used both in the welcome message and in the license feature item.
        var applicationName = ApplicationOptions.CurrentValue.ApplicationName;

        // Sequences step by two because AddLabel and AddListItem each use sequence and sequence +
        // 1; the list items run from 8 to 15 and the closing label takes 16.
        AddLabel(builder, 0, Texts.SetupPage_Welcome_Message.Format(applicationName));
        AddLabel(builder, 2, Texts.SetupPage_Welcome_Description);
        AddLabel(builder, 4, Texts.SetupPage_Welcome_Features_Intro);

        builder.OpenElement(6, "ul");
        builder.AddAttribute(7, "style", "margin-bottom: 0;");
        AddListItem(builder, 8, Texts.SetupPage_Welcome_Features_License.Format(applicationName));
        AddListItem(builder, 10, Texts.SetupPage_Welcome_Features_Database);
        AddListItem(builder, 12, Texts.SetupPage_Welcome_Features_Webserver);
        AddListItem(builder, 14, Texts.SetupPage_Welcome_Features_MasterKey);
        builder.CloseElement();

        AddLabel(builder, 16, Texts.SetupPage_Welcome_NextStep);
    }

    private void BuildFinishBody(RenderTreeBuilder builder)
    {
        AddLabel(builder, 0, Texts.SetupPage_Finish_Message.Format(ApplicationOptions.CurrentValue.ApplicationName));
        AddLabel(builder, 2, Texts.SetupPage_Finish_Description);
    }

    /// <summary>
    /// A non-dismissable full-screen overlay with a progress ring, whose visibility follows
    /// IsRestarting, so it blocks the page once the restart request has succeeded.
    /// </summary>
    private void BuildRestartOverlay(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FluentOverlay>(0);
        builder.AddComponentParameter(1, "Opacity", (double?)0.4);
        builder.AddComponentParameter(2, "FullScreen", true);
        builder.AddComponentParameter(3, "Dismissable", false);
        builder.AddComponentParameter(4, "Visible", IsRestarting);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(overlayBuilder =>
        {
            overlayBuilder.OpenComponent<FluentProgressRing>(0);
            overlayBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Uses sequence and sequence + 1, so consecutive calls in one builder must leave a gap of two.
    /// </summary>
    private static void AddLabel(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenComponent<FluentLabel>(sequence);
        builder.AddAttribute(sequence + 1, "ChildContent", (RenderFragment)(labelBuilder => labelBuilder.AddContent(0, text)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Also uses sequence and sequence + 1, matching AddLabel's spacing so both can share one
    /// numbering run.
    /// </summary>
    private static void AddListItem(RenderTreeBuilder builder, int sequence, string text)
    {
        builder.OpenElement(sequence, "li");
        builder.AddContent(sequence + 1, text);
        builder.CloseElement();
    }
}

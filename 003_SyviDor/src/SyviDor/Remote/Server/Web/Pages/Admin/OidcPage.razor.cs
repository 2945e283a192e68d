/*
 * Admin-only page at /admin/auth; saving asks the embedded OIDC configuration component to save
 * its changes, then shows a success toast once that call completes.
 */
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Web.Components;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.FluentUI.AspNetCore.Components;
using static Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size20;

namespace SyviDor.Remote.Server.Web.Pages.Admin;

[Authorize(Policy = "ServerAdministration")]
[Route("/admin/auth")]
public partial class OidcPage : ComponentBase
{
  private OidcConfiguration _authConfiguration = null!;

  [Inject]
  private IToastService ToastService { get; set; } = null!;

  private async Task OnSave()
  {
    await _authConfiguration.SaveChanges();
    ToastService.ShowSuccess(Texts.OidcPage_SaveSuccess);
  }
}

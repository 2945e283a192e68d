using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;

using SyviDor.Remote.Server.Web.Components;


namespace SyviDor.Remote.Server.Web.Pages.Admin;


[Authorize(Policy = "ServerAdministration")]
public partial class LicensePage : ComponentBase
{
    
}

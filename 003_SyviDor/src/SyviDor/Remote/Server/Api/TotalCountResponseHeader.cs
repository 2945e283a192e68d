/*
 * Writes the total item count into the X-Total-Count response header when Wolverine runs this side
 * effect.
 */
using Microsoft.AspNetCore.Http;
using Wolverine;

namespace SyviDor.Remote.Server.Api;

public class TotalCountResponseHeader(int totalCount) : ISideEffect
{
    public const string Header = "X-Total-Count";
    
    public void Execute(HttpContext context)
    {
        context.Response.Headers[Header] = totalCount.ToString();
    }
}

/*
 * Middleware that sets the current user from the request principal, runs the rest of the pipeline,
 * and then clears it.
 */
namespace SyviDor.Remote.Server.Api.Auth;

public class CurrentUserMiddleware
{
    private readonly RequestDelegate _next;

    public CurrentUserMiddleware(RequestDelegate next)
    {
        _next = next;
    }

    public async Task InvokeAsync(HttpContext context, ICurrentUserService currentUserService)
    {
        using var _ = currentUserService.UseCurrentUser(context.User);
        
        await _next(context);
    }
}

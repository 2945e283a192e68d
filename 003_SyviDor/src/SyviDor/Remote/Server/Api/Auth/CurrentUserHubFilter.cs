/*
 * A SignalR hub filter that sets the current user around each hub method call, connect and
 * disconnect, so hub code can read it from ICurrentUserService.
 */
using Microsoft.AspNetCore.SignalR;

namespace SyviDor.Remote.Server.Api.Auth;

public class CurrentUserHubFilter : IHubFilter
{
    private readonly ICurrentUserService _currentUserService;

    public CurrentUserHubFilter(ICurrentUserService currentUserService)
    {
        _currentUserService = currentUserService;
    }

    public async ValueTask<object?> InvokeMethodAsync(HubInvocationContext invocationContext,
        Func<HubInvocationContext, ValueTask<object?>> next)
    {
        // Because of the using declaration, disposal happens only after the awaited next call
        // finishes, so the user stays set for the whole invocation and is cleared afterward.
        using var _ = _currentUserService.UseCurrentUser(invocationContext.Context.User!);

        return await next(invocationContext);
    }

    public async Task OnConnectedAsync(HubLifetimeContext context, Func<HubLifetimeContext, Task> next)
    {
        using var _ = _currentUserService.UseCurrentUser(context.Context.User!);

        await next(context);
    }

    public async Task OnDisconnectedAsync(HubLifetimeContext context, Exception? exception,
        Func<HubLifetimeContext, Exception?, Task> next)
    {
        using var _ = _currentUserService.UseCurrentUser(context.Context.User!);

        await next(context, exception);
    }
}

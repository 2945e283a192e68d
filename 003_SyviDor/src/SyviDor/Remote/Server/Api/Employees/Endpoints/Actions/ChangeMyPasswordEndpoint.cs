using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Employees.Endpoints.Actions;

public static class ChangeMyPasswordEndpoint
{
    /// <summary>
    /// Loads the caller's own document. When no problem is returned, the employee in the tuple
    /// becomes Post's employee argument.
    /// </summary>
    public static async Task<(ProblemDetails, Entities.Employee?)> Load(ChangeMyPassword request,
        ICurrentUserService currentUserService, IPasswordHasher passwordHasher, IDocumentSession documentSession)
    {
        var user = await documentSession.LoadAsync<Entities.Employee>(currentUserService.RequiredCurrentUser.Id);

        // The signed-in user has no stored document, so the request is answered as unauthenticated
        // (401).
        if (user == null)
        {
            return (new ProblemDetails
            {
                Detail = Texts.ChangeMyPassword_Load_UserNotFound,
                Status = 401
            }, null);
        }

        // The old password is checked before the equality test, so a wrong old password never gets
        // the same-password message.
        if (!passwordHasher.Verify(request.OldPassword, user.PasswordHash))
        {
            return (new ProblemDetails
            {
                Detail = Texts.ChangeMyPassword_Load_WrongOldPassword,
                Status = 400
            }, null);
        }
        
        if (request.OldPassword == request.NewPassword)
        {
            return (new ProblemDetails
            {
                Detail = Texts.ChangeMyPassword_Load_SamePassword,
                Status = 400
            }, null);
        }

        return (WolverineContinue.NoProblems, user);
    }

    [Authorize]
    [WolverinePost("/api/employees/me/actions/change-password")]
    public static void Post(ChangeMyPassword request, Entities.Employee employee, IPasswordHasher passwordHasher,
        IDocumentSession documentSession)
    {
        employee.PasswordHash = passwordHasher.HashPassword(request.NewPassword);

        documentSession.Store(employee);
    }
}

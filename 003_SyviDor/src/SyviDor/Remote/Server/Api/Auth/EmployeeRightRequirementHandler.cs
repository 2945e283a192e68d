/*
 * Resolves the per-right authorization policies. Each requirement carries a selector such as x =>
 * x.SomeRight. The handler reads the user id from the claims and asks IEmployeeRightsCache whether
 * that employee has the selected right.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Attributes;

namespace SyviDor.Remote.Server.Api.Auth;

public class EmployeeRightRequirement : IAuthorizationRequirement
{
    public EmployeeRightRequirement(Expression<Func<EmployeeRights, bool>> rightSelector)
    {
        RightSelector = rightSelector;
    }

    public Expression<Func<EmployeeRights, bool>> RightSelector { get; }
}

/// <summary>
/// Keeps Wolverine from treating this class as a message handler, since its name ends in "Handler".
/// </summary>
[WolverineIgnore]
public class EmployeeRightRequirementHandler : AuthorizationHandler<EmployeeRightRequirement>
{
    private readonly IEmployeeRightsCache _employeeRightsCache;

    public EmployeeRightRequirementHandler(IEmployeeRightsCache employeeRightsCache)
    {
        _employeeRightsCache = employeeRightsCache;
    }
    
    protected override async Task HandleRequirementAsync(
        AuthorizationHandlerContext context,
        EmployeeRightRequirement requirement)
    {
        var currentUser = Auth.CurrentUser.GetCurrentUser(context.User);

        if (currentUser is null)
        {
            // Calling Fail, rather than just returning, makes the policy fail even if another
            // handler succeeds.
            context.Fail();
            return;
        }
        
        var hasRight = await _employeeRightsCache.HasRight(currentUser.Id, requirement.RightSelector);

        if (hasRight)
        {
            context.Succeed(requirement);
        }
        else
        {
            context.Fail();
        }
    }
}

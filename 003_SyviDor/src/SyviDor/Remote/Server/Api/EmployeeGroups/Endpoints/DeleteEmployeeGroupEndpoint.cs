using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.EmployeeGroups.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.EmployeeGroups.Endpoints;

public static class DeleteEmployeeGroupEndpoint
{
    [Authorize(Policy = "EmployeeGroupManagement")]
    [WolverineDelete("/api/employeegroups/{id}")]
    public static void Delete([Document(Required = true, MaybeSoftDeleted = false)] Entities.EmployeeGroup employeeGroup, IDocumentSession session, IActionLogService actionLogService)
    {
        // This is a soft delete since EmployeeGroup is ISoftDeleted, so the group stays stored
        // with Deleted set, and the removal is then logged.
        session.Delete(employeeGroup);
        actionLogService.EmployeeGroupDeleted(employeeGroup);
    }
}

/*
 * Applies a partial update to a stored export. Wolverine calls Validate first: a ProblemDetails
 * with a status stops the request with that error, while NoProblems lets Post run. Post copies
 * each supplied field onto the Export loaded from the route id. It sets the type-specific fields
 * only when the export is an ExportTanss. It returns the export as the body plus an Update side
 * effect that saves it.
 */
using SyviDor.Remote.Server.Api.Employees.Entities;
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;
using Wolverine.Http.Marten;
using Wolverine.Persistence;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

public static class UpdateExportEndpoint
{
    public static async Task<ProblemDetails> Validate(UpdateExport request, IDocumentSession session)
    {
        // This check runs only when assignments are sent, and every referenced employee id must
        // match a stored Employee.
        if (request.NewEmployeeAssignments.GetNotNull(out var assignments))
        {
            var employeeIds = assignments.Select(f => f.EmployeeId).ToList();

            var employeesCount = await session
                .Query<Employee>()
                .Where(f => employeeIds.Contains(f.Id))
                .CountAsync();

            // Counting compares stored matches with list length: ids [a, b, a] give 2 matches
            // against 3 entries, so duplicates are rejected as invalid too.
            if (employeesCount != employeeIds.Count)
            {
                return new ProblemDetails
                {
                    Detail = "One or more of the employees are invalid",
                    Status = StatusCodes.Status400BadRequest
                };
            }
        }

        return WolverineContinue.NoProblems;
    }

    [Authorize(Policy = "Exports")]
    [WolverinePost("/api/exports/{id}")]
    public static (Export, Update<Export>) Post(UpdateExport request,
        [Document(Required = true)] Export export,
        IPersistedCryptoService persistedCryptoService)
    {
        if (request.NewName.GetNotNull(out var newName))
        {
            export.Name = newName;
        }

        if (request.NewPaused.GetNotNull(out var newPaused))
        {
            export.Paused = newPaused.Value;
        }

        if (export is ExportTanss exportTanss)
        {
            if (request.NewTanssUrl.Get(out var tanssUrl))
            {
                exportTanss.TanssUrl = tanssUrl;
            }

            if (request.NewApiToken.Get(out var apiToken))
            {
                // The new token is stored only in encrypted form, under the ExportPassword key
                // purpose.
                exportTanss.EncryptedApiToken =
                    persistedCryptoService.Encrypt(apiToken, KeyPurpose.ExportPassword);
            }

            if (request.NewEmployeeAssignments.GetNotNull(out var assignments))
            {
                exportTanss.EmployeeAssignments = assignments;
            }
        }

        return (export, Storage.Update(export));
    }
}

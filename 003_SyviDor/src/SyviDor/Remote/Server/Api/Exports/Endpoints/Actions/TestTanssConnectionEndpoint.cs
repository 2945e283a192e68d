/*
 * Checks a URL and API token through ITanssService.TestConnection without storing anything, and
 * answers 204 No Content on success.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http.HttpResults;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints.Actions;

public static class TestTanssConnectionEndpoint
{
    [Authorize(Policy = "Exports")]
    [WolverinePost("/api/exports/actions/test-tanss-connection")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    public static async Task<Results<NoContent, ProblemHttpResult>> Post(
        TestTanssConnection request, ITanssService tanssService)
    {
        try
        {
            await tanssService.TestConnection(request.Url, request.ApiToken);
            return TypedResults.NoContent();
        }
        catch (Exception e)
        {
            // Any exception, whatever its type, becomes a 400 problem whose Detail holds the full
            // exception message, so connection errors reach the caller as data.
            return TypedResults.Problem(new ProblemDetails
            {
                Detail = e.GetFullMessage(),
                Status = StatusCodes.Status400BadRequest
            });
        }
    }
}

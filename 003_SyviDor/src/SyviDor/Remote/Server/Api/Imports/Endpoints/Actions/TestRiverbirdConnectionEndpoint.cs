/*
 * Serves a POST, allowed only under the "Imports" authorization policy, that checks whether a
 * Riverbird connection works with the given URL, username and password. A successful test returns
 * 204 No Content.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using System;
using System.Threading.Tasks;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public static class TestRiverbirdConnectionEndpoint
{
    [Authorize(Policy = "Imports")]
    [WolverinePost("/api/imports/actions/test-riverbird-connection")]
    [ProducesResponseType<ProblemDetails>(StatusCodes.Status400BadRequest)]
    public static async Task<Results<NoContent, ProblemHttpResult>> Post(TestRiverbirdConnection request, IRiverbirdService riverbirdService)
    {
        // Any exception from the test counts as a failed connection and becomes a 400 problem
        // response whose detail comes from GetFullMessage.
        try
        {
            await riverbirdService.TestConnection(request.Url, request.Username, request.Password);
            return TypedResults.NoContent();
        }
        catch (Exception ex)
        {
            return TypedResults.Problem(new ProblemDetails { Detail = ex.GetFullMessage(), Status = 400 });
        }
    }
}

using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.Imports.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

public static class GetImport
{
    [Authorize(Policy = "Imports")]
    [WolverineGet("/api/imports/{id}")]
    public static Import Get([Document(Required = true)] Import import)
    {
        return import;
    }
}

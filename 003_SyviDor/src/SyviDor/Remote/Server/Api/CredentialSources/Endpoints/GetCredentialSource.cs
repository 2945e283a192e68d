/*
 * Returns the one credential source named by the route id, for callers meeting the
 * CredentialSources policy.
 */
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class GetCredentialSource
{
    [Authorize(Policy = "CredentialSources")]
    [WolverineGet("/api/credentialsources/{id}")]
    public static CredentialSource Get([Document(Required = true)] CredentialSource credentialSource)
    {
        return credentialSource;
    }
}

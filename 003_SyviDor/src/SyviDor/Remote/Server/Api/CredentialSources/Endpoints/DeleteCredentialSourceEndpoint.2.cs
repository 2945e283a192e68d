/*
 * Deletes the credential source named by the route id; only callers meeting the CredentialSources
 * policy may do so.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class DeleteCredentialSourceEndpoint
{
    [Authorize(Policy = "CredentialSources")]
    [WolverineDelete("/api/credentialsources/{id}")]
    public static void Delete([Document(Required = true)] CredentialSource credentialSource, IDocumentSession session)
    {
        session.Delete(credentialSource);
    }
}

/*
 * Applies a partial update to a stored credential source and returns the updated document. Fields
 * are changed only when the request supplies them, and type-specific fields are handled per
 * subtype.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Services;
using Wolverine.Http;
using Wolverine.Http.Marten;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public static class UpdateCredentialSourceEndpoint
{
    [Authorize(Policy = "CredentialSources")]
    [WolverinePost("/api/credentialsources/{id}")]
    public static CredentialSource Post(UpdateCredentialSource request, [Document(Required = true)] CredentialSource credentialSource, IDocumentSession session,
        IPersistedCryptoService persistedCryptoService)
    {
        // The name changes only when GetNotNull returns true; otherwise it stays as it was.
        if (request.NewName.GetNotNull(out var name))
        {
            credentialSource.Name = name;
        }

        switch (credentialSource)
        {
            // NewUrl has an effect only on Pleasant sources; other source types ignore it.
            case CredentialSourcePleasantPasswordServer ppwServer:
            {
                if (request.NewUrl.Get(out var url))
                {
                    ppwServer.Url = url;
                }

                break;
            }
        }

        // Store queues the document, so the write happens when the session is saved.
        session.Store(credentialSource);

        return credentialSource;
    }
}

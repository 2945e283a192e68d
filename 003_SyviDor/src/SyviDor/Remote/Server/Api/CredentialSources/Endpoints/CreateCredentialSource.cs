using SyviDor.Remote.Server.Api.CredentialSources.Entities;

namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public record CreateCredentialSource(string Name, CredentialSourceType Type);

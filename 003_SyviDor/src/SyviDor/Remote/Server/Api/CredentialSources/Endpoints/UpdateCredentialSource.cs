
namespace SyviDor.Remote.Server.Api.CredentialSources.Endpoints;

public record UpdateCredentialSource(UpdateValue<string> NewName, UpdateValue<string> NewUrl);

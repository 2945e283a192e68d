using SyviDor.Remote.Server.Api.Imports.Entities;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints;

public record CreateImport(string Name, ImportType Type);

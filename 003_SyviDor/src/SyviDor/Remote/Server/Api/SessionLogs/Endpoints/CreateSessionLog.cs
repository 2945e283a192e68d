using JasperFx.Events;
using Marten;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.SessionLogs.Endpoints;

/// <summary>
/// Identifies the stored item by its id alone. As a positional record, VaultItemId is init-only and
/// equality is by value.
/// </summary>
public record CreateSessionLog(string VaultItemId);

namespace Marten.Generated.DocumentStorage;

#pragma warning disable
using Marten;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Storage;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class SessionLogProvider358324091: Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog>
{
    private readonly Marten.Schema.DocumentMapping _mapping;

    public SessionLogProvider358324091(Marten.Schema.DocumentMapping mapping) : base(new SessionLogBulkLoader358324091(new QueryOnlySessionLogDocumentStorage358324091(mapping)), new QueryOnlySessionLogDocumentStorage358324091(mapping), new LightweightSessionLogDocumentStorage358324091(mapping), new IdentityMapSessionLogDocumentStorage358324091(mapping), new DirtyTrackingSessionLogDocumentStorage358324091(mapping))
    {
        _mapping = mapping;
    }
}

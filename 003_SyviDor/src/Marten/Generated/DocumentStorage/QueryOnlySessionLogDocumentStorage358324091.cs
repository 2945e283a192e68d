namespace Marten.Generated.DocumentStorage;

#pragma warning disable
using System;
using Marten.Storage;

using JasperFx.Core;

using JasperFx.Core.Reflection;

using SyviDor.Remote.Server.Api.SessionLogs.Entities;

using Marten.Schema;
using Marten.Schema.Arguments;

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class QueryOnlySessionLogDocumentStorage358324091: Marten.Internal.Storage.QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>
{
    private readonly Marten.Schema.DocumentMapping _document;

    public QueryOnlySessionLogDocumentStorage358324091(Marten.Schema.DocumentMapping document) : base(document)
    {
        _document = document;
    }

    public override string AssignIdentity(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, string tenantId, Marten.Storage.IMartenDatabase database)
    {
        if (string.IsNullOrEmpty(document.Id))
        {
            _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
        }

        return document.Id;
    }


    public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session, string tenant)
    {
        return new UpdateSessionLogOperation358324091(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>(), _document);
    }

    public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session, string tenant)
    {
        return new InsertSessionLogOperation358324091(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>(), _document);
    }

    public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session, string tenant)
    {
        return new UpsertSessionLogOperation358324091(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>(), _document);
    }

    public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Internal.IMartenSession session, string tenant)
    {
        throw new System.NotSupportedException();
    }

    public override string Identity(SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document)
    {
        return document.Id;
    }

    public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
    {
        return new QueryOnlySessionLogSelector358324091(session, _document);
    }

    public override object RawIdentityValue(string id)
    {
        return id;
    }

    public override Npgsql.NpgsqlParameter BuildManyIdParameter(string[] ids)
    {
        return base.BuildManyIdParameter(ids);
    }

}

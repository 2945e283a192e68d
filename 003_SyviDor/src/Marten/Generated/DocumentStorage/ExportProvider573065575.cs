using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Operations;
using Marten.Internal.Storage;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Storage;
using Npgsql;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Database;
using Weasel.Postgresql;

namespace Marten.Generated.DocumentStorage;

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class UpdateExportOperation573065575 : StorageOperation<Export, string>
{
    private readonly Export _document;
    private readonly string _id;
    private readonly Dictionary<string, Guid> _versions;
    private readonly DocumentMapping _mapping;

    public UpdateExportOperation573065575(Export document, string id, Dictionary<string, Guid> versions,
        DocumentMapping mapping) : base(document, id, versions, mapping)
    {
        _document = document;
        _id = id;
        _versions = versions;
        _mapping = mapping;
    }

    public override void Postprocess(DbDataReader reader, IList<Exception> exceptions)
    {
        storeVersion();
        postprocessUpdate(reader, exceptions);
    }

    public override async Task PostprocessAsync(DbDataReader reader, IList<Exception> exceptions,
        CancellationToken token)
    {
        storeVersion();
        await postprocessUpdateAsync(reader, exceptions, token);
    }

    public override OperationRole Role()
    {
        return OperationRole.Update;
    }

    public override NpgsqlDbType DbType()
    {
        return NpgsqlDbType.Text;
    }

    public override void ConfigureParameters(IGroupedParameterBuilder parameterBuilder, ICommandBuilder builder,
        Export document, IMartenSession session)
    {
        builder.Append("select public.mt_update_export(");
        var alias = _mapping.AliasFor(document.GetType());

        var jsonParameter = parameterBuilder.AppendParameter<string>(session.Serializer.ToJson(_document));
        jsonParameter.NpgsqlDbType = NpgsqlDbType.Jsonb;

        var typeParameter = parameterBuilder.AppendParameter<string>(_document.GetType().FullName);
        typeParameter.NpgsqlDbType = NpgsqlDbType.Varchar;

        if (document != null && document.Id != null)
        {
            var idParameter = parameterBuilder.AppendParameter<string>(document.Id);
            idParameter.NpgsqlDbType = NpgsqlDbType.Text;
        }
        else
        {
            parameterBuilder.AppendParameter<object>(DBNull.Value);
        }

        var aliasParameter = parameterBuilder.AppendParameter<string>(alias);
        aliasParameter.NpgsqlDbType = NpgsqlDbType.Varchar;

        setVersionParameter(parameterBuilder);
        builder.Append(')');
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class QueryOnlyExportSelector573065575 : DocumentSelectorWithOnlySerializer, ISelector<Export>, ISelector
{
    private readonly IMartenSession _session;
    private readonly DocumentMapping _mapping;

    public QueryOnlyExportSelector573065575(IMartenSession session, DocumentMapping mapping) : base(session, mapping)
    {
        _session = session;
        _mapping = mapping;
    }

    public Export Resolve(DbDataReader reader)
    {
        var typeName = reader.GetFieldValue<string>(1);
        var document = (Export)_serializer.FromJson(_mapping.TypeFor(typeName), reader, 0);
        return document;
    }

    public async Task<Export> ResolveAsync(DbDataReader reader, CancellationToken token)
    {
        var typeName = await reader.GetFieldValueAsync<string>(1, token).ConfigureAwait(false);
        var deserialized = await _serializer.FromJsonAsync(_mapping.TypeFor(typeName), reader, 0, token)
            .ConfigureAwait(false);
        var document = (Export)deserialized;
        return document;
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class LightweightExportSelector573065575 : DocumentSelectorWithVersions<Export, string>,
    ISelector<Export>, ISelector
{
    private readonly IMartenSession _session;
    private readonly DocumentMapping _mapping;

    public LightweightExportSelector573065575(IMartenSession session, DocumentMapping mapping) : base(session,
        mapping)
    {
        _session = session;
        _mapping = mapping;
    }

    public Export Resolve(DbDataReader reader)
    {
        var id = reader.GetFieldValue<string>(0);
        var typeName = reader.GetFieldValue<string>(2);
        var document = (Export)_serializer.FromJson(_mapping.TypeFor(typeName), reader, 1);
        _session.MarkAsDocumentLoaded(id, document);
        return document;
    }

    public async Task<Export> ResolveAsync(DbDataReader reader, CancellationToken token)
    {
        var id = await reader.GetFieldValueAsync<string>(0, token);
        var typeName = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
        var deserialized = await _serializer.FromJsonAsync(_mapping.TypeFor(typeName), reader, 1, token)
            .ConfigureAwait(false);
        var document = (Export)deserialized;
        _session.MarkAsDocumentLoaded(id, document);
        return document;
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class IdentityMapExportSelector573065575 : DocumentSelectorWithIdentityMap<Export, string>,
    ISelector<Export>, ISelector
{
    private readonly IMartenSession _session;
    private readonly DocumentMapping _mapping;

    public IdentityMapExportSelector573065575(IMartenSession session, DocumentMapping mapping) : base(session,
        mapping)
    {
        _session = session;
        _mapping = mapping;
    }

    public Export Resolve(DbDataReader reader)
    {
        var id = reader.GetFieldValue<string>(0);
        if (_identityMap.TryGetValue(id, out var existing))
        {
            return existing;
        }

        var typeName = reader.GetFieldValue<string>(2);
        var document = (Export)_serializer.FromJson(_mapping.TypeFor(typeName), reader, 1);
        _session.MarkAsDocumentLoaded(id, document);
        _identityMap[id] = document;
        return document;
    }

    public async Task<Export> ResolveAsync(DbDataReader reader, CancellationToken token)
    {
        var id = await reader.GetFieldValueAsync<string>(0, token);
        if (_identityMap.TryGetValue(id, out var existing))
        {
            return existing;
        }

        var typeName = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
        var deserialized = await _serializer.FromJsonAsync(_mapping.TypeFor(typeName), reader, 1, token)
            .ConfigureAwait(false);
        var document = (Export)deserialized;
        _session.MarkAsDocumentLoaded(id, document);
        _identityMap[id] = document;
        return document;
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class DirtyTrackingExportSelector573065575 : DocumentSelectorWithDirtyChecking<Export, string>,
    ISelector<Export>, ISelector
{
    private readonly IMartenSession _session;
    private readonly DocumentMapping _mapping;

    public DirtyTrackingExportSelector573065575(IMartenSession session, DocumentMapping mapping) : base(session,
        mapping)
    {
        _session = session;
        _mapping = mapping;
    }

    public Export Resolve(DbDataReader reader)
    {
        var id = reader.GetFieldValue<string>(0);
        if (_identityMap.TryGetValue(id, out var existing))
        {
            return existing;
        }

        var typeName = reader.GetFieldValue<string>(2);
        var document = (Export)_serializer.FromJson(_mapping.TypeFor(typeName), reader, 1);
        _session.MarkAsDocumentLoaded(id, document);
        _identityMap[id] = document;
        StoreTracker(_session, document);
        return document;
    }

    public async Task<Export> ResolveAsync(DbDataReader reader, CancellationToken token)
    {
        var id = await reader.GetFieldValueAsync<string>(0, token);
        if (_identityMap.TryGetValue(id, out var existing))
        {
            return existing;
        }

        var typeName = await reader.GetFieldValueAsync<string>(2, token).ConfigureAwait(false);
        var deserialized = await _serializer.FromJsonAsync(_mapping.TypeFor(typeName), reader, 1, token)
            .ConfigureAwait(false);
        var document = (Export)deserialized;
        _session.MarkAsDocumentLoaded(id, document);
        _identityMap[id] = document;
        StoreTracker(_session, document);
        return document;
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class QueryOnlyExportDocumentStorage573065575 : QueryOnlyDocumentStorage<Export, string>
{
    private readonly DocumentMapping _document;

    public QueryOnlyExportDocumentStorage573065575(DocumentMapping document) : base(document)
    {
        _document = document;
    }

    public override string AssignIdentity(Export document, string tenantId, IMartenDatabase database)
    {
        if (string.IsNullOrEmpty(document.Id))
        {
            _setter.Invoke(document, UlidIdGeneration.NewId());
        }

        return document.Id;
    }

    public override IStorageOperation Update(Export document, IMartenSession session, string tenant)
    {
        return new UpdateExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Insert(Export document, IMartenSession session, string tenant)
    {
        return new InsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Upsert(Export document, IMartenSession session, string tenant)
    {
        return new UpsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Overwrite(Export document, IMartenSession session, string tenant)
    {
        throw new NotSupportedException();
    }

    public override string Identity(Export document)
    {
        return document.Id;
    }

    public override ISelector BuildSelector(IMartenSession session)
    {
        return new QueryOnlyExportSelector573065575(session, _document);
    }

    public override object RawIdentityValue(string id)
    {
        return id;
    }

    public override NpgsqlParameter BuildManyIdParameter(string[] ids)
    {
        return base.BuildManyIdParameter(ids);
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class LightweightExportDocumentStorage573065575 : LightweightDocumentStorage<Export, string>
{
    private readonly DocumentMapping _document;

    public LightweightExportDocumentStorage573065575(DocumentMapping document) : base(document)
    {
        _document = document;
    }

    public override string AssignIdentity(Export document, string tenantId, IMartenDatabase database)
    {
        if (string.IsNullOrEmpty(document.Id))
        {
            _setter.Invoke(document, UlidIdGeneration.NewId());
        }

        return document.Id;
    }

    public override IStorageOperation Update(Export document, IMartenSession session, string tenant)
    {
        return new UpdateExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Insert(Export document, IMartenSession session, string tenant)
    {
        return new InsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Upsert(Export document, IMartenSession session, string tenant)
    {
        return new UpsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Overwrite(Export document, IMartenSession session, string tenant)
    {
        throw new NotSupportedException();
    }

    public override string Identity(Export document)
    {
        return document.Id;
    }

    public override ISelector BuildSelector(IMartenSession session)
    {
        return new LightweightExportSelector573065575(session, _document);
    }

    public override object RawIdentityValue(string id)
    {
        return id;
    }

    public override NpgsqlParameter BuildManyIdParameter(string[] ids)
    {
        return base.BuildManyIdParameter(ids);
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class IdentityMapExportDocumentStorage573065575 : IdentityMapDocumentStorage<Export, string>
{
    private readonly DocumentMapping _document;

    public IdentityMapExportDocumentStorage573065575(DocumentMapping document) : base(document)
    {
        _document = document;
    }

    public override string AssignIdentity(Export document, string tenantId, IMartenDatabase database)
    {
        if (string.IsNullOrEmpty(document.Id))
        {
            _setter.Invoke(document, UlidIdGeneration.NewId());
        }

        return document.Id;
    }

    public override IStorageOperation Update(Export document, IMartenSession session, string tenant)
    {
        return new UpdateExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Insert(Export document, IMartenSession session, string tenant)
    {
        return new InsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Upsert(Export document, IMartenSession session, string tenant)
    {
        return new UpsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Overwrite(Export document, IMartenSession session, string tenant)
    {
        throw new NotSupportedException();
    }

    public override string Identity(Export document)
    {
        return document.Id;
    }

    public override ISelector BuildSelector(IMartenSession session)
    {
        return new IdentityMapExportSelector573065575(session, _document);
    }

    public override object RawIdentityValue(string id)
    {
        return id;
    }

    public override NpgsqlParameter BuildManyIdParameter(string[] ids)
    {
        return base.BuildManyIdParameter(ids);
    }
}

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class DirtyTrackingExportDocumentStorage573065575 : DirtyCheckedDocumentStorage<Export, string>
{
    private readonly DocumentMapping _document;

    public DirtyTrackingExportDocumentStorage573065575(DocumentMapping document) : base(document)
    {
        _document = document;
    }

    public override string AssignIdentity(Export document, string tenantId, IMartenDatabase database)
    {
        if (string.IsNullOrEmpty(document.Id))
        {
            _setter.Invoke(document, UlidIdGeneration.NewId());
        }

        return document.Id;
    }

    public override IStorageOperation Update(Export document, IMartenSession session, string tenant)
    {
        return new UpdateExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Insert(Export document, IMartenSession session, string tenant)
    {
        return new InsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Upsert(Export document, IMartenSession session, string tenant)
    {
        return new UpsertExportOperation573065575(document, Identity(document),
            session.Versions.ForType<Export, string>(), _document);
    }

    public override IStorageOperation Overwrite(Export document, IMartenSession session, string tenant)
    {
        throw new NotSupportedException();
    }

    public override string Identity(Export document)
    {
        return document.Id;
    }

    public override ISelector BuildSelector(IMartenSession session)
    {
        return new DirtyTrackingExportSelector573065575(session, _document);
    }

    public override object RawIdentityValue(string id)
    {
        return id;
    }

    public override NpgsqlParameter BuildManyIdParameter(string[] ids)
    {
        return base.BuildManyIdParameter(ids);
    }
}

#pragma warning disable
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Internal.CodeGeneration;
using Npgsql;
using System;
using System.Linq;
using Marten.Schema.Arguments;
using Marten.Linq.Selectors;
using SyviDor.Remote.Server.Api.AdditionalApps.Entities;
using System.Threading.Tasks;
using System.Threading;
using System.Data.Common;
using Marten.Internal.Storage;
using Marten.Linq.SoftDeletes;
using Marten.Schema;
using Marten.Schema.Identity;
using Marten.Internal.Operations;
using Marten.Schema.BulkLoading;
using Marten.Storage;

namespace Marten.Generated.DocumentStorage
{
    // START: LightweightAdditionalAppSelector914852629
    
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightAdditionalAppSelector914852629 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>, Marten.Linq.Selectors.ISelector
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public LightweightAdditionalAppSelector914852629(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }


        public SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = deletedAt;
            }
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token);
            document.Deleted = deleted;
            var deleted_at = await reader.IsDBNullAsync(3, token).ConfigureAwait(false);
            
            if (!deleted_at)
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            return document;
        }

    }

    // END: LightweightAdditionalAppSelector914852629
    
    
    // START: IdentityMapAdditionalAppSelector914852629
    
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapAdditionalAppSelector914852629 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>, Marten.Linq.Selectors.ISelector
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public IdentityMapAdditionalAppSelector914852629(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }


        public SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = deletedAt;
            }
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token);
            document.Deleted = deleted;
            var deleted_at = await reader.IsDBNullAsync(3, token).ConfigureAwait(false);
            
            if (!deleted_at)
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            return document;
        }

    }

    // END: IdentityMapAdditionalAppSelector914852629
    
    
    // START: DirtyTrackingAdditionalAppSelector914852629
    
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingAdditionalAppSelector914852629 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>, Marten.Linq.Selectors.ISelector
    {
        private readonly IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public DirtyTrackingAdditionalAppSelector914852629(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }


        public SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1);
            var deleted = reader.GetFieldValue<bool>(2);
            document.Deleted = deleted;
            if (!reader.IsDBNull(3))
            {
                var deletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
                document.DeletedAt = deletedAt;
            }
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>(reader, 1, token).ConfigureAwait(false);
            var deleted = await reader.GetFieldValueAsync<bool>(2, token);
            document.Deleted = deleted;
            var deleted_at = await reader.IsDBNullAsync(3, token).ConfigureAwait(false);
            
            if (!deleted_at)
            {
                var deletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
                document.DeletedAt = deletedAt;
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

    }

    // END: DirtyTrackingAdditionalAppSelector914852629
    
    
    // START: QueryOnlyAdditionalAppDocumentStorage914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class QueryOnlyAdditionalAppDocumentStorage914852629 : QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>
    {
        private readonly DocumentMapping _document;
        
        public QueryOnlyAdditionalAppDocumentStorage914852629(DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new QueryOnlyAdditionalAppSelector914852629(session, _document);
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

    // END: QueryOnlyAdditionalAppDocumentStorage914852629
    
    
    // START: LightweightAdditionalAppDocumentStorage914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightAdditionalAppDocumentStorage914852629 : LightweightDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>
    {
        private readonly DocumentMapping _document;
        
        public LightweightAdditionalAppDocumentStorage914852629(DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new LightweightAdditionalAppSelector914852629(session, _document);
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

    // END: LightweightAdditionalAppDocumentStorage914852629
    
    
    // START: IdentityMapAdditionalAppDocumentStorage914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapAdditionalAppDocumentStorage914852629 : IdentityMapDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>
    {
        private readonly DocumentMapping _document;
        
        public IdentityMapAdditionalAppDocumentStorage914852629(DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new IdentityMapAdditionalAppSelector914852629(session, _document);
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

    // END: IdentityMapAdditionalAppDocumentStorage914852629
    
    
    // START: DirtyTrackingAdditionalAppDocumentStorage914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingAdditionalAppDocumentStorage914852629 : DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>
    {
        private readonly DocumentMapping _document;
        
        public DirtyTrackingAdditionalAppDocumentStorage914852629(DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertAdditionalAppOperation914852629(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new DirtyTrackingAdditionalAppSelector914852629(session, _document);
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

    // END: DirtyTrackingAdditionalAppDocumentStorage914852629
    
    
    // START: AdditionalAppBulkLoader914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class AdditionalAppBulkLoader914852629 : BulkLoader<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string> _storage;

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_additionalapp(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";
        public const string TEMP_LOADER_SQL = "COPY mt_doc_additionalapp_temp(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";
        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_additionalapp (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"mt_deleted\", \"mt_deleted_at\", mt_last_modified) (select mt_doc_additionalapp_temp.\"id\", mt_doc_additionalapp_temp.\"data\", mt_doc_additionalapp_temp.\"mt_version\", mt_doc_additionalapp_temp.\"mt_dotnet_type\", mt_doc_additionalapp_temp.\"mt_deleted\", mt_doc_additionalapp_temp.\"mt_deleted_at\", transaction_timestamp() from mt_doc_additionalapp_temp left join public.mt_doc_additionalapp on mt_doc_additionalapp_temp.id = public.mt_doc_additionalapp.id where public.mt_doc_additionalapp.id is null)";
        public const string OVERWRITE_SQL = "update public.mt_doc_additionalapp target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, mt_deleted = source.mt_deleted, mt_deleted_at = source.mt_deleted_at, mt_last_modified = transaction_timestamp() FROM mt_doc_additionalapp_temp source WHERE source.id = target.id";
        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_additionalapp_temp (like public.mt_doc_additionalapp including defaults)";

        public AdditionalAppBulkLoader914852629(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp, string> storage) : base(storage)
        {
            _storage = storage;
        }

        public override string CreateTempTableForCopying()
        {
            return CREATE_TEMP_TABLE_FOR_COPYING_SQL;
        }

        public override string CopyNewDocumentsFromTempTable()
        {
            return COPY_NEW_DOCUMENTS_SQL;
        }

        public override string OverwriteDuplicatesFromTempTable()
        {
            return OVERWRITE_SQL;
        }

        public override async System.Threading.Tasks.Task LoadRowAsync(Npgsql.NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp document, Marten.Storage.Tenant tenant, Marten.ISerializer serializer, System.Threading.CancellationToken cancellation)
        {
            await writer.WriteAsync(document.GetType().FullName, NpgsqlTypes.NpgsqlDbType.Varchar, cancellation);
            await writer.WriteAsync(document.Id, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
            await writer.WriteAsync(JasperFx.Core.CombGuidIdGeneration.NewGuid(), NpgsqlTypes.NpgsqlDbType.Uuid, cancellation);
            await writer.WriteAsync(serializer.ToJson(document), NpgsqlTypes.NpgsqlDbType.Jsonb, cancellation);
        }

        public override string MainLoaderSql()
        {
            return MAIN_LOADER_SQL;
        }

        public override string TempLoaderSql()
        {
            return TEMP_LOADER_SQL;
        }

    }

    // END: AdditionalAppBulkLoader914852629
    
    
    // START: AdditionalAppProvider914852629
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class AdditionalAppProvider914852629 : DocumentProvider<SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp>
    {
        private readonly DocumentMapping _mapping;

        public AdditionalAppProvider914852629(DocumentMapping mapping) : base(new AdditionalAppBulkLoader914852629(new QueryOnlyAdditionalAppDocumentStorage914852629(mapping)), new QueryOnlyAdditionalAppDocumentStorage914852629(mapping), new LightweightAdditionalAppDocumentStorage914852629(mapping), new IdentityMapAdditionalAppDocumentStorage914852629(mapping), new DirtyTrackingAdditionalAppDocumentStorage914852629(mapping))
        {
            _mapping = mapping;
        }


    }

    // END: AdditionalAppProvider914852629
    
    
}

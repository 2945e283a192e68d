#pragma warning disable
using System;
using System.Threading;
using System.Threading.Tasks;
using JasperFx.CodeGeneration;
using JasperFx.Core.Reflection;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Operations;
using Marten.Internal.Storage;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Schema.Identity;
using Marten.Storage;
using Npgsql;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Database;
using Weasel.Core;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;

namespace Marten.Generated.DocumentStorage
{
    // START: QueryOnlyVaultFolderSelector679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class QueryOnlyVaultFolderSelector679308565 : Marten.Internal.CodeGeneration.DocumentSelectorWithOnlySerializer, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public QueryOnlyVaultFolderSelector679308565(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        
        public SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder Resolve(System.Data.Common.DbDataReader reader)
        {
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 0);
            document.Deleted = reader.GetFieldValue<bool>(1);
            if (!reader.IsDBNull(2))
            {
                document.DeletedAt = reader.GetFieldValue<System.DateTimeOffset>(2);
            }
            
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 0, token).ConfigureAwait(false);
            document.Deleted = await reader.GetFieldValueAsync<bool>(1, token);
            if (!await reader.IsDBNullAsync(2, token).ConfigureAwait(false))
            {
                document.DeletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(2, token).ConfigureAwait(false);
            }
            
            return document;
        }
    
    }

    // END: QueryOnlyVaultFolderSelector679308565
    
    
    // START: LightweightVaultFolderSelector679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightVaultFolderSelector679308565 : Marten.Internal.CodeGeneration.DocumentSelectorWithVersions<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public LightweightVaultFolderSelector679308565(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        
        public SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1);
            document.Deleted = reader.GetFieldValue<bool>(2);
            if (!reader.IsDBNull(3))
            {
                document.DeletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1, token).ConfigureAwait(false);
            document.Deleted = await reader.GetFieldValueAsync<bool>(2, token);
            if (!await reader.IsDBNullAsync(3, token).ConfigureAwait(false))
            {
                document.DeletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            return document;
        }
    
    }

    // END: LightweightVaultFolderSelector679308565
    
    
    // START: IdentityMapVaultFolderSelector679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapVaultFolderSelector679308565 : Marten.Internal.CodeGeneration.DocumentSelectorWithIdentityMap<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public IdentityMapVaultFolderSelector679308565(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        
        public SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1);
            document.Deleted = reader.GetFieldValue<bool>(2);
            if (!reader.IsDBNull(3))
            {
                document.DeletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1, token).ConfigureAwait(false);
            document.Deleted = await reader.GetFieldValueAsync<bool>(2, token);
            if (!await reader.IsDBNullAsync(3, token).ConfigureAwait(false))
            {
                document.DeletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            return document;
        }
    
    }

    // END: IdentityMapVaultFolderSelector679308565
    
    
    // START: DirtyTrackingVaultFolderSelector679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingVaultFolderSelector679308565 : Marten.Internal.CodeGeneration.DocumentSelectorWithDirtyChecking<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>, Marten.Linq.Selectors.ISelector<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>
    {
        private readonly Marten.Internal.IMartenSession _session;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public DirtyTrackingVaultFolderSelector679308565(Marten.Internal.IMartenSession session, Marten.Schema.DocumentMapping mapping) : base(session, mapping)
        {
            _session = session;
            _mapping = mapping;
        }



        
        public SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder Resolve(System.Data.Common.DbDataReader reader)
        {
            var id = reader.GetFieldValue<string>(0);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = _serializer.FromJson<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1);
            document.Deleted = reader.GetFieldValue<bool>(2);
            if (!reader.IsDBNull(3))
            {
                document.DeletedAt = reader.GetFieldValue<System.DateTimeOffset>(3);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }

        public async System.Threading.Tasks.Task<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder> ResolveAsync(System.Data.Common.DbDataReader reader, System.Threading.CancellationToken token)
        {
            var id = await reader.GetFieldValueAsync<string>(0, token);
            if (_identityMap.TryGetValue(id, out var existing)) return existing;
            var document = await _serializer.FromJsonAsync<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>(reader, 1, token).ConfigureAwait(false);
            document.Deleted = await reader.GetFieldValueAsync<bool>(2, token);
            if (!await reader.IsDBNullAsync(3, token).ConfigureAwait(false))
            {
                document.DeletedAt = await reader.GetFieldValueAsync<System.DateTimeOffset>(3, token).ConfigureAwait(false);
            }
            
            _session.MarkAsDocumentLoaded(id, document);
            
            _identityMap[id] = document;
            StoreTracker(_session, document);
            return document;
        }
    
    }

    // END: DirtyTrackingVaultFolderSelector679308565
    
    
    // START: QueryOnlyVaultFolderDocumentStorage679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class QueryOnlyVaultFolderDocumentStorage679308565 : Marten.Internal.Storage.QueryOnlyDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public QueryOnlyVaultFolderDocumentStorage679308565(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new QueryOnlyVaultFolderSelector679308565(session, _document);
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

    // END: QueryOnlyVaultFolderDocumentStorage679308565
    
    
    // START: LightweightVaultFolderDocumentStorage679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class LightweightVaultFolderDocumentStorage679308565 : Marten.Internal.Storage.LightweightDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public LightweightVaultFolderDocumentStorage679308565(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new LightweightVaultFolderSelector679308565(session, _document);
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

    // END: LightweightVaultFolderDocumentStorage679308565
    
    
    // START: IdentityMapVaultFolderDocumentStorage679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class IdentityMapVaultFolderDocumentStorage679308565 : Marten.Internal.Storage.IdentityMapDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public IdentityMapVaultFolderDocumentStorage679308565(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new IdentityMapVaultFolderSelector679308565(session, _document);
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

    // END: IdentityMapVaultFolderDocumentStorage679308565
    
    
    // START: DirtyTrackingVaultFolderDocumentStorage679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingVaultFolderDocumentStorage679308565 : Marten.Internal.Storage.DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public DirtyTrackingVaultFolderDocumentStorage679308565(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }

        public override string AssignIdentity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id)) _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            return document.Id;
        }

        
        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpdateVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new InsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new UpsertVaultFolderOperation679308565(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new DirtyTrackingVaultFolderSelector679308565(session, _document);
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

    // END: DirtyTrackingVaultFolderDocumentStorage679308565
    
    
    // START: VaultFolderBulkLoader679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class VaultFolderBulkLoader679308565 : Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string> _storage;

        public VaultFolderBulkLoader679308565(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder, string> storage) : base(storage)
        {
            _storage = storage;
        }

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_vaultfolder(\"import_id\", \"parent_folder_id\", \"vault_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string TEMP_LOADER_SQL = "COPY mt_doc_vaultfolder_temp(\"import_id\", \"parent_folder_id\", \"vault_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_vaultfolder (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"vault_id\", \"parent_folder_id\", \"import_id\", \"mt_deleted\", \"mt_deleted_at\", mt_last_modified) (select mt_doc_vaultfolder_temp.\"id\", mt_doc_vaultfolder_temp.\"data\", mt_doc_vaultfolder_temp.\"mt_version\", mt_doc_vaultfolder_temp.\"mt_dotnet_type\", mt_doc_vaultfolder_temp.\"vault_id\", mt_doc_vaultfolder_temp.\"parent_folder_id\", mt_doc_vaultfolder_temp.\"import_id\", mt_doc_vaultfolder_temp.\"mt_deleted\", mt_doc_vaultfolder_temp.\"mt_deleted_at\", transaction_timestamp() from mt_doc_vaultfolder_temp left join public.mt_doc_vaultfolder on mt_doc_vaultfolder_temp.id = public.mt_doc_vaultfolder.id where public.mt_doc_vaultfolder.id is null)";

        public const string OVERWRITE_SQL = "update public.mt_doc_vaultfolder target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, vault_id = source.vault_id, parent_folder_id = source.parent_folder_id, import_id = source.import_id, mt_deleted = source.mt_deleted, mt_deleted_at = source.mt_deleted_at, mt_last_modified = transaction_timestamp() FROM mt_doc_vaultfolder_temp source WHERE source.id = target.id";

        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_vaultfolder_temp (like public.mt_doc_vaultfolder including defaults)";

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

        public override async System.Threading.Tasks.Task LoadRowAsync(Npgsql.NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder document, Marten.Storage.Tenant tenant, ISerializer serializer, System.Threading.CancellationToken cancellation)
        {
            await writer.WriteAsync(document.ImportId, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
            await writer.WriteAsync(document.ParentFolderId, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
            await writer.WriteAsync(document.VaultId, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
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

    // END: VaultFolderBulkLoader679308565
    
    
    // START: VaultFolderProvider679308565
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class VaultFolderProvider679308565 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public VaultFolderProvider679308565(Marten.Schema.DocumentMapping mapping) : base(new VaultFolderBulkLoader679308565(new QueryOnlyVaultFolderDocumentStorage679308565(mapping)), new QueryOnlyVaultFolderDocumentStorage679308565(mapping), new LightweightVaultFolderDocumentStorage679308565(mapping), new IdentityMapVaultFolderDocumentStorage679308565(mapping), new DirtyTrackingVaultFolderDocumentStorage679308565(mapping))
        {
            _mapping = mapping;
        }
    }

    // END: VaultFolderProvider679308565
    
    
}

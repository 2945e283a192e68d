namespace Marten.Generated.DocumentStorage
{
    // START: IdentityMapImportDocumentStorage178602811
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class IdentityMapImportDocumentStorage178602811 : Marten.Internal.Storage.IdentityMapDocumentStorage<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public IdentityMapImportDocumentStorage178602811(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }



        public override string AssignIdentity(SyviDor.Remote.Server.Api.Imports.Entities.Import document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }

            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.Imports.Entities.Import document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.IdentityMapImportSelector178602811(session, _document);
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

    // END: IdentityMapImportDocumentStorage178602811
    
    
    // START: DirtyTrackingImportDocumentStorage178602811
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class DirtyTrackingImportDocumentStorage178602811 : Marten.Internal.Storage.DirtyCheckedDocumentStorage<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>
    {
        private readonly Marten.Schema.DocumentMapping _document;

        public DirtyTrackingImportDocumentStorage178602811(Marten.Schema.DocumentMapping document) : base(document)
        {
            _document = document;
        }



        public override string AssignIdentity(SyviDor.Remote.Server.Api.Imports.Entities.Import document, string tenantId, Marten.Storage.IMartenDatabase database)
        {
            if (string.IsNullOrEmpty(document.Id))
            {
                _setter(document, SyviDor.Remote.Server.Database.UlidIdGeneration.NewId());
            }

            return document.Id;
        }

        public override Marten.Internal.Operations.IStorageOperation Update(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpdateImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Insert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.InsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Upsert(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            return new Marten.Generated.DocumentStorage.UpsertImportOperation178602811(document, Identity(document), session.Versions.ForType<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>(), _document);
        }

        public override Marten.Internal.Operations.IStorageOperation Overwrite(SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Internal.IMartenSession session, string tenant)
        {
            throw new System.NotSupportedException();
        }

        public override string Identity(SyviDor.Remote.Server.Api.Imports.Entities.Import document)
        {
            return document.Id;
        }

        public override Marten.Linq.Selectors.ISelector BuildSelector(Marten.Internal.IMartenSession session)
        {
            return new Marten.Generated.DocumentStorage.DirtyTrackingImportSelector178602811(session, _document);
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

    // END: DirtyTrackingImportDocumentStorage178602811
    
    
    // START: ImportBulkLoader178602811
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class ImportBulkLoader178602811 : Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.Imports.Entities.Import, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.Imports.Entities.Import, string> _storage;
        private readonly Marten.Schema.DocumentMapping _mapping;

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_import(\"mt_dotnet_type\", \"id\", \"mt_doc_type\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string TEMP_LOADER_SQL = "COPY mt_doc_import_temp(\"mt_dotnet_type\", \"id\", \"mt_doc_type\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_import (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"mt_doc_type\", mt_last_modified) (select mt_doc_import_temp.\"id\", mt_doc_import_temp.\"data\", mt_doc_import_temp.\"mt_version\", mt_doc_import_temp.\"mt_dotnet_type\", mt_doc_import_temp.\"mt_doc_type\", transaction_timestamp() from mt_doc_import_temp left join public.mt_doc_import on mt_doc_import_temp.id = public.mt_doc_import.id where public.mt_doc_import.id is null)";

        public const string OVERWRITE_SQL = "update public.mt_doc_import target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, mt_doc_type = source.mt_doc_type, mt_last_modified = transaction_timestamp() FROM mt_doc_import_temp source WHERE source.id = target.id";

        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_import_temp (like public.mt_doc_import including defaults)";

        public ImportBulkLoader178602811(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.Imports.Entities.Import, string> storage, Marten.Schema.DocumentMapping mapping) : base(storage)
        {
            _storage = storage;
            _mapping = mapping;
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

        public async override System.Threading.Tasks.Task LoadRowAsync(Npgsql.NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.Imports.Entities.Import document, Marten.Storage.Tenant tenant, Marten.ISerializer serializer, System.Threading.CancellationToken cancellation)
        {
            await writer.WriteAsync(document.GetType().FullName, NpgsqlTypes.NpgsqlDbType.Varchar, cancellation);

            await writer.WriteAsync(document.Id, NpgsqlTypes.NpgsqlDbType.Text, cancellation);

            var docType = _mapping.AliasFor(document.GetType());
            await writer.WriteAsync(docType, NpgsqlTypes.NpgsqlDbType.Varchar, cancellation);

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

    // END: ImportBulkLoader178602811
    
    
    // START: ImportProvider178602811
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class ImportProvider178602811 : Marten.Internal.Storage.DocumentProvider<SyviDor.Remote.Server.Api.Imports.Entities.Import>
    {
        private readonly Marten.Schema.DocumentMapping _mapping;

        public ImportProvider178602811(Marten.Schema.DocumentMapping mapping) : base(new ImportBulkLoader178602811(new QueryOnlyImportDocumentStorage178602811(mapping), mapping), new QueryOnlyImportDocumentStorage178602811(mapping), new LightweightImportDocumentStorage178602811(mapping), new IdentityMapImportDocumentStorage178602811(mapping), new DirtyTrackingImportDocumentStorage178602811(mapping))
        {
            _mapping = mapping;
        }

    }

    // END: ImportProvider178602811
    
    
}

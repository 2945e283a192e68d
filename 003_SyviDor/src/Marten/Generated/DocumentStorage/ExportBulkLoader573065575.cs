using JasperFx.Core.Reflection;
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Remote;
using Marten.Internal.Sessions;
using Marten.Internal.Storage;
using Marten.Linq.QueryHandlers;
using Marten.Schema;
using Marten.Schema.Arguments;
using Marten.Schema.BulkLoading;
using Marten.Storage;
using Npgsql;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.Exports.Entities;
using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Core;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;

namespace Marten.Generated.DocumentStorage
{
    // START: ExportBulkLoader573065575
    [GeneratedCode("JasperFx", "1.0.0")]
    public sealed class ExportBulkLoader573065575 : BulkLoader<SyviDor.Remote.Server.Api.Exports.Entities.Export, string>
    {
        private readonly IDocumentStorage<SyviDor.Remote.Server.Api.Exports.Entities.Export, string> _storage;
        private readonly Marten.Schema.DocumentMapping _mapping;
        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_export(\"mt_dotnet_type\", \"id\", \"mt_doc_type\", \"mt_version\", \"data\") FROM STDIN BINARY";
        // This is to import data into the temp table
        public const string TEMP_LOADER_SQL = "COPY mt_doc_export_temp(\"mt_dotnet_type\", \"id\", \"mt_doc_type\", \"mt_version\", \"data\") FROM STDIN BINARY";
        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_export (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"mt_doc_type\", mt_last_modified) (select mt_doc_export_temp.\"id\", mt_doc_export_temp.\"data\", mt_doc_export_temp.\"mt_version\", mt_doc_export_temp.\"mt_dotnet_type\", mt_doc_export_temp.\"mt_doc_type\", transaction_timestamp() from mt_doc_export_temp left join public.mt_doc_export on mt_doc_export_temp.id = public.mt_doc_export.id where public.mt_doc_export.id is null)";
        public const string OVERWRITE_SQL = "update public.mt_doc_export target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, mt_doc_type = source.mt_doc_type, mt_last_modified = transaction_timestamp() FROM mt_doc_export_temp source WHERE source.id = target.id";
        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_export_temp (like public.mt_doc_export including defaults)";
        public ExportBulkLoader573065575(IDocumentStorage<SyviDor.Remote.Server.Api.Exports.Entities.Export, string> storage, Marten.Schema.DocumentMapping mapping) : base(storage)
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

        public override async Task LoadRowAsync(NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.Exports.Entities.Export document, Tenant tenant, Marten.ISerializer serializer, CancellationToken cancellation)
        {
            await writer.WriteAsync(document.GetType().FullName, NpgsqlDbType.Varchar, cancellation);
            await writer.WriteAsync(document.Id, NpgsqlDbType.Text, cancellation);
            var docType = _mapping.AliasFor(document.GetType());
            await writer.WriteAsync(docType, NpgsqlDbType.Varchar, cancellation);
            await writer.WriteAsync(JasperFx.Core.CombGuidIdGeneration.NewGuid(), NpgsqlDbType.Uuid, cancellation);
            await writer.WriteAsync(serializer.ToJson(document), NpgsqlDbType.Jsonb, cancellation);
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

    // END: ExportBulkLoader573065575
}

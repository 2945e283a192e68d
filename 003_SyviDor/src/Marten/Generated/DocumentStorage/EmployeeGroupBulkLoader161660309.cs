#pragma warning disable
using System;
using System.Threading;
using System.Threading.Tasks;
using Marten;
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Schema;
using Marten.Schema.Arguments;
using Marten.Storage;
using Npgsql;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeGroupBulkLoader161660309
    [System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
    public sealed class EmployeeGroupBulkLoader161660309 : Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, string> _storage;

        public EmployeeGroupBulkLoader161660309(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup, string> storage) : base(storage)
        {
            _storage = storage;
        }

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_employeegroup(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string TEMP_LOADER_SQL = "COPY mt_doc_employeegroup_temp(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_employeegroup (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"mt_deleted\", \"mt_deleted_at\", mt_last_modified) (select mt_doc_employeegroup_temp.\"id\", mt_doc_employeegroup_temp.\"data\", mt_doc_employeegroup_temp.\"mt_version\", mt_doc_employeegroup_temp.\"mt_dotnet_type\", mt_doc_employeegroup_temp.\"mt_deleted\", mt_doc_employeegroup_temp.\"mt_deleted_at\", transaction_timestamp() from mt_doc_employeegroup_temp left join public.mt_doc_employeegroup on mt_doc_employeegroup_temp.id = public.mt_doc_employeegroup.id where public.mt_doc_employeegroup.id is null)";

        public const string OVERWRITE_SQL = "update public.mt_doc_employeegroup target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, mt_deleted = source.mt_deleted, mt_deleted_at = source.mt_deleted_at, mt_last_modified = transaction_timestamp() FROM mt_doc_employeegroup_temp source WHERE source.id = target.id";

        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_employeegroup_temp (like public.mt_doc_employeegroup including defaults)";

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

        public override async Task LoadRowAsync(NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.EmployeeGroups.Entities.EmployeeGroup document, Tenant tenant, ISerializer serializer, CancellationToken cancellation)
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

    // END: EmployeeGroupBulkLoader161660309
    
    
}

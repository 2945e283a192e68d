#pragma warning disable
using SyviDor.Remote.Server.Api.Employees.Entities;
using System;
using Weasel.Postgresql;
using Marten.Schema;
using System.Threading.Tasks;
using System.Threading;
using Npgsql;
using NpgsqlTypes;
using System.Linq;
using Marten;
using Marten.Schema.Identity;
using Marten.Internal;
using Marten.Internal.Storage;
using Marten.Storage;
using System.Linq.Expressions;
using Marten.Linq.Selectors;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeBulkLoader1236092971
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class EmployeeBulkLoader1236092971 : Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string> _storage;

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_employee(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";
        public const string TEMP_LOADER_SQL = "COPY mt_doc_employee_temp(\"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_employee (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"mt_deleted\", \"mt_deleted_at\", mt_last_modified) (select mt_doc_employee_temp.\"id\", mt_doc_employee_temp.\"data\", mt_doc_employee_temp.\"mt_version\", mt_doc_employee_temp.\"mt_dotnet_type\", mt_doc_employee_temp.\"mt_deleted\", mt_doc_employee_temp.\"mt_deleted_at\", transaction_timestamp() from mt_doc_employee_temp left join public.mt_doc_employee on mt_doc_employee_temp.id = public.mt_doc_employee.id where public.mt_doc_employee.id is null)";
        public const string OVERWRITE_SQL = "update public.mt_doc_employee target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, mt_deleted = source.mt_deleted, mt_deleted_at = source.mt_deleted_at, mt_last_modified = transaction_timestamp() FROM mt_doc_employee_temp source WHERE source.id = target.id";
        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_employee_temp (like public.mt_doc_employee including defaults)";

        public EmployeeBulkLoader1236092971(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.Employees.Entities.Employee, string> storage) : base(storage)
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

        public override async Task LoadRowAsync(NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.Employees.Entities.Employee document, Tenant tenant, ISerializer serializer, CancellationToken cancellation)
        {
            await writer.WriteAsync(document.GetType().FullName, NpgsqlDbType.Varchar, cancellation);
            await writer.WriteAsync(document.Id, NpgsqlDbType.Text, cancellation);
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

    // END: EmployeeBulkLoader1236092971
    
    
}

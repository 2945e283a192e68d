#pragma warning disable
using Marten;
using Marten.Internal;
using Marten.Internal.CodeGeneration;
using Marten.Internal.Storage;
using Marten.Linq.Selectors;
using Marten.Schema;
using Marten.Schema.BulkLoading;
using Marten.Storage;
using NpgsqlTypes;
using SyviDor.Remote.Server.Api.EmployeeFavorites.Entities;
using SyviDor.Remote.Server.Database;
using System;
using System.Data.Common;
using System.Linq;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;
using Npgsql;

namespace Marten.Generated.DocumentStorage
{
    // START: EmployeeFavoriteBulkLoader509956901
    [System.CodeDom.Compiler.GeneratedCodeAttribute("JasperFx", "1.0.0")]
    public sealed class EmployeeFavoriteBulkLoader509956901 : Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string>
    {
        private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string> _storage;

        public EmployeeFavoriteBulkLoader509956901(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite, string> storage) : base(storage)
        {
            _storage = storage;
        }

        public const string MAIN_LOADER_SQL = "COPY public.mt_doc_employeefavorite(\"employee_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string TEMP_LOADER_SQL = "COPY mt_doc_employeefavorite_temp(\"employee_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

        public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_employeefavorite (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"employee_id\", mt_last_modified) (select mt_doc_employeefavorite_temp.\"id\", mt_doc_employeefavorite_temp.\"data\", mt_doc_employeefavorite_temp.\"mt_version\", mt_doc_employeefavorite_temp.\"mt_dotnet_type\", mt_doc_employeefavorite_temp.\"employee_id\", transaction_timestamp() from mt_doc_employeefavorite_temp left join public.mt_doc_employeefavorite on mt_doc_employeefavorite_temp.id = public.mt_doc_employeefavorite.id where public.mt_doc_employeefavorite.id is null)";

        public const string OVERWRITE_SQL = "update public.mt_doc_employeefavorite target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, employee_id = source.employee_id, mt_last_modified = transaction_timestamp() FROM mt_doc_employeefavorite_temp source WHERE source.id = target.id";

        public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_employeefavorite_temp (like public.mt_doc_employeefavorite including defaults)";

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

        public override async System.Threading.Tasks.Task LoadRowAsync(Npgsql.NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.EmployeeFavorites.Entities.EmployeeFavorite document, Marten.Storage.Tenant tenant, ISerializer serializer, System.Threading.CancellationToken cancellation)
        {
            await writer.WriteAsync(document.EmployeeId, NpgsqlDbType.Text, cancellation);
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

    // END: EmployeeFavoriteBulkLoader509956901
    
    
}

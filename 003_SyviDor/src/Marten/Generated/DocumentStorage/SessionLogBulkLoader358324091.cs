namespace Marten.Generated.DocumentStorage;

#pragma warning disable
using JasperFx.Core;
using Marten;
using Marten.Internal.CodeGeneration;
using Marten.Schema.BulkLoading;
using Microsoft.Extensions.Logging;
using Npgsql;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using System;
using System.Threading;
using System.Threading.Tasks;
using Marten.Storage;
using NpgsqlTypes;

[System.CodeDom.Compiler.GeneratedCode("JasperFx", "1.0.0")]
public sealed class SessionLogBulkLoader358324091: Marten.Internal.CodeGeneration.BulkLoader<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string>
{
    private readonly Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string> _storage;

    public SessionLogBulkLoader358324091(Marten.Internal.Storage.IDocumentStorage<SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog, string> storage) : base(storage)
    {
        _storage = storage;
    }

    public const string MAIN_LOADER_SQL = "COPY public.mt_doc_sessionlog(\"employee_id\", \"vault_item_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

    public const string TEMP_LOADER_SQL = "COPY mt_doc_sessionlog_temp(\"employee_id\", \"vault_item_id\", \"mt_dotnet_type\", \"id\", \"mt_version\", \"data\") FROM STDIN BINARY";

    public const string COPY_NEW_DOCUMENTS_SQL = "insert into public.mt_doc_sessionlog (\"id\", \"data\", \"mt_version\", \"mt_dotnet_type\", \"employee_id\", \"vault_item_id\", mt_last_modified) (select mt_doc_sessionlog_temp.\"id\", mt_doc_sessionlog_temp.\"data\", mt_doc_sessionlog_temp.\"mt_version\", mt_doc_sessionlog_temp.\"mt_dotnet_type\", mt_doc_sessionlog_temp.\"employee_id\", mt_doc_sessionlog_temp.\"vault_item_id\", transaction_timestamp() from mt_doc_sessionlog_temp left join public.mt_doc_sessionlog on mt_doc_sessionlog_temp.id = public.mt_doc_sessionlog.id where public.mt_doc_sessionlog.id is null)";

    public const string OVERWRITE_SQL = "update public.mt_doc_sessionlog target SET data = source.data, mt_version = source.mt_version, mt_dotnet_type = source.mt_dotnet_type, employee_id = source.employee_id, vault_item_id = source.vault_item_id, mt_last_modified = transaction_timestamp() FROM mt_doc_sessionlog_temp source WHERE source.id = target.id";

    public const string CREATE_TEMP_TABLE_FOR_COPYING_SQL = "create temporary table mt_doc_sessionlog_temp (like public.mt_doc_sessionlog including defaults)";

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


    public override async Task LoadRowAsync(NpgsqlBinaryImporter writer, SyviDor.Remote.Server.Api.SessionLogs.Entities.SessionLog document, Marten.Storage.Tenant tenant, Marten.ISerializer serializer, System.Threading.CancellationToken cancellation)
    {
        await writer.WriteAsync(document.EmployeeId, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
        await writer.WriteAsync(document.VaultItemId, NpgsqlTypes.NpgsqlDbType.Text, cancellation);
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

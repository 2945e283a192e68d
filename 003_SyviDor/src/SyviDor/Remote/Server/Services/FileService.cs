/*
 * Keeps uploaded files as rows of the phy_files table in the document store's schema, with the
 * file contents encrypted under the Files key purpose and the metadata held as JSON text. Reads
 * run at once on the session's connection. SaveFile and DeleteFile only queue SQL on the document
 * session, so their changes reach the table when that session saves its changes, and a read in the
 * same session before then does not see them. FilesTable describes the table these queries use.
 */
using System.Text.Json;

using Marten;

using Microsoft.Extensions.Hosting;

using Npgsql;

using NpgsqlTypes;

using SyviDor.Remote.Server.Database;

using Weasel.Core;
using Weasel.Postgresql;
using Weasel.Postgresql.Tables;

namespace SyviDor.Remote.Server.Services;

public class FileService : IFileService
{
    private readonly IDocumentSession documentSession;
    private readonly IPersistedCryptoService persistedCryptoService;


    public FileService(IDocumentSession documentSession, IPersistedCryptoService persistedCryptoService)
    {
        this.documentSession = documentSession;
        this.persistedCryptoService = persistedCryptoService;
    }


    public async Task<FileRef?> GetFileRef(string fileId)
    {
        // The schema name is put into the SQL text when the call is made, while the id is passed
        // as a parameter, so the id never becomes part of the SQL text.
        await using NpgsqlCommand cmd = documentSession.Connection.CreateCommand($"SELECT filename, metadata FROM {documentSession.DocumentStore.Options.DatabaseSchemaName}.phy_files WHERE id = @p0");
        cmd.AddParameter(fileId, NpgsqlDbType.Text);

        await using NpgsqlDataReader reader = await cmd.ExecuteReaderAsync();

        // If no row has this id, the method returns null rather than throwing.
        if (await reader.ReadAsync() == false)
        {
            return null;
        }

        string filename = reader.GetString(0);
        string? metadataJson = reader.IsDBNull(1) ? null : reader.GetString(1);
        // A NULL column gives an empty dictionary. A row saved with no metadata holds the JSON
        // text null, which deserializes to null and is replaced by an empty dictionary on the next
        // line.
        Dictionary<string, string>? metadata = metadataJson != null ? JsonSerializer.Deserialize<Dictionary<string, string>>(metadataJson)! : new Dictionary<string, string>();

        return new FileRef { Id = fileId, Name = filename, Metadata = metadata ?? new Dictionary<string, string>() };
    }


    public async Task<byte[]?> GetFile(string fileId)
    {
        await using NpgsqlCommand cmd = documentSession.Connection.CreateCommand($"SELECT data FROM {documentSession.DocumentStore.Options.DatabaseSchemaName}.phy_files WHERE id = @p0");
        cmd.AddParameter(fileId, NpgsqlDbType.Text);

        await using NpgsqlDataReader reader = await cmd.ExecuteReaderAsync();

        if (await reader.ReadAsync() == false)
        {
            return null;
        }

        byte[] encryptedData = await reader.GetFieldValueAsync<byte[]>(0);
        // The stored bytes are the ciphertext written by SaveFile, so they are decrypted with the
        // same Files key purpose before being returned.
        return persistedCryptoService.Decrypt(encryptedData, KeyPurpose.Files);
    }


    public async Task<FileRef?> SaveFile(string fileName, byte[] file, Dictionary<string, string>? metadata = null)
    {
        await Task.CompletedTask;

        // The id is generated here rather than by the database, so it can be returned before the
        // insert runs.
        string id = UlidIdGeneration.NewId();
        byte[] encryptedData = persistedCryptoService.Encrypt(file, KeyPurpose.Files);
        string metadataJson = JsonSerializer.Serialize(metadata);

        // The insert is queued, not executed. The row is written only when the session saves its
        // changes, and until then the returned FileRef describes a file that is not yet in the
        // table.
        documentSession.QueueSqlCommand($"INSERT INTO {documentSession.DocumentStore.Options.DatabaseSchemaName}.phy_files (id, filename, data, metadata) VALUES (?, ?, ?, ?)", id, fileName, encryptedData, metadataJson);
        return new FileRef { Id = id, Name = fileName, Metadata = metadata ?? new Dictionary<string, string>() };
    }


    public Task DeleteFile(string fileId)
    {
        // As with SaveFile, the delete runs only when the session saves its changes. An id with no
        // matching row deletes nothing.
        documentSession.QueueSqlCommand($"DELETE FROM {documentSession.DocumentStore.Options.DatabaseSchemaName}.phy_files WHERE id = ?", fileId);
        return Task.CompletedTask;
    }


    public static Table FilesTable(StoreOptions storeOptions)
    {
        var table = new Table(new PostgresqlObjectName(storeOptions.DatabaseSchemaName, "phy_files"));

        // The columns match the queries above: id is the text key, data holds the encrypted bytes
        // as bytea, and metadata holds the serialized dictionary.
        table.AddColumn<string>("id").AsPrimaryKey();
        table.AddColumn<string>("filename");
        table.AddColumn("data", "bytea");
        table.AddColumn<string>("metadata");

        return table;
    }
}

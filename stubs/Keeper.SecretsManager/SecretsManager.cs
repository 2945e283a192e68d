// Stands in for the Keeper Secrets Manager SDK (package Keeper.SecretsManager, not served here): only the
// members KeeperService and KeeperCredentialLoader call. Folders and records come from a local JSON store
// whose path is in the environment variable KEEPER_SECRETS_STORE:
// { "oneTimeTokens": [..], "clients": [..], "folders": [{ "folderUid", "name" }],
//   "records": [{ "recordUid", "folderUid", "data": { "title", "notes", "fields": [{ "type", "value": [..] }] } }] }
// A one-time token binds once: it is replaced by a client id in the caller's storage and in the store.
using System.Security.Cryptography;
using System.Text.Json;

namespace SecretsManager;

public interface IKeyValueStorage
{
    string? GetString(string key);
    void SaveString(string key, string value);
    byte[]? GetBytes(string key);
    void SaveBytes(string key, byte[] value);
    void Delete(string key);
}

public class SecretsManagerOptions(IKeyValueStorage storage)
{
    public IKeyValueStorage Storage { get; } = storage;
}

public class QueryOptions(string[]? recordsFilter = null, string[]? foldersFilter = null)
{
    public string[]? RecordsFilter { get; } = recordsFilter;
    public string[]? FoldersFilter { get; } = foldersFilter;
}

public class KeeperFolder
{
    public string FolderUid { get; set; } = "";
    public string Name { get; set; } = "";
}

public class KeeperSecrets(KeeperRecord[] records)
{
    public KeeperRecord[] Records { get; } = records;
}

public class KeeperRecord
{
    public string RecordUid { get; set; } = "";
    public string? FolderUid { get; set; }
    public KeeperRecordData Data { get; set; } = new();
}

public class KeeperRecordData
{
    public string title { get; set; } = "";
    public string? notes { get; set; }
    public KeeperRecordField[]? fields { get; set; }
}

public class KeeperRecordField
{
    public string type { get; set; } = "";
    public object[]? value { get; set; }
}

public static class SecretsManagerClient
{
    private const string ClientKey = "clientKey", ClientId = "clientId";
    private static readonly SemaphoreSlim s_lock = new(1, 1);
    private static readonly JsonSerializerOptions s_json = new(JsonSerializerDefaults.Web) { WriteIndented = true };

    public static void InitializeStorage(IKeyValueStorage storage, string oneTimeToken)
    {
        storage.Delete(ClientId);
        storage.SaveString(ClientKey, oneTimeToken);
    }

    public static async Task<KeeperFolder[]> GetFolders(SecretsManagerOptions options) => (await Open(options)).Folders;

    public static async Task<KeeperSecrets> GetSecrets2(SecretsManagerOptions options, QueryOptions? queryOptions = null)
    {
        var store = await Open(options);
        string[]? records = queryOptions?.RecordsFilter, folders = queryOptions?.FoldersFilter;
        return new KeeperSecrets([.. store.Records.Where(r =>
            (records is not { Length: > 0 } || records.Contains(r.RecordUid)) &&
            (folders is not { Length: > 0 } || folders.Contains(r.FolderUid)))]);
    }

    private static async Task<Store> Open(SecretsManagerOptions options)
    {
        var path = Environment.GetEnvironmentVariable("KEEPER_SECRETS_STORE");
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
            throw new InvalidOperationException(Error("Keeper Secrets Manager cannot be reached"));
        await s_lock.WaitAsync();
        try
        {
            var store = JsonSerializer.Deserialize<Store>(await File.ReadAllTextAsync(path), s_json) ?? new();
            var clientId = options.Storage.GetString(ClientId);
            if (clientId == null)
            {
                var token = options.Storage.GetString(ClientKey);
                if (token == null || !store.OneTimeTokens.Remove(token))
                    throw new InvalidOperationException(Error("The one-time token is invalid or was already used"));
                clientId = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
                store.Clients.Add(clientId);
                await File.WriteAllTextAsync(path, JsonSerializer.Serialize(store, s_json));
                options.Storage.SaveString(ClientId, clientId);
                options.Storage.Delete(ClientKey);
            }
            else if (!store.Clients.Contains(clientId))
            {
                throw new InvalidOperationException(Error("This device is not registered"));
            }
            return store;
        }
        finally
        {
            s_lock.Release();
        }
    }

    private static string Error(string message) => JsonSerializer.Serialize(new { error = "access_denied", message });

    private class Store
    {
        public List<string> OneTimeTokens { get; set; } = [];
        public List<string> Clients { get; set; } = [];
        public KeeperFolder[] Folders { get; set; } = [];
        public KeeperRecord[] Records { get; set; } = [];
    }
}

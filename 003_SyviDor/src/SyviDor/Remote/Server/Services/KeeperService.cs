/*
 * Talks to Keeper Secrets Manager through its client library, giving the client a configuration
 * dictionary whose values are encrypted under the KeeperConfig key purpose. Initialize redeems a
 * one-time access token into a new configuration dictionary and returns it for the caller to keep.
 * GetFolders and GetSecrets take such a dictionary, wrap it in EncryptedDictionaryStorage and call
 * the client. Results stay in the memory cache for one minute under a key built from the
 * configuration and the query. Any failure is rethrown as KeeperException, with a message taken
 * from the error where one can be found.
 */
using System.Text;
using System.Text.Json.Nodes;

using Microsoft.Extensions.Caching.Memory;

using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

using SecretsManager;

namespace SyviDor.Remote.Server.Services;

public class KeeperService : IKeeperService
{
    private readonly IPersistedCryptoService persistedCryptoService;
    private readonly IMemoryCache memoryCache;


    public KeeperService(IPersistedCryptoService persistedCryptoService, IMemoryCache memoryCache)
    {
        this.persistedCryptoService = persistedCryptoService;
        this.memoryCache = memoryCache;
    }


    public async Task<Dictionary<string, string>> Initialize(string oneTimeAccessToken)
    {
        // The dictionary starts empty, and the client writes its configuration into it through the
        // storage, which encrypts each value.
        var storage = new EncryptedDictionaryStorage([], persistedCryptoService);

        SecretsManagerClient.InitializeStorage(storage, oneTimeAccessToken);
        // The first secrets query passes the same dictionary instance, so anything the client
        // stores during that call also lands in the returned configuration.
        await GetSecrets(storage.Dictionary, new QueryOptions());

        return storage.Dictionary;
    }


    public async Task<KeeperFolder[]> GetFolders(Dictionary<string, string> config)
    {
        try
        {
            // cache for some time due to rate limit
            KeeperFolder[]? folders = await memoryCache.GetOrCreateAsync((ToCacheKey(config), nameof(GetFolders)), async entry =>
            {
                // The cache key pairs the configuration with the method name, so folders and
                // secrets for the same configuration are cached apart. After one minute, the next
                // call queries Keeper again.
                entry.AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(1);

                var storage = new EncryptedDictionaryStorage(config, persistedCryptoService);
                var options = new SecretsManagerOptions(storage);
                return await SecretsManagerClient.GetFolders(options);
            });

            // A null result becomes an InvalidOperationException, which the catch below wraps like
            // any other failure.
            return folders ?? throw new InvalidOperationException();
        }
        catch (Exception exception)
        {
            // Every exception, including that one, ends up as a KeeperException. A null message
            // makes KeeperException use its default text.
            string? errorMessage = TryParseErrorMessage(exception);
            throw new KeeperException(errorMessage);
        }

    }


    public async Task<KeeperSecrets> GetSecrets(Dictionary<string, string> config, QueryOptions query)
    {
        try
        {
            // cache for some time due to rate limit
            KeeperSecrets? secrets = await memoryCache.GetOrCreateAsync((ToCacheKey(config), ToCacheKey(query), nameof(GetSecrets)), async entry =>
            {
                // Adding the query to the key means different folder or record filters on one
                // configuration are cached separately.
                entry.AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(1);

                var storage = new EncryptedDictionaryStorage(config, persistedCryptoService);
                var options = new SecretsManagerOptions(storage);
                return await SecretsManagerClient.GetSecrets2(options, query);
            });

            return secrets ?? throw new InvalidOperationException();
        }
        catch (Exception exception)
        {
            string? errorMessage = TryParseErrorMessage(exception);
            throw new KeeperException(errorMessage);
        }
    }


    /// <summary>
    /// Adapts the client's key-value storage to a dictionary the caller owns. Strings are stored
    /// encrypted, and because the dictionary is the instance passed in, the client's writes change
    /// the caller's configuration.
    /// </summary>
    private class EncryptedDictionaryStorage : IKeyValueStorage
    {
        private readonly IPersistedCryptoService persistedCryptoService;


        public EncryptedDictionaryStorage(Dictionary<string, string> dictionary, IPersistedCryptoService persistedCryptoService)
        {
            this.persistedCryptoService = persistedCryptoService;
            Dictionary = dictionary;
        }


        public Dictionary<string, string> Dictionary { get; }


        public void SaveString(string key, string value)
        {
            Dictionary[key] = Encrypt(value);
        }


        public string? GetString(string key)
        {
            // A missing key passes null to Decrypt.
            return Decrypt(Dictionary.GetValueOrDefault(key));
        }


        public void SaveBytes(string key, byte[]? value)
        {
            // Bytes are stored as Base64 text, which SaveString then encrypts, and GetBytes
            // reverses both steps. A null value is passed on as null.
            string? stringValue = value == null ? null : Convert.ToBase64String(value);
            SaveString(key, stringValue);
        }


        public byte[]? GetBytes(string key)
        {
            string? stringValue = GetString(key);
            return stringValue == null ? null : Convert.FromBase64String(stringValue);
        }


        public void Delete(string key)
        {
            Dictionary.Remove(key);
        }


        private string Decrypt(string? value)
        {
            return persistedCryptoService.Decrypt(value, KeyPurpose.KeeperConfig)!;
        }


        private string Encrypt(string? value)
        {
            return persistedCryptoService.Encrypt(value, KeyPurpose.KeeperConfig)!;
        }
    }


    private static string ToCacheKey(Dictionary<string, string> config)
    {
        var builder = new StringBuilder();
        foreach (KeyValuePair<string, string> pair in config.OrderBy(f => f.Key))
        {
            // Values appear only as hash codes, so the cache key does not hold the configuration
            // text. Ordering by key makes the key independent of dictionary order: {b: x, a: y}
            // gives the line a=hash of y, then b=hash of x. String hash codes differ between
            // processes, which a per-process memory cache tolerates.
            builder.Append(pair.Key).Append('=').Append(pair.Value?.GetHashCode()).AppendLine();
        }

        return builder.ToString();
    }


    private static string ToCacheKey(QueryOptions query)
    {
        var builder = new StringBuilder();

        // A null filter adds nothing, while an empty filter still adds its label line, so the two
        // give different keys.
        if (query.FoldersFilter != null)
        {
            // Filter values are joined with spaces after a label naming the filter, so a folder
            // filter and a record filter with the same values produce different lines.
            builder.Append("folders:").AppendJoin(' ', query.FoldersFilter).AppendLine();
        }
        if (query.RecordsFilter != null)
        {
            builder.Append("records:").AppendJoin(' ', query.RecordsFilter).AppendLine();
        }

        return builder.ToString();
    }


    private static string? TryParseErrorMessage(Exception exception)
    {
        try
        {
            // The client's error text may be JSON. If it parses but has no message property, the
            // result is null.
            JsonNode? node = JsonNode.Parse(exception.Message);
            return node?["message"]?.ToString().EnsureEndsWith(".");
        }
        catch
        {
            // Text that is not JSON is returned unchanged.
            return exception.Message;
        }
    }
}

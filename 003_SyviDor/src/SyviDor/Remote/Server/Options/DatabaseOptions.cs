using System.Text.Json.Serialization;
using Npgsql;
using SyviDor.Remote.Shared.Options;

namespace SyviDor.Remote.Server.Options;

public record DatabaseOptions
{
    public const string Section = "Database";

    public string? Host { get; set; }
    public int? Port { get; set; }
    public string? Username { get; set; }

    [JsonIgnore]
    public string? DecryptedPassword
    {
        // Unlike the master key, a null result stays null here. The purpose string
        // "DatabaseOptions.Password" must match between Decrypt and Encrypt.
        get => OptionsEncrypter.Decrypt(Password, nameof(DatabaseOptions) + "." + nameof(Password));
        set => Password = OptionsEncrypter.Encrypt(value, nameof(DatabaseOptions) + "." + nameof(Password));
    }

    public string? Password { get; set; }

    public string? Database { get; set; }

    /// <summary>
    /// Builds and returns a Npgsql connection string from this object properties.
    /// </summary>
    public string GetConnectionStringOrFallback()
    {
        // Every blank host, user, password or database becomes the literal "FALLBACK". A missing
        // port becomes 5432.
        NpgsqlConnectionStringBuilder builder = new()
        {
            Host = FallbackIfEmpty(Host),
            Port = Port ?? 5432,
            Username = FallbackIfEmpty(Username),
            Password = FallbackIfEmpty(DecryptedPassword),
            Database = FallbackIfEmpty(Database),
            Pooling = true
        };

        return builder.ToString();

        static string FallbackIfEmpty(string? value)
        {
            return string.IsNullOrWhiteSpace(value) ? "FALLBACK" : value;
        }
    }

    /// <summary>
    /// Only Host is checked, so any connection string whose host is "FALLBACK" counts as the
    /// fallback.
    /// </summary>
    public static bool ConnectionStringIsFallback(string connectionString)
    {
        NpgsqlConnectionStringBuilder builder = new(connectionString);
        return builder.Host == "FALLBACK";
    }
}

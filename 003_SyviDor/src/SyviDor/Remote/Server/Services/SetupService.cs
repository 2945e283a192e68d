/*
 * Drives the first-run setup of the server against PostgreSQL and the application's settings file.
 * The connection helpers each open a short-lived Npgsql data source from explicit credentials, so
 * a setup screen can list databases, test a connection, classify a database or create one before
 * anything is saved. IsCompleted and HasUsers read the stored options to decide whether setup is
 * still needed, and the admin-user methods seed one administrator through Marten. Every Update
 * method funnels into UpdateOptions, which rewrites a single section of the environment-specific
 * appsettings JSON file. RestartThisService lets a Windows service restart itself once its own
 * service name has been found.
 */
using JasperFx.Core;
using Marten;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using Npgsql;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.RegularExpressions;
using Weasel.Core;

namespace SyviDor.Remote.Server.Services;

public class SetupService(IOptionsMonitor<DatabaseOptions> databaseOptions,
                          IOptionsMonitor<ApplicationOptions> applicationOptions,
                          IOptionsMonitor<SetupAdminUserOptions> adminUserOptions,
                          IHostEnvironment hostEnvironment,
                          IDocumentStore documentStore,
                          IPasswordHasher passwordHasher,
                          ILogger<SetupService> logger) : ISetupService
{
    /// <summary>
    /// Options are read through CurrentValue on each use instead of being captured once, so every
    /// check sees whatever the monitor currently holds.
    /// </summary>
    private readonly IOptionsMonitor<DatabaseOptions> databaseOptions = databaseOptions;
    private readonly IOptionsMonitor<ApplicationOptions> applicationOptions = applicationOptions;
    private readonly IOptionsMonitor<SetupAdminUserOptions> adminUserOptions = adminUserOptions;
    private readonly IHostEnvironment hostEnvironment = hostEnvironment;
    private readonly IDocumentStore documentStore = documentStore;
    private readonly IPasswordHasher passwordHasher = passwordHasher;
    private readonly ILogger<SetupService> logger = logger;

    /// <summary>
    /// Setup counts as complete only when all three groups hold: full database settings, a database
    /// confirmed to contain employees, and a master key.
    /// </summary>
    public async Task<bool> IsCompleted()
    {
        if (string.IsNullOrWhiteSpace(databaseOptions.CurrentValue.Host) ||
            databaseOptions.CurrentValue.Port == null ||
            string.IsNullOrWhiteSpace(databaseOptions.CurrentValue.Username) ||
            string.IsNullOrWhiteSpace(databaseOptions.CurrentValue.DecryptedPassword) ||
            string.IsNullOrWhiteSpace(databaseOptions.CurrentValue.Database))
        {
            return false;
        }

        // HasUsers returns null for an unreachable, foreign or unreadable database, so both null
        // and false keep setup open.
        if (await HasUsers() != true)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(applicationOptions.CurrentValue.DecryptedMasterKey))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Lists the non-template databases a server offers, for a picker shown before a target
    /// database is chosen.
    /// </summary>
    public async Task<List<string>> GetDatabases(string host,
                                                 int port,
                                                 string user,
                                                 string password)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(host) ||
                string.IsNullOrWhiteSpace(user) ||
                string.IsNullOrWhiteSpace(password))
            {
                // Blank credentials short-circuit to an empty list without a network attempt.
                return new List<string>();
            }

            var connectionString = new NpgsqlConnectionStringBuilder
            {
                Host = host,
                Port = port,
                Username = user,
                Password = password,
                Database = "postgres"
            };

            await using var tempDataSource = NpgsqlDataSource.Create(connectionString);
            await using var connection = await tempDataSource.OpenConnectionAsync();
            await using var command = connection.CreateCommand("SELECT datname FROM pg_database WHERE datistemplate = false;");
            await using var reader = await command.ExecuteReaderAsync();

            var databases = new List<string>();
            while (await reader.ReadAsync())
            {
                databases.Add(reader.GetString(0));
            }

            return databases;
        }
        catch
        {
            // Any failure also yields an empty list, so callers cannot tell bad credentials from a
            // server with no databases.
            return new List<string>();
        }
    }

    /// <summary>
    /// Validates the inputs in a fixed order, throwing the localized message for the first blank
    /// one, then proves the login with a single round trip; Npgsql exceptions from the connection
    /// propagate unchanged.
    /// </summary>
    public async Task CheckConnection(string host,
                                      int port,
                                      string user,
                                      string password,
                                      string database)
    {
        if (string.IsNullOrWhiteSpace(host))
        {
            throw new InvalidOperationException(Texts.Setup_Error_HostRequired);
        }

        if (string.IsNullOrWhiteSpace(user))
        {
            throw new InvalidOperationException(Texts.Setup_Error_UsernameRequired);
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            throw new InvalidOperationException(Texts.Setup_Error_PasswordRequired);
        }

        if (string.IsNullOrWhiteSpace(database))
        {
            throw new InvalidOperationException(Texts.Setup_Error_DatabaseRequired);
        }

        var connectionString = new NpgsqlConnectionStringBuilder
        {
            Host = host,
            Port = port,
            Username = user,
            Password = password,
            Database = database
        };

        await using var tempDataSource = NpgsqlDataSource.Create(connectionString);
        await using var connection = await tempDataSource.OpenConnectionAsync();
        await using var command = connection.CreateCommand("SELECT 1");
        await command.ExecuteScalarAsync();
    }

    /// <summary>
    /// Classifies a database for the setup flow; null means it could not be reached or queried,
    /// because every exception is swallowed.
    /// </summary>
    public async Task<DatabaseStatus?> GetDatabaseStatus(string host,
                                                         int port,
                                                         string user,
                                                         string password,
                                                         string database)
    {
        try
        {
            // Reuses the validation and connection test, so a blank argument or a failed login
            // ends in the catch and yields null.
            await CheckConnection(host, port, user, password, database);

            if (string.Equals(database, "postgres", StringComparison.OrdinalIgnoreCase))
            {
                // The maintenance database is reported before its tables are inspected, whatever
                // they contain.
                return DatabaseStatus.IsPostgresSystemDatabase;
            }

            var connectionString = new NpgsqlConnectionStringBuilder
            {
                Host = host,
                Port = port,
                Username = user,
                Password = password,
                Database = database
            };

            await using var tempDataSource = NpgsqlDataSource.Create(connectionString);
            await using var connection = await tempDataSource.OpenConnectionAsync();
            // Only user tables count, because the system schemas are excluded; a freshly created
            // database therefore reports no tables.
            await using var command = connection.CreateCommand("SELECT tablename FROM pg_tables WHERE schemaname NOT IN ('pg_catalog', 'information_schema')");
            await using var reader = await command.ExecuteReaderAsync();

            var tableNames = new List<string>();
            while (await reader.ReadAsync())
            {
                tableNames.Add(reader.GetString(0));
            }

            if (tableNames != null && tableNames.Count == 0)
            {
                return DatabaseStatus.IsEmpty;
            }

            // The presence of the table in which employee documents are stored marks a database
            // that already belongs to this application.
            if (tableNames?.Contains("mt_doc_employee") == true)
            {
                return DatabaseStatus.IsSyviDorRemoteDatabase;
            }

            return DatabaseStatus.IsOtherDatabase;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Creates a database and returns the name as PostgreSQL stores it, so that the stored settings
    /// match the real database.
    /// </summary>
    public async Task<string> CreateNewDatabase(string host,
                                                int port,
                                                string user,
                                                string password,
                                                string database)
    {
        // The login is tested against "postgres" first, so credential errors surface before the
        // name is checked.
        await CheckConnection(host, port, user, password, "postgres");

        if (string.IsNullOrWhiteSpace(database))
        {
            throw new InvalidOperationException(Texts.Setup_Error_DatabaseRequired);
        }

        // The name must look like a plain SQL identifier: "my_db2" passes, while "2db" or "my-db"
        // are rejected. This also limits what can reach the interpolated statement below, which
        // cannot take a parameter for the name.
        if (!Regex.IsMatch(database, "^[A-Za-z_][A-Za-z0-9_]*$"))
        {
            throw new InvalidOperationException(Texts.Setup_Error_DatabaseInvalidFormat);
        }

        var connectionString = new NpgsqlConnectionStringBuilder
        {
            Host = host,
            Port = port,
            Username = user,
            Password = password,
            Database = "postgres"
        };

        await using var tempDataSource = NpgsqlDataSource.Create(connectionString);
        await using var connection = await tempDataSource.OpenConnectionAsync();
        await using var command = connection.CreateCommand($"CREATE DATABASE {database}");
        await command.ExecuteNonQueryAsync();
        // Unquoted identifiers are folded to lower case by PostgreSQL, so "MyDb" is created as
        // "mydb" and that value is returned.
        return database.ToLower(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Picks 64 characters independently at random from a 64-symbol alphabet, so each character
    /// carries 6 bits and the key about 384 bits.
    /// </summary>
    public string GenerateNewMasterKey()
    {
        char[] chars = RandomNumberGenerator.GetItems<char>("ABCDEFGHIJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz0123456789-+,/".AsSpan(), 64);
        return string.Join(string.Empty, chars);
    }

    /// <summary>
    /// Three-valued answer: false for an empty database or a zero employee count, true for at least
    /// one employee, null when the state cannot be determined.
    /// </summary>
    public async Task<bool?> HasUsers()
    {
        try
        {
            // Missing settings are not checked here; a blank value makes the connection test
            // throw, so GetDatabaseStatus yields null. An unset port falls back to 5432.
            var databaseStatus = await GetDatabaseStatus(databaseOptions.CurrentValue.Host!,
                                                         databaseOptions.CurrentValue.Port ?? 5432,
                                                         databaseOptions.CurrentValue.Username!,
                                                         databaseOptions.CurrentValue.DecryptedPassword!,
                                                         databaseOptions.CurrentValue.Database!);

            if (databaseStatus == DatabaseStatus.IsEmpty)
            {
                return false;
            }

            if (databaseStatus == DatabaseStatus.IsSyviDorRemoteDatabase)
            {
                await using var tempDataSource = NpgsqlDataSource.Create(databaseOptions.CurrentValue.GetConnectionStringOrFallback());
                await using var connection = await tempDataSource.OpenConnectionAsync();
                await using var command = connection.CreateCommand("SELECT COUNT(*) FROM public.mt_doc_employee");
                var result = await command.ExecuteScalarAsync();

                // COUNT(*) comes back boxed as a bigint, so unboxing to long? works; a count of 0
                // maps to false and any other count to true.
                return (long?)result switch
                {
                    null => null,
                    0 => false,
                    _ => true,
                };
            }

            // A foreign or system database, or an unknown status, is treated as undetermined
            // rather than as having no users.
            return null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Seeds the administrator from configured credentials only when both are set and the database
    /// is confirmed to have no employees; a null answer from HasUsers also skips creation.
    /// </summary>
    public async Task CreateFirstAdminUserIfNeeded()
    {
        if (string.IsNullOrWhiteSpace(adminUserOptions.CurrentValue.EmailAddress) ||
            string.IsNullOrWhiteSpace(adminUserOptions.CurrentValue.Password))
        {
            return;
        }

        var hasUsers = await HasUsers();
        if (hasUsers != false)
        {
            return;
        }

        await CreateFirstAdminUserIfNeeded(adminUserOptions.CurrentValue.EmailAddress, adminUserOptions.CurrentValue.Password);
        // The configured email address and password are cleared from the settings file once the
        // account exists, so a later start does not offer them again.
        await UpdateAdminUserOptions(adminUserOptions.CurrentValue with
        {
            EmailAddress = null,
            Password = null
        });
    }

    /// <summary>
    /// Stores a single employee with fixed placeholder names, a hashed password and admin rights.
    /// It does not check for existing users itself; the overload above does that.
    /// </summary>
    public async Task CreateFirstAdminUserIfNeeded(string emailAddress,
                                                   string password)
    {
        await using var session = documentStore.IdentitySession();
        var adminEmployee = new Employee
        {
            FirstName = "Admin",
            LastName = "Admin",
            Email = emailAddress,
            PasswordHash = passwordHasher.HashPassword(password),
            Rights = EmployeeRights.AdminUser(),
        };

        session.Store(adminEmployee);
        await session.SaveChangesAsync();
    }

    /// <summary>
    /// Builds a copy of the current database options with the new connection values and persists
    /// it; which fields end up in the file depends on how DatabaseOptions serializes.
    /// </summary>
    public async Task UpdateConnectionString(string host,
                                             int port,
                                             string user,
                                             string password,
                                             string database)
    {
        await UpdateOptions(DatabaseOptions.Section, databaseOptions.CurrentValue with
        {
            Host = host,
            Port = port,
            Username = user,
            DecryptedPassword = password,
            Database = database,
        });
    }

    public async Task UpdateWebserverOptions(WebserverOptions webserverOptions)
    {
        await UpdateOptions(WebserverOptions.Section, webserverOptions);
    }

    public async Task UpdateMasterKey(string masterKey)
    {
        await UpdateOptions(ApplicationOptions.Section, applicationOptions.CurrentValue with
        {
            DecryptedMasterKey = masterKey,
        });
    }

    public async Task UpdateAdminUserOptions(SetupAdminUserOptions options)
    {
        await UpdateOptions(SetupAdminUserOptions.Section, options);
    }

    public async Task UpdateAuthOptions(AuthOptions options)
    {
        await UpdateOptions(AuthOptions.Section, options);
    }

    /// <summary>
    /// Set only when a Windows service restart has actually been launched.
    /// </summary>
    public bool ForcedRestart { get; private set; }

    /// <summary>
    /// Returns false on other systems or when no service name is found, leaving the restart to the
    /// caller.
    /// </summary>
    public async Task<bool> RestartThisService()
    {
        await Task.CompletedTask;

        if (OperatingSystem.IsWindows())
        {
            var serviceName = TryGetOwnWindowsServiceName();
            if (serviceName != null)
            {
                ForcedRestart = true;
                RestartWindowsService(serviceName);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The two commands are joined with "&amp;", so the start runs even if the stop reports an
    /// error. The process is started without waiting for it.
    /// </summary>
    internal static void RestartWindowsService(string name)
    {
        using var process = new Process();
        process.StartInfo.FileName = "cmd";
        process.StartInfo.Arguments = $"/c net stop \"{name}\" & net start \"{name}\"";
        process.Start();
    }

    [SupportedOSPlatform("windows")]
    private string? TryGetOwnWindowsServiceName()
    {
        // The registry lookup is tried first; WMI is consulted only when it finds nothing or
        // fails.
        return TryGetOwnWindowsServiceNameFromRegistry() ?? TryGetOwnWindowsServiceNameFromWmi();
    }

    private string? TryGetOwnWindowsServiceNameFromWmi()
    {
        try
        {
            logger.LogInformation("Trying to get own windows-service name from WMI");
            var pid = Environment.ProcessId;

            // Matches the service whose host process is this one; the process id is a number, so
            // the concatenated query contains no free text.
            string query = "SELECT * FROM Win32_Service where ProcessId = " + pid;
            using var searcher = new System.Management.ManagementObjectSearcher(query);

            foreach (System.Management.ManagementBaseObject o in searcher.Get())
            {
                // The first service with a non-blank name wins; later matches are ignored.
                string serviceName = o["Name"].ToString()!;

                if (!string.IsNullOrWhiteSpace(serviceName))
                {
                    logger.LogInformation("Found own windows-service name with WMI: {ServiceName}", serviceName);
                    return serviceName;
                }
            }

            return null;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "An unexpected error occurred while trying to get own windows-service name from WMI");
            return null;
        }
    }

    /// <summary>
    /// Finds a service by comparing its executable's directory with the directory of the entry
    /// assembly, and returns the first match in registry order.
    /// </summary>
    private string? TryGetOwnWindowsServiceNameFromRegistry()
    {
        try
        {
            logger.LogInformation("Trying to get own windows-service name from registry");
            var regBaseKey = @"SYSTEM\CurrentControlSet\Services";
            using var servicesKey = Registry.LocalMachine.OpenSubKey(regBaseKey);
            if (servicesKey == null)
            {
                return null;
            }

            var ourBaseDir = Path.GetDirectoryName(Assembly.GetEntryAssembly()?.Location);

            foreach (var serviceName in servicesKey.GetSubKeyNames())
            {
                using var serviceKey = servicesKey.OpenSubKey(serviceName);
                if (serviceKey == null)
                {
                    continue;
                }

                var imagePath = serviceKey.GetValue("ImagePath") as string;
                if (imagePath == null)
                {
                    continue;
                }

                // Surrounding quotes are stripped before taking the directory, e.g.
                // "\"C:\\App\\Server.exe\"" gives C:\App.
                var serviceBaseDir = Path.GetDirectoryName(imagePath.Trim('"'));

                if (string.Equals(ourBaseDir, serviceBaseDir, StringComparison.OrdinalIgnoreCase))
                {
                    logger.LogInformation("Found own windows-service name in registry: {ServiceName}", serviceName);
                    return serviceName;
                }
            }

            logger.LogInformation("Could not find own windows-service name in registry");
            return null;
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "An unexpected error occurred while trying to get own windows-service name from registry");
            return null;
        }
    }

    /// <summary>
    /// Settings are written indented with enums as names; for ApplicationOptions only properties
    /// whose serialized names appear in SaveableProperties are kept, the rest are dropped from the
    /// output.
    /// </summary>
    private JsonSerializerOptions GetAppSettingsSerializerOptions()
    {
        var options = new JsonSerializerOptions
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter() },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                Modifiers = { CustomizeResolver }
            }
        };

        return options;

        void CustomizeResolver(JsonTypeInfo info)
        {
            if (info.Type == typeof(ApplicationOptions))
            {
                var saveableProperties = ApplicationOptions.SaveableProperties();
                info.Properties.RemoveAll(f => !saveableProperties.Contains(f.Name));
            }
        }
    }

    /// <summary>
    /// Replaces one top-level section of appsettings.{environment}.json and keeps the other
    /// sections as parsed.
    /// </summary>
    private async Task UpdateOptions(string section,
                                     object options)
    {
        var path = Path.Combine(hostEnvironment.ContentRootPath, $"appsettings.{hostEnvironment.EnvironmentName}.json");
        logger.LogInformation("Updating config at {Path}", path);

        string appSettings;
        JsonNode jsonNode;
        try
        {
            // Existence is checked through the content-root file provider by file name; a missing
            // file is turned into an empty JSON object.
            var fileInfo = hostEnvironment.ContentRootFileProvider.GetFileInfo(Path.GetFileName(path));
            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException();
            }

            appSettings = await File.ReadAllTextAsync(path);
        }
        catch (FileNotFoundException ex)
        {
            logger.LogError(ex, "Could not read existing config file from {Path}, starting with a new empty one", path);
            appSettings = "{}";
        }

        try
        {
            // Comments and trailing commas are tolerated when reading, but comments are skipped,
            // so they are absent from the rewritten file.
            jsonNode = JsonNode.Parse(appSettings, null, new()
            {
                AllowTrailingCommas = true,
                CommentHandling = JsonCommentHandling.Skip
            }) ?? new JsonObject();
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Could not parse existing config file from {Path}", path);
            // If the existing file does not parse, writing starts from an empty object, so the
            // rewritten file holds only the section being saved.
            jsonNode = new JsonObject();
        }

        try
        {
            var serializerOptions = GetAppSettingsSerializerOptions();
            string optionsJson = JsonSerializer.Serialize(options, serializerOptions);
            // The whole section node is replaced, not merged, so keys missing from the serialized
            // options disappear from that section.
            jsonNode[section] = JsonNode.Parse(optionsJson, null, new());

            // CreateText truncates the file before the new JSON is written.
            await using var writer = File.CreateText(path);
            await writer.WriteAsync(jsonNode.ToJsonString(serializerOptions));
            logger.LogInformation("Updated config at {Path} successfully!", path);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "An unexpected error occurred while updating the config at {Path}", path);

            // Serialization or write failures are logged and rethrown as the application's own
            // exception type, with the original as inner exception.
            throw new SyviDorRemoteException("Ein unerwarteter Fehler ist beim Speichern der Einstellungen aufgetreten.", ex);
        }
    }
}

/*
 * Turns a version-2 JSON export of saved connections into a tree of ImportOnDemandFolder objects
 * holding RDP, website and SSH items. Import walks the Connections array once and dispatches each
 * entry by its numeric ConnectionType. Every entry goes through GetOrCreateFolderHierarchy, which
 * joins the entry's Group path with the names along its ParentID chain, so entries with the same
 * path share one folder node in the result. Stored passwords are TripleDES-decrypted with a fixed
 * key per connection kind. A credential ID on an entry is looked up in a PPS source cache, which
 * is loaded once per service instance and shared by all later entries.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using Microsoft.Extensions.Logging;
using System.IO;

namespace SyviDor.Remote.Client.Services.Imports;

/// <summary>
/// Import state lives in instance fields and is not reset between calls to Import, so the cache and
/// both flags carry over if the same instance imports several files.
/// </summary>
public class RdmImportService : IFileImportService
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly ILogger<RdmImportService> _logger;

    /// <summary>
    /// Null until the first entry with a valid PPS credential GUID; after that it holds every
    /// PPS-type source with its folder tree, possibly as an empty dictionary.
    /// </summary>
    private Dictionary<CredentialSource, List<CredentialSourceFolder>>? _cachedPPSCredentialSources;

    /// <summary>
    /// Set once any entry carries a well-formed PPS credential GUID, whether or not it was later
    /// matched.
    /// </summary>
    private bool _rdmImportHasPPSCredentials;
    /// <summary>
    /// Set once at least one such GUID is found in a cached source; Import uses the two flags
    /// together to decide whether to log the cache contents.
    /// </summary>
    private bool _successfullyMatchedSomePPSCredentials;

    public RdmImportService(ICredentialSourceApiService credentialSourceApiService, ILogger<RdmImportService> logger)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _logger = logger;
    }

    public string Name => Texts.RdmImportService_Name;

    /// <summary>
    /// Any exception, whether from parsing, a missing key or a non-numeric Version, is turned into
    /// false, so detection never throws.
    /// </summary>
    public bool CanImport(string fileName, ReadOnlySpan<byte> data)
    {
        try
        {
            // The extension check is exact and case-sensitive, so "export.JSON" is rejected before
            // the data is parsed.
            if (Path.GetExtension(fileName) != ".json")
                return false;
            var json = ParseJson(data);
            if (json["Connections"] == null)
                return false;
            if (json["DatabaseID"] == null)
                return false;
            // Only the presence of DatabaseID is checked; Version must be the number 2, and a
            // missing Version gives null, which fails the pattern.
            return json["Version"]?.GetValue<int>() is 2;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Entries are handled in array order, and a failing entry is logged inside its Parse method
    /// and skipped, so one bad connection doesn't stop the import; only file-level errors reach the
    /// outer catch.
    /// </summary>
    public async Task<List<ImportOnDemandFolder>> Import(byte[] data)
    {
        try
        {
            var json = ParseJson(data);
            var allConnections = json["Connections"]?.AsArray() ?? throw InvalidFileException();
            var result = new List<ImportOnDemandFolder>();

            foreach (var connection in allConnections)
            {
                // Entries without a numeric ConnectionType are skipped silently, while a
                // non-numeric value throws and aborts the whole import through the outer catch.
                if (connection?["ConnectionType"]?.GetValue<int>() is { } connectionType)
                {
                    switch (connectionType)
                    {
                        case 1:
                            await ParseRdp(allConnections, connection, result);
                            break;
                        case 5:
                            await ParseWebsite(allConnections, connection, result);
                            break;
                        case 25:
                            // A folder entry can come before or after the items in it, because
                            // both sides find or create the same node by name path.
                            await ParseFolder(allConnections, connection, result);
                            break;
                        case 77:
                            await ParseSsh(allConnections, connection, result);
                            break;
                        default:
                            _logger.LogInformation("Skipping rdm connection with unknown type: {Type}", connectionType);
                            break;
                    }
                }
            }
            
            // This only tells apart "none matched" from "some matched"; single misses are already
            // logged inside PPSCredentialOrPassword.
            if (_rdmImportHasPPSCredentials && !_successfullyMatchedSomePPSCredentials)
            {
                _logger.LogInformation("Couldn't import any PPS credentials because we didn't find any of them in our own PPS credentials");
                LogCachedPPSCredentialSourceIds();
            }
            
            return result;
        }
        catch (Exception e)
        {
            // The file-format exception thrown above is also wrapped here, so callers always get
            // the generic import error with the original as inner exception.
            _logger.LogError(e, "Error while importing RDM file");
            throw new InvalidOperationException(Texts.RdmImportService_ErrorImportingFile, e);
        }
    }

    private async Task ParseRdp(JsonArray allConnections, JsonNode connection, List<ImportOnDemandFolder> result)
    {
        try
        {
            var folder = GetOrCreateFolderHierarchy(allConnections, connection, result);
            // Example: "srv01:3389" gives ("srv01", "3389"), "srv01" gives ("srv01", null), and
            // anything with two or more colons, such as an IPv6 address, gives no host and no
            // port.
            var tmp = (connection["Url"]?.GetValue<string>().Split(':')) switch
            {
                [var a] => (a, null),
                [var a, var b] => (a, b),
                _ => ((string?)null, (string?)null),
            };
            var (host, port) = tmp;
            // A missing, blank or undecryptable password becomes null, and the item is still
            // created with a null plain-text password.
            var decryptedPassword = Decrypt(connection["RDP"]?["SafePassword"]?.GetValue<string>(), "{9E6D0FD3-AD2B-4fe1-BBAC-F520BF2F1AE1}");

            // Nodes made by GetOrCreateFolderHierarchy already have a list; this guards nodes
            // whose list is null.
            folder.VaultItems ??= [];
            folder.VaultItems.Add(new ImportOnDemandItem
            {
                Type = VaultItemType.Rdp,
                Name = connection["Name"]?.GetValue<string>() ?? "Unbenannt",
                Host = host,
                Port = int.TryParse(port, out var p) ? p : null,
                RdpCredential = new UpdateRdpCredential
                {
                    NewDomain = new StringUpdateValue { HasValue = true, Value = connection["RDP"]?["Domain"]?.GetValue<string>() },
                    NewUsername = new StringUpdateValue { HasValue = true, Value = connection["RDP"]?["Username"]?.GetValue<string>() },
                    NewPassword = new UpdatePasswordUpdateValue
                    {
                        HasValue = true,
                        Value = await PPSCredentialOrPassword(connection, decryptedPassword),
                    },
                },
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while importing RDP connection");
        }
    }
    
    private async Task ParseWebsite(JsonArray allConnections, JsonNode connection, List<ImportOnDemandFolder> result)
    {
        try
        {
            var folder = GetOrCreateFolderHierarchy(allConnections, connection, result);
            // Each connection kind uses its own key string, so a password must be read from the
            // same section its key belongs to.
            var decryptedPassword = Decrypt(connection["Web"]?["SafePassword"]?.GetValue<string>(), "{545727BB-9372-4f05-B560-CD97D49E1BF2}");

            folder.VaultItems ??= [];
            folder.VaultItems.Add(new ImportOnDemandItem
            {
                Type = VaultItemType.Website,
                Name = connection["Name"]?.GetValue<string>() ?? "Unbenannt",
                Url = connection["WebBrowserUrl"]?.GetValue<string>(),
                WebsiteCredential = new UpdateWebsiteCredential
                {
                    NewUsername = new StringUpdateValue { HasValue = true, Value = connection["Web"]?["Username"]?.GetValue<string>() },
                    NewPassword = new UpdatePasswordUpdateValue
                    {
                        HasValue = true,
                        Value = await PPSCredentialOrPassword(connection, decryptedPassword),
                    },
                },
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while importing website connection");
        }
    }
    
    private async Task ParseSsh(JsonArray allConnections, JsonNode connection, List<ImportOnDemandFolder> result)
    {
        try
        {
            var folder = GetOrCreateFolderHierarchy(allConnections, connection, result);
            // SSH reads host, port, user and password from the Terminal section, while RDP reads
            // host and port from the top-level Url.
            var decryptedPassword = Decrypt(connection["Terminal"]?["SafePassword"]?.GetValue<string>(), "{D6037472-976A-4EAB-8135-DE779F4EDF29}");
            
            folder.VaultItems ??= [];
            folder.VaultItems.Add(new ImportOnDemandItem
            {
                Type = VaultItemType.Ssh,
                Name = connection["Name"]?.GetValue<string>() ?? "Unbenannt",
                Host = connection["Terminal"]?["Host"]?.GetValue<string>(),
                Port = connection["Terminal"]?["HostPort"]?.GetValue<int>(),
                SshCredential = new UpdateSshCredential
                {
                    NewUsername = new StringUpdateValue { HasValue = true, Value = connection["Terminal"]?["Username"]?.GetValue<string>() },
                    NewPassword = new UpdatePasswordUpdateValue
                    {
                        HasValue = true,
                        Value = await PPSCredentialOrPassword(connection, decryptedPassword),
                    },
                },
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while importing SSH connection");
        }
    }

    /// <summary>
    /// A folder entry adds no item; it only puts default credentials on the folder node reached by
    /// its own Group path and parent chain.
    /// </summary>
    private async Task ParseFolder(JsonArray allConnections, JsonNode connection, List<ImportOnDemandFolder> result)
    {
        try
        {
            var folder = GetOrCreateFolderHierarchy(allConnections, connection, result);
            var decryptedPassword = Decrypt(connection["GroupDetails"]?["SafePassword"]?.GetValue<string>(), "{DEC5891B-0E61-4995-81FE-8F9F1AF000BF}");

            // If two folder entries resolve to the same path, the later one overwrites the
            // credentials set by the earlier one.
            folder.RdpCredential = new UpdateRdpCredential
            {
                NewDomain = new StringUpdateValue { HasValue = true, Value = connection["GroupDetails"]?["Domain"]?.GetValue<string>() },
                NewUsername = new StringUpdateValue { HasValue = true, Value = connection["GroupDetails"]?["Username"]?.GetValue<string>() },
                NewPassword = new UpdatePasswordUpdateValue
                {
                    HasValue = true,
                    Value = await PPSCredentialOrPassword(connection, decryptedPassword),
                },
            };
            
            // The website and SSH credentials reuse the same value objects as the RDP credential,
            // so all three carry one username and password; the domain exists only on RDP.
            folder.WebsiteCredential = new UpdateWebsiteCredential
            {
                NewUsername = folder.RdpCredential.NewUsername,
                NewPassword = folder.RdpCredential.NewPassword,
            };
            
            folder.SshCredential = new UpdateSshCredential
            {
                NewUsername = folder.RdpCredential.NewUsername,
                NewPassword = folder.RdpCredential.NewPassword,
            };
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while importing folder");
        }
    }
    
    /// <summary>
    /// Get either the correct UpdatePassword to set a PPS credential or the plainTextPassword as fallback <br/>
    /// If this returns a PPS credential as rdm had set it also sets _rdmImportHasPPSCredentials to true
    /// </summary>
    private async Task<UpdatePassword> PPSCredentialOrPassword(JsonNode connection, string? plainTextPassword)
    {
        // Entries without this ID, or with a blank one, go straight to the plain-text fallback
        // below.
        var credentialId = connection["Credentials"]?["PleasantPasswordServerCredentialID"]?.GetValue<string>();
        if (!string.IsNullOrWhiteSpace(credentialId))
        {
            if (Guid.TryParse(credentialId, out var parsedCredential))
            {
                _rdmImportHasPPSCredentials = true;
                try
                {
                    // If loading the cache throws, the field stays null and the next entry with a
                    // credential ID tries the API calls again; an empty result is cached and not
                    // reloaded.
                    _cachedPPSCredentialSources ??= await CreatePPSCredentialSourceCache();
                    if (_cachedPPSCredentialSources.Count == 0)
                    {
                        _logger.LogError("Couldn't import PPS credential with ID {CredentialId} because we don't have any PPS credential sources", credentialId);
                    }
                    else
                    {
                        // Sources are searched in dictionary order and the first one holding the
                        // ID wins; the search uses the raw string from the file, not the parsed
                        // GUID.
                        foreach (var (source, folders) in _cachedPPSCredentialSources)
                        {
                            if (CredentialSourceHelper.ContainsCredential(folders, credentialId))
                            {
                                _successfullyMatchedSomePPSCredentials = true;
                                // The external ID is stored in the braced "B" format, e.g.
                                // "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}", whatever casing or
                                // braces the file used.
                                return new UpdatePassword
                                {
                                    CredentialSourceId = new StringUpdateValue { HasValue = true, Value = source.Id },
                                    CredentialSourceExternalId = new StringUpdateValue { HasValue = true, Value = parsedCredential.ToString("B") },
                                };
                            }
                        }

                        _logger.LogError("Couldn't import PPS credential with ID {CredentialId} because we didn't find it in our PPS credentials", parsedCredential);
                    }
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Error while fetching PPS credential sources");
                }
            }
            else
            {
                _logger.LogError("Couldn't import PPS credential with ID {CredentialId} because it's not a valid GUID", credentialId);
            }
        }

        // as fallback use the decrypted password as plain text password
        return new UpdatePassword
        {
            PlainTextPassword = new StringUpdateValue { HasValue = true, Value = plainTextPassword },
        };
    }

    /// <summary>
    /// Example: Group "Servers\\Prod" and a parent chain Root → Team give the path
    /// Servers/Prod/Root/Team, and each level is matched or created under the one before it.
    /// </summary>
    private ImportOnDemandFolder GetOrCreateFolderHierarchy(JsonArray allConnections, JsonNode connection, List<ImportOnDemandFolder> result)
    {
        // RemoveEmptyEntries drops leading, trailing or doubled backslashes, so "\\A\\\\B\\"
        // becomes [A, B].
        var folders = connection["Group"]?.GetValue<string>().Split('\\', StringSplitOptions.RemoveEmptyEntries).ToList();
        folders ??= [];

        // Parent names always go after the Group segments, in root-to-child order.
        folders.AddRange(GetExtraGroupsFromParentId(allConnections, connection));
        
        // Entries with neither a group nor a parent land in one shared top-level folder with the
        // localized no-folder name.
        if (folders.Count == 0)
            folders = [Texts.RdmImportService_NoFolderName];
        
        ImportOnDemandFolder? currentFolder = null;
        foreach (var folder in folders)
        {
            // Names are compared with ordinal, case-sensitive equality, so "Prod" and "prod"
            // become two sibling folders.
            var existingFolder = (currentFolder?.Folders ?? result).FirstOrDefault(f => f.Name == folder);
            if (existingFolder == null)
            {
                existingFolder = new ImportOnDemandFolder
                {
                    Name = folder,
                    Folders = [],
                    VaultItems = [],
                };
                (currentFolder?.Folders ?? result).Add(existingFolder);
            }
            
            currentFolder = existingFolder;
        }
        
        return currentFolder ?? throw new InvalidOperationException(Texts.RdmImportService_ErrorFolderHierarchy);
    }

    private List<string> GetExtraGroupsFromParentId(JsonArray allConnections, JsonNode currentConnection)
    {
        try
        {
            var result = new List<string>();
            var parentId = currentConnection["ParentID"]?.GetValue<string>();
            // Walks up the chain; each ancestor name is put at the front, so the list ends up
            // ordered from root to direct parent.
            while (parentId != null)
            {
                // A ParentID with no matching ID adds "Unbenannt" and ends the walk, because the
                // missing parent has no ParentID of its own.
                var parent = allConnections.FirstOrDefault(c => c?["ID"]?.GetValue<string>() == parentId);
                result.Insert(0, parent?["Name"]?.GetValue<string>() ?? "Unbenannt");
                parentId = parent?["ParentID"]?.GetValue<string>();
            }

            return result;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while getting extra groups from parent ID");
            return [];
        }
    }

    /// <summary>
    /// Returns null instead of throwing for bad Base64, wrong padding or invalid UTF-8, so callers
    /// treat a failed decryption like an empty password.
    /// </summary>
    private string? Decrypt(string? password, string key)
    {
        if (string.IsNullOrWhiteSpace(password))
            return null;
        try
        {
            var passwordBytes = Deobfuscate(Convert.FromBase64String(password), key);
            return Encoding.UTF8.GetString(passwordBytes);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error while decrypting password");
            return null;
        }
    }

    private static byte[] Deobfuscate(byte[] data, string key)
    {
        using var p = TripleDES.Create();
        // MD5 of the key string gives 16 bytes, a valid two-key TripleDES key; ECB needs no IV,
        // and the default PKCS7 padding is removed by TransformFinalBlock.
        p.Key = MD5.HashData(Encoding.ASCII.GetBytes(key));
        p.Mode = CipherMode.ECB;
        using var tripleDesEncryptor = p.CreateDecryptor();
        return tripleDesEncryptor.TransformFinalBlock(data, 0, data.Length);
    }

    /// <summary>
    /// Case-insensitive names let "connections" or "CONNECTIONS" match the lookups above; trailing
    /// commas and comments are tolerated, and a document that is just "null" is rejected.
    /// </summary>
    private static JsonNode ParseJson(ReadOnlySpan<byte> data)
    {
        var json = JsonNode.Parse(data, new JsonNodeOptions
        {
            PropertyNameCaseInsensitive = true,
        }, new JsonDocumentOptions
        {
            AllowTrailingCommas = true,
            CommentHandling = JsonCommentHandling.Skip,
        });

        return json ?? throw InvalidFileException();
    }
    
    /// <summary>
    /// Built fresh on each call so a new exception instance is thrown every time.
    /// </summary>
    private static InvalidOperationException InvalidFileException() => new(Texts.RdmImportService_ErrorFileWrongFormat);
    
    // LOG cached credential-sources (This only logs them to find out in our logs what credential-sources and credentials are saved)
    
    private void LogCachedPPSCredentialSourceIds()
    {
        // Null here means no entry had a valid GUID or loading the cache threw on every attempt.
        if (_cachedPPSCredentialSources == null)
        {
            _logger.LogInformation("We don't have any PPS credential sources");
            return;
        }
        
        foreach (var (source, folders) in _cachedPPSCredentialSources)
        {
            _logger.LogInformation("Listing all credential-IDs in PPS credential source {SourceId}", source.Id);
            LogCredentialIdsInFolders(folders);
        }
    }
    
    /// <summary>
    /// Recurses through SubFolders depth-first, logging each folder name before its credential
    /// external IDs and then its children.
    /// </summary>
    private void LogCredentialIdsInFolders(List<CredentialSourceFolder>? folders)
    {
        if (folders == null)
        {
            _logger.LogInformation("No folders to log");
            return;
        }
        
        foreach (var folder in folders)
        {
            _logger.LogInformation("Folder: {FolderName}", folder.Name);
            foreach (var credential in folder.Credentials ?? [])
            {
                _logger.LogInformation("Credential-ID: {CredentialId}", credential.ExternalId);
            }
            
            LogCredentialIdsInFolders(folder.SubFolders);
        }
    }
    
    /// <summary>
    /// Only PPS-type sources are kept; each one costs one ListCredentials call, done one after
    /// another, and any API exception reaches the catch in PPSCredentialOrPassword.
    /// </summary>
    private async Task<Dictionary<CredentialSource, List<CredentialSourceFolder>>> CreatePPSCredentialSourceCache()
    {
        var result = new Dictionary<CredentialSource, List<CredentialSourceFolder>>();
        var credentialSources = await _credentialSourceApiService.GetCredentialSources();
        foreach (var source in credentialSources.Where(f => f is CredentialSourcePleasantPasswordServer))
        {
            var folders = await _credentialSourceApiService.ListCredentials(source.Id);
            result.Add(source, folders);
            _logger.LogInformation("Loaded {FolderCount} folders and {CredentialCount} credentials for PPS credential source {SourceId}", CredentialSourceHelper.CountFolders(folders), CredentialSourceHelper.CountCredentials(folders), source.Id);
        }

        // An empty dictionary is still returned and cached, so later entries log the no-sources
        // error without calling the API again.
        if (result.Count == 0)
        {
            _logger.LogError("We don't have any PPS credential sources");
        }

        return result;
    }
}

/*
 * Turns a version 1 JSON export of nested folders and connections into import folders for the
 * vault. CanImport does a cheap shape check on the raw bytes, and Import deserializes the file and
 * walks it depth-first through ConvertFolder and ConvertItem. Each connection that carries any
 * credential field goes through ConvertPassword, which links it to an external credential source
 * when one holds the referenced id. The list of sources and their folders is fetched once and then
 * kept in a cache shared by every connection of this service instance.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.IO;
using Microsoft.Extensions.Logging;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.ApiClients;

using Texts = SyviDor.Remote.Client.Resources.Localization.Texts;

namespace SyviDor.Remote.Client.Services.Imports;

/// <summary>
/// Implements the generic JSON format offered through ImportManager alongside the other
/// IFileImportService implementations.
/// </summary>
public class GenericImportService : IFileImportService
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly ILogger<GenericImportService> _logger;

    /// <summary>
    /// Matching is case-insensitive and camel-case, so "folders", "Folders" and "FOLDERS" all bind.
    /// Enum values may be camel-case strings such as "rdp" or raw integers.
    /// </summary>
    private readonly static JsonSerializerOptions s_jsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, allowIntegerValues: true) }
    };

    /// <summary>
    /// Null until the first connection with an external id asks for it. Because ??= assigns only
    /// after GetCredentialSources completes, a failed load leaves it null and the next such
    /// connection tries again.
    /// </summary>
    private Dictionary<CredentialSource, List<CredentialSourceFolder>>? _cachedCredentialSources;

    public GenericImportService(ICredentialSourceApiService credentialSourceApiService, ILogger<GenericImportService> logger)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _logger = logger;
    }

    public string Name => Texts.GenericImportService_Name;

    /// <summary>
    /// Only checks the file's shape, not each connection, so a file that passes can still fail in
    /// Import.
    /// </summary>
    public bool CanImport(string fileName, ReadOnlySpan<byte> data)
    {
        try
        {
            // The comparison is ordinal, so "export.JSON" is rejected.
            if (Path.GetExtension(fileName) != ".json")
            {
                return false;
            }

            var jsonNode = System.Text.Json.Nodes.JsonNode.Parse(data);
            if (jsonNode == null)
            {
                return false;
            }

            // A non-numeric version makes GetValue throw, and the catch below turns that into
            // false. A missing version gives null, which also fails the check against 1.
            var version = jsonNode["version"]?.GetValue<int>();
            if (version != 1)
            {
                return false;
            }

            // An explicit "folders": null also yields a null node here.
            if (jsonNode["folders"] == null)
            {
                return false;
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    public async Task<List<ImportOnDemandFolder>> Import(byte[] data)
    {
        try
        {
            // Import does not look at Version again, because CanImport is expected to have checked
            // it already.
            var streamReader = JsonSerializer.Deserialize<GenericImportData>(data, s_jsonSerializerOptions);
            // Null when the whole document is the literal null. It is also null when "folders" is
            // explicitly null, which overrides the empty default.
            if (streamReader?.Folders == null)
            {
                // This error is caught just below and becomes the inner exception of the generic
                // import error.
                throw InvalidFileException();
            }

            var result = new List<ImportOnDemandFolder>();
            foreach (var folder in streamReader.Folders)
            {
                var importedFolder = await ConvertFolder(folder);
                result.Add(importedFolder);
            }

            return result;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while importing generic JSON file");
            // Every failure reaches the caller as this one exception type with the same message,
            // and the real cause is kept as the inner exception.
            throw new InvalidOperationException(Texts.GenericImportService_ErrorImportingFile, ex);
        }
    }

    /// <summary>
    /// Recurses once per nesting level, and awaits each child in order so output order follows file
    /// order.
    /// </summary>
    private async Task<ImportOnDemandFolder> ConvertFolder(GenericImportFolder folder)
    {
        // Both lists start empty, so a folder with no subfolders or connections still comes out as
        // a valid empty folder.
        var result = new ImportOnDemandFolder
        {
            Name = folder.Name ?? Texts.GenericImportService_UnnamedItem,
            Description = folder.Description,
            Folders = new List<ImportOnDemandFolder>(),
            VaultItems = new List<ImportOnDemandItem>()
        };

        if (folder.Folders != null)
        {
            foreach (var subFolder in folder.Folders)
            {
                var importedSubFolder = await ConvertFolder(subFolder);
                result.Folders.Add(importedSubFolder);
            }
        }

        if (folder.Connections != null)
        {
            foreach (var connection in folder.Connections)
            {
                var importedConnection = await ConvertItem(connection);
                result.VaultItems.Add(importedConnection);
            }
        }

        return result;
    }

    /// <summary>
    /// Host, Port and Url are copied whatever the Type is. Only the credential block depends on the
    /// Type.
    /// </summary>
    private async Task<ImportOnDemandItem> ConvertItem(GenericImportItem item)
    {
        var result = new ImportOnDemandItem
        {
            Type = item.Type,
            Name = item.Name ?? Texts.GenericImportService_UnnamedItem,
            Description = item.Description,
            Host = item.Host,
            Port = item.Port,
            Url = item.Url
        };

        // An item whose five credential fields are all null or whitespace gets no credential
        // object at all.
        if (HasCredentials(item.Domain, item.Username, item.Password, item.PleasantPasswordId, item.KeeperRecordUid))
        {
            // This runs before the switch, so a type with no matching case can still trigger the
            // credential-source load even though its result is thrown away.
            var convertedPassword = await ConvertPassword(item.Password, item.PleasantPasswordId, item.KeeperRecordUid);

            switch (item.Type)
            {
                // Only this type carries the domain.
                case VaultItemType.Rdp:
                    result.RdpCredential = new UpdateRdpCredential
                    {
                        NewDomain = new StringUpdateValue { HasValue = true, Value = item.Domain },
                        NewUsername = new StringUpdateValue { HasValue = true, Value = item.Username },
                        NewPassword = new UpdatePasswordUpdateValue { HasValue = true, Value = convertedPassword }
                    };
                    break;

                case VaultItemType.Ssh:
                // VNC connections use the same username and password shape as SSH.
                case VaultItemType.Vnc:
                    result.SshCredential = new UpdateSshCredential
                    {
                        NewUsername = new StringUpdateValue { HasValue = true, Value = item.Username },
                        NewPassword = new UpdatePasswordUpdateValue { HasValue = true, Value = convertedPassword }
                    };
                    break;

                case VaultItemType.Website:
                    result.WebsiteCredential = new UpdateWebsiteCredential
                    {
                        NewUsername = new StringUpdateValue { HasValue = true, Value = item.Username },
                        NewPassword = new UpdatePasswordUpdateValue { HasValue = true, Value = convertedPassword }
                    };
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Checks in a fixed order: the PleasantPasswordId lookup, then the KeeperRecordUid lookup,
    /// then plain text. For example, a PleasantPasswordId found in no matching source, no
    /// KeeperRecordUid and Password "x" gives the plain text "x". With no Password, the plain-text
    /// value is null, but it is still marked as present.
    /// </summary>
    private async Task<UpdatePassword> ConvertPassword(string? plainTextPassword, string? pleasantPasswordId, string? keeperRecordUid)
    {
        if (!string.IsNullOrWhiteSpace(pleasantPasswordId))
        {
            try
            {
                _cachedCredentialSources ??= await GetCredentialSources();
                // The first source whose type matches and whose folders contain the id wins,
                // following the dictionary's enumeration order.
                foreach (var (credentialSource, credentialSourceFolders) in _cachedCredentialSources)
                {
                    // Runs for every source before the type test, not only for sources of the
                    // matching type.
                    var containsCredential = CredentialSourceHelper.ContainsCredential(credentialSourceFolders, pleasantPasswordId);
                    if (credentialSource is CredentialSourcePleasantPasswordServer && containsCredential)
                    {
                        _logger.LogInformation("Using Pleasant Password Server credential source {SourceId} with ID {PleasantPasswordId}", credentialSource.Id, pleasantPasswordId);
                        return new UpdatePassword
                        {
                            CredentialSourceId = new StringUpdateValue { HasValue = true, Value = credentialSource.Id },
                            CredentialSourceExternalId = new StringUpdateValue { HasValue = true, Value = pleasantPasswordId }
                        };
                    }
                }

                _logger.LogWarning("Pleasant Password credential with ID {PleasantPasswordId} not found in any credential source, falling back to plain text password", pleasantPasswordId);
            }
            catch (Exception ex)
            {
                // A failure in loading or searching is logged but does not fail the import. The
                // item drops through to the next lookup or to the plain text.
                _logger.LogError(ex, "Error while resolving Pleasant Password credential reference, falling back to plain text password");
            }
        }

        if (!string.IsNullOrWhiteSpace(keeperRecordUid))
        {
            try
            {
                _cachedCredentialSources ??= await GetCredentialSources();
                foreach (var (credentialSource, credentialSourceFolders) in _cachedCredentialSources)
                {
                    var containsCredential = CredentialSourceHelper.ContainsCredential(credentialSourceFolders, keeperRecordUid);
                    if (credentialSource is CredentialSourceKeeper && containsCredential)
                    {
                        _logger.LogInformation("Using Keeper credential source {SourceId} with UID {KeeperRecordUid}", credentialSource.Id, keeperRecordUid);
                        return new UpdatePassword
                        {
                            CredentialSourceId = new StringUpdateValue { HasValue = true, Value = credentialSource.Id },
                            CredentialSourceExternalId = new StringUpdateValue { HasValue = true, Value = keeperRecordUid }
                        };
                    }
                }

                _logger.LogWarning("Keeper credential with UID {KeeperRecordUid} not found in any credential source, falling back to plain text password", keeperRecordUid);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error while resolving Keeper credential reference, falling back to plain text password");
            }
        }

        return new UpdatePassword
        {
            PlainTextPassword = new StringUpdateValue { HasValue = true, Value = plainTextPassword }
        };
    }

    /// <summary>
    /// Makes one ListCredentials call per source, one after another, so the first use costs 1 + N
    /// service calls. Any exception propagates to ConvertPassword's catch.
    /// </summary>
    private async Task<Dictionary<CredentialSource, List<CredentialSourceFolder>>> GetCredentialSources()
    {
        var result = new Dictionary<CredentialSource, List<CredentialSourceFolder>>();
        var credentialSources = await _credentialSourceApiService.GetCredentialSources();
        
        foreach (var credentialSource in credentialSources)
        {
            var credentialSourceFolders = await _credentialSourceApiService.ListCredentials(credentialSource.Id);
            result.Add(credentialSource, credentialSourceFolders);
            _logger.LogInformation("Loaded {FolderCount} folders and {CredentialCount} credentials for credential source {SourceId}", CredentialSourceHelper.CountFolders(credentialSourceFolders), CredentialSourceHelper.CountCredentials(credentialSourceFolders), credentialSource.Id);
        }

        return result;
    }

    private static InvalidOperationException InvalidFileException()
    {
        return new InvalidOperationException(Texts.GenericImportService_ErrorFileWrongFormat);
    }

    /// <summary>
    /// Internal static, so it can be called without an instance. A domain alone, with nothing else
    /// set, counts as credentials.
    /// </summary>
    internal static bool HasCredentials(string? domain, string? username, string? password, string? pleasantPasswordId, string? keeperRecordUid)
    {
        return !string.IsNullOrWhiteSpace(domain) ||
               !string.IsNullOrWhiteSpace(username) ||
               !string.IsNullOrWhiteSpace(password) ||
               !string.IsNullOrWhiteSpace(pleasantPasswordId) ||
               !string.IsNullOrWhiteSpace(keeperRecordUid);
    }
}

/// <summary>
/// Folders defaults to an empty list when the key is absent.
/// </summary>
internal sealed class GenericImportData
{
    public int Version { get; set; }
    public List<GenericImportFolder> Folders { get; set; } = [];
}

internal sealed class GenericImportFolder
{
    public string? Name { get; set; }
    public string? Description { get; set; }
    public List<GenericImportFolder>? Folders { get; set; }
    public List<GenericImportItem>? Connections { get; set; }
}

/// <summary>
/// Property names map to camel-case JSON keys such as "pleasantPasswordId".
/// </summary>
internal sealed class GenericImportItem
{
    public VaultItemType Type { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public string? Host { get; set; }
    public int? Port { get; set; }
    public string? Url { get; set; }
    public string? Domain { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? PleasantPasswordId { get; set; }
    public string? KeeperRecordUid { get; set; }
}

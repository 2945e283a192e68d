/*
 * Writes one named section of settings into a JSON file in the user's local application data
 * folder and keeps every other section of that file. UpdateOptions takes a lock, reads and parses
 * the current file, serializes the given object with the settings serializer options, replaces
 * only that section and writes the result through a temporary file. For ApplicationOptions, only
 * the properties named by SaveableProperties are written.
 */
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Client.Common;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Services.Options;

/// <inheritdoc />
public class OptionsService : IOptionsService, IDisposable
{
    private ILogger<OptionsService> _logger;
    private readonly SemaphoreSlim _asyncLock;

    public OptionsService(ILogger<OptionsService> logger)
    {
        _logger = logger;
        // A single permit makes concurrent UpdateOptions calls run one after another, so each one
        // reads the file the previous one wrote.
        _asyncLock = new SemaphoreSlim(1, 1);
    }

    public static string GetAppSettingsPath()
    {
        return Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SyviDor GmbH",
            "SyviDor Easy Connect",
            "appsettings.json");
    }

    private JsonSerializerOptions GetAppSettingsSerializerOptions()
    {
        void CustomizeResolver(JsonTypeInfo info)
        {
            if (info.Type == typeof(ApplicationOptions))
            {
                var saveableProperties = ApplicationOptions.SaveableProperties();
                // Any ApplicationOptions property not in the saveable list is removed from the
                // contract, so it is neither written nor read; other types keep all their
                // properties.
                info.Properties.RemoveAll(f => saveableProperties.Contains(f.Name) == false);
            }
        }

        return new JsonSerializerOptions
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter() },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver
            {
                Modifiers = { CustomizeResolver },
            },
        };
    }

    /// <inheritdoc />
    public async Task UpdateOptions(string section, object options)
    {
        using var _ = await _asyncLock.LockAsync();
        var path = GetAppSettingsPath();
        _logger.LogInformation("Updating config at {Path}", path);

        string settingsJson;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path) ?? throw new DirectoryNotFoundException(path));
            var fileInfo = new FileInfo(path);
            // A missing file is raised as FileNotFoundException so that the catch below starts
            // from an empty object; other read errors are not caught and propagate.
            if (!fileInfo.Exists)
                throw new FileNotFoundException();

            settingsJson = await File.ReadAllTextAsync(path);
        }
        catch (FileNotFoundException ex)
        {
            _logger.LogError(ex, "Could not read existing config file from {Path}, starting with a new empty one",
                path);
            settingsJson = "{}";
        }

        JsonNode root;
        try
        {
            // Comments and trailing commas are accepted when reading, but comments are lost when
            // the file is written back. A literal null or unparsable content falls back to an
            // empty object, which drops the old sections.
            root = JsonNode.Parse(settingsJson, documentOptions: new JsonDocumentOptions
            {
                AllowTrailingCommas = true,
                CommentHandling = JsonCommentHandling.Skip
            })?? new JsonObject();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Could not parse existing config file from {Path}", path);
            root = new JsonObject();
        }

        try
        {
            var serializerOptions = GetAppSettingsSerializerOptions();
            var json = JsonSerializer.Serialize(options, serializerOptions);
            // Example: with {"A":{...},"B":{...}} on disk, UpdateOptions("B", x) keeps A and
            // replaces B with the serialized x. If the file's root is not an object, this
            // assignment throws and ends in the catch below.
            root[section] = JsonNode.Parse(json);
            var tempPath = path + ".tmp";
            await using (var writer = File.CreateText(tempPath))
            {
                await writer.WriteAsync(root.ToJsonString(serializerOptions));
            }
            // The file is written to a temporary file first and then moved over the target, so a
            // failure during writing leaves the previous file intact.
            File.Move(tempPath, path, true);
            _logger.LogInformation("Updated config at {Path} successfully!", path);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An unexpected error occurred while updating the config at {Path}", path);
            // Every failure in this block reaches the caller as InvalidOperationException with a
            // localized message and the original exception as its inner exception.
            throw new InvalidOperationException(Resources.Localization.Texts.OptionsService_ErrorSaving, ex);
        }
    }

    public void Dispose()
    {
        _asyncLock.Dispose();
    }
}

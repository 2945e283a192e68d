/*
 * Lists the packages the client is built with, read from the application's .deps.json.
 */
using System.IO;
using System.Reflection;
using System.Text.Json.Nodes;

namespace SyviDor.Remote.Client.Services.OpenSourceSoftware;

public class OpenSourceSoftwareService : IOpenSourceSoftwareService
{
    public async Task<IReadOnlyList<Software>> GetSoftware()
    {
        var path = Path.Combine(AppContext.BaseDirectory, Assembly.GetEntryAssembly()?.GetName().Name + ".deps.json");
        if (!File.Exists(path))
            return [];
        var libraries = JsonNode.Parse(await File.ReadAllTextAsync(path))?["libraries"]?.AsObject();
        return libraries?
            .Where(l => (string?)l.Value?["type"] == "package")
            .Select(l => l.Key.Split('/'))
            .Select(p => new Software(p[0], p.ElementAtOrDefault(1) ?? string.Empty))
            .OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase)
            .ToList() ?? [];
    }
}

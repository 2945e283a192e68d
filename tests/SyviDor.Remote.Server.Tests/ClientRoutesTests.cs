using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace SyviDor.Remote.Server.Tests;

[Collection(nameof(ServerCollection))]
public class ClientRoutesTests(ServerFixture server)
{
    /// <summary>Each URL template and HTTP method in the client's generated request builders is in the server's OpenAPI document.</summary>
    [Fact]
    public async Task Client_request_builders_call_only_documented_routes()
    {
        var paths = (await server.CreateClient().GetFromJsonAsync<JsonElement>("/swagger/v1/swagger.json")).GetProperty("paths");
        var root = new DirectoryInfo(Path.GetDirectoryName(SourceFile())!);
        while (!File.Exists(Path.Combine(root.FullName, "SyviDor.sln")))
            root = root.Parent!;
        var builders = Directory.GetFiles(Path.Combine(root.FullName, "001_SyviDorRemoteClient/src/Internal/Generated/Api"), "*.cs", SearchOption.AllDirectories);
        var missing = new List<string>();
        foreach (var code in builders.Select(File.ReadAllText))
        {
            var path = Regex.Replace(Regex.Match(code, "\"\\{\\+baseurl\\}([^\"]*)\"").Groups[1].Value, @"\{\?[^}]*\}", "");
            foreach (var method in Regex.Matches(code, @"new RequestInformation\(Method\.(\w+)").Select(m => m.Groups[1].Value.ToLowerInvariant()).Distinct())
                if (!paths.TryGetProperty(path, out var item) || !item.TryGetProperty(method, out _))
                    missing.Add($"{method} {path}");
        }
        Assert.True(builders.Length > 40, "no request builders found");
        Assert.Empty(missing);
    }

    private static string SourceFile([CallerFilePath] string path = "") => path;
}

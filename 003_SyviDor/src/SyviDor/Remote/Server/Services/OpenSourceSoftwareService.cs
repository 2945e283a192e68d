using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace SyviDor.Remote.Server.Services;

public class OpenSourceSoftwareService : IOpenSourceSoftwareService
{
    public async Task<List<Software>> GetSoftware()
    {
        var sbomStream = GetType().Assembly.GetManifestResourceStream("SyviDor.Remote.Server.sbom.json")
                         ?? throw new InvalidOperationException(
                             "Couldn't find the sbom.json");
        JsonNode sbomJsonObject = await JsonNode.ParseAsync(sbomStream)
                                  ?? throw new InvalidOperationException();

        JsonArray components = sbomJsonObject["components"]?.AsArray() ?? [];
        List<Software> software = components
            .Select(f => new Software(f?["name"]?.GetValue<string>() ?? string.Empty, null,
                f?["version"]?.GetValue<string>() ?? string.Empty, CleanupLicenses(f?["licenses"]?.AsArray()), null))
            .OrderBy(f => f.Name)
            .ToList();

        CleanupSoftwareList(software);

        software.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));

        return software;
    }

    private void CleanupSoftwareList(List<Software> software)
    {
        List<Software> originalSoftware = software.ToList();
        List<string> softwareToRemoveRegex =
        [
            @"System\.(.*)",
            @"Microsoft\.(.*)",
            @"dbup(.*)",
            @"JasperFx\.(.*)",
            @"Lamar(.*)",
            @"Marten(.*)",
            @"Npgsql(.*)",
            @"runtime(.*)",
            @"Swashbuckle(.*)",
            @"Weasel(.*)",
            @"Wolverine(.*)",
            @"^IdentityModel$",
            @"^NetTopologySuite\.IO\.PostGis$"
        ];
        software.RemoveAll(f => softwareToRemoveRegex.Any(d => Regex.IsMatch(f.Name, d, RegexOptions.IgnoreCase)));
        software.Add(new Software(".NET", "https://dot.net/", GetCurrentSoftwareVersion("Microsoft.Extensions.Options"),
            "MIT", "https://github.com/dotnet/core/blob/main/LICENSE.TXT"));
        software.Add(new Software("DbUp", "https://github.com/dbup/dbup", GetCurrentSoftwareVersion("dbup-postgresql"),
            "MIT", "https://github.com/DbUp/DbUp/blob/main/license.txt"));
        software.Add(new Software("Marten", "https://martendb.io/", GetCurrentSoftwareVersion("Marten"),
            "MIT", "https://github.com/JasperFx/marten/blob/master/LICENSE"));
        software.Add(new Software("Npgsql", "https://www.npgsql.org/", GetCurrentSoftwareVersion("Npgsql"),
            "PostgreSQL", "https://github.com/npgsql/npgsql/blob/main/LICENSE"));
        software.Add(new Software("Swashbuckle", "https://github.com/domaindrivendev/Swashbuckle.AspNetCore",
            GetCurrentSoftwareVersion("Swashbuckle.AspNetCore"),
            "MIT", "https://github.com/domaindrivendev/Swashbuckle.AspNetCore/blob/master/LICENSE"));
        software.Add(new Software("WolverineFx", "https://wolverinefx.io/", GetCurrentSoftwareVersion("WolverineFx"),
            "MIT", "https://github.com/JasperFx/wolverine/blob/main/LICENSE"));

        EnhanceSoftware("Nerdbank.GitVersioning", "https://github.com/dotnet/Nerdbank.GitVersioning",
            "https://github.com/dotnet/Nerdbank.GitVersioning/blob/main/LICENSE");
        EnhanceSoftware("NLog", "https://nlog-project.org/",
            "https://github.com/NLog/NLog/blob/dev/LICENSE.txt");
        EnhanceSoftware("NLog.Extensions.Hosting", "https://github.com/NLog/NLog.Extensions.Logging",
            "https://github.com/NLog/NLog.Extensions.Logging/blob/master/LICENSE");
        EnhanceSoftware("NLog.Extensions.Logging", "https://github.com/NLog/NLog.Extensions.Logging",
            "https://github.com/NLog/NLog.Extensions.Logging/blob/master/LICENSE");

        EnhanceSoftware("BCrypt.Net-Next", "https://github.com/BcryptNet/bcrypt.net",
            "https://github.com/BcryptNet/bcrypt.net/blob/main/licence.txt", "MIT");

        EnhanceSoftware("FastExpressionCompiler", "https://github.com/dadhi/FastExpressionCompiler",
            "https://github.com/dadhi/FastExpressionCompiler/blob/master/LICENSE");
        EnhanceSoftware("Humanizer.Core", "https://github.com/Humanizr/Humanizer",
            "https://github.com/Humanizr/Humanizer/blob/main/license.txt");
        EnhanceSoftware("Newtonsoft.Json", "https://www.newtonsoft.com/json",
            "https://github.com/JamesNK/Newtonsoft.Json/blob/master/LICENSE.md");
        EnhanceSoftware("Polly.Core", "https://github.com/App-vNext/Polly",
            "https://github.com/App-vNext/Polly/blob/main/LICENSE");
        EnhanceSoftware("Spectre.Console", "https://spectreconsole.net/",
            "https://github.com/spectreconsole/spectre.console/blob/main/LICENSE.md");
        EnhanceSoftware("Ulid", "https://github.com/Cysharp/Ulid",
            "https://github.com/Cysharp/Ulid/blob/master/LICENSE");
        EnhanceSoftware("IdentityModel.OidcClient", "https://github.com/IdentityModel/IdentityModel.OidcClient",
            "https://github.com/IdentityModel/IdentityModel.OidcClient/blob/main/LICENSE");
        EnhanceSoftware("NetTopologySuite", "https://github.com/NetTopologySuite/NetTopologySuite",
            "https://github.com/NetTopologySuite/NetTopologySuite/blob/develop/License.md");
        EnhanceSoftware("Otp.NET", "https://github.com/kspearrin/Otp.NET",
            "https://github.com/kspearrin/Otp.NET/blob/master/LICENSE.txt", "MIT");

        EnhanceSoftware("NewId", "https://github.com/phatboyg/NewId",
            "https://github.com/phatboyg/NewId/blob/develop/LICENSE");

        EnhanceSoftware("FSharp.Core", "https://github.com/dotnet/fsharp",
            "https://github.com/dotnet/fsharp/blob/main/License.txt");

        EnhanceSoftware("Keeper.SecretsManager", "https://github.com/Keeper-Security/secrets-manager",
            "https://github.com/Keeper-Security/secrets-manager/blob/master/LICENSE", "MIT");
        EnhanceSoftware("BouncyCastle.Cryptography", "https://www.bouncycastle.org/download/bouncy-castle-c/",
            "https://github.com/bcgit/bc-csharp/blob/master/LICENSE.md");

        EnhanceSoftware("ImTools", "https://github.com/dadhi/ImTools",
            "https://github.com/dadhi/ImTools/blob/master/LICENSE.txt");

        EnhanceSoftware("JasperFx", "https://github.com/JasperFx/jasperfx",
            "https://github.com/JasperFx/jasperfx/blob/main/LICENSE");
        EnhanceSoftware("Std.UriTemplate", "https://github.com/std-uritemplate/std-uritemplate",
            "https://github.com/std-uritemplate/std-uritemplate/blob/main/LICENSE");

        EnhanceSoftware("Azure.Identity", "https://github.com/Azure/azure-sdk-for-net/tree/main/sdk/identity/Azure.Identity",
            "https://github.com/Azure/azure-sdk-for-net/blob/main/LICENSE.txt");
        EnhanceSoftware("Azure.Core", "https://github.com/Azure/azure-sdk-for-net/tree/main/sdk/core/Azure.Core",
            "https://github.com/Azure/azure-sdk-for-net/blob/main/LICENSE.txt");

        return;

        void EnhanceSoftware(string name, string url, string licenseUrl, string? license = null)
        {
            // Names of packages this build does not use (e.g. Keeper.SecretsManager) are skipped.
            Software? currentSoftware = software.SingleOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (currentSoftware is null) return;
            Software updatedSoftware = currentSoftware with { Url = url, LicenseUrl = licenseUrl };

            if (license != null)
                updatedSoftware = updatedSoftware with { License = license };

            software[software.IndexOf(currentSoftware)] = updatedSoftware;
        }

        string GetCurrentSoftwareVersion(string name)
        {
            Software currentSoftware = originalSoftware.Single(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            return currentSoftware.Version;
        }
    }

    internal static string CleanupLicenses(JsonArray? licenses)
    {
        if (licenses == null)
        {
            return string.Empty;
        }

        var licenseList = new List<string>();
        foreach (var jsonNode in licenses)
        {
            var license = jsonNode?["license"]?.AsObject();
            var licenseId = license?["id"]?.GetValue<string>();
            var licenseName = license?["name"]?.GetValue<string>();
            licenseList.Add(string.IsNullOrWhiteSpace(licenseId) ? licenseName ?? string.Empty : licenseId);
        }
        return string.Join(", ", licenseList);
    }
}

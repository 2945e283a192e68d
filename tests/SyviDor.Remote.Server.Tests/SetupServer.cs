using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Tests;

/// <summary>
/// The real server started with no database, as on a fresh install: its content root is <paramref name="folder"/>, where the
/// setup pages write appsettings.Testing.json; a new instance on the same folder is the server after a restart.
/// </summary>
public sealed class SetupServer(string folder) : WebApplicationFactory<Program>
{
    public static string NewFolder()
    {
        var folder = Directory.CreateTempSubdirectory("setup-").FullName;
        File.Copy(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), Path.Combine(folder, "appsettings.json"));
        return folder;
    }

    public ISetupService Setup => Services.GetRequiredService<ISetupService>();

    protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseEnvironment("Testing").UseContentRoot(folder);
}

using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace SyviDor.Remote.Server.Tests;

/// <summary>
/// A stand-in server of stubs/ (built beside the tests through a project reference) run as its own process on a free
/// loopback port, in a temporary folder that holds its data files; killed on dispose.
/// </summary>
public sealed class StandIn : IAsyncDisposable
{
    private readonly Process _process;
    private readonly StringBuilder _output = new();

    /// <summary>Port of the Microsoft Graph stand-in; the server reads its URLs once, so ServerFixture sets them at start.</summary>
    public static readonly int GraphPort = FreePort();

    public string Url { get; }
    public string Folder { get; } = Directory.CreateTempSubdirectory("standin-").FullName;

    private StandIn(string name, string scheme, int port, Func<StandIn, string[]> args)
    {
        Url = $"{scheme}://127.0.0.1:{port}";
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = Folder, RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, name + ".dll"), "--urls", Url }.Concat(args(this)))
            start.ArgumentList.Add(arg);
        _process = Process.Start(start)!;
        _process.OutputDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _process.ErrorDataReceived += (_, e) => { lock (_output) _output.AppendLine(e.Data); };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
    }

    /// <summary>Starts the stand-in and waits until it answers any HTTP request; <paramref name="args"/> may write its files.</summary>
    public static async Task<StandIn> StartAsync(string name, Func<StandIn, string[]> args, string scheme = "http", int port = 0)
    {
        var standIn = new StandIn(name, scheme, port == 0 ? FreePort() : port, args);
        using var client = new HttpClient();
        for (var i = 0; i < 150; i++)
        {
            if (standIn._process.HasExited)
                break;
            try
            {
                await client.GetAsync(standIn.Url);
                return standIn;
            }
            catch (HttpRequestException)
            {
                await Task.Delay(100);
            }
        }

        await standIn.DisposeAsync();
        throw new InvalidOperationException($"{name} did not start:\n{standIn._output}");
    }

    public string Write(string file, string content)
    {
        File.WriteAllText(Path.Combine(Folder, file), content);
        return Path.Combine(Folder, file);
    }

    public async ValueTask DisposeAsync()
    {
        if (!_process.HasExited)
            _process.Kill(true);
        await _process.WaitForExitAsync();
        _process.Dispose();
        Directory.Delete(Folder, true);
    }

    /// <summary>Sets server settings as environment variables and reloads the server's configuration; dispose undoes it.</summary>
    public static IDisposable Configure(ServerFixture server, params (string Name, string Value)[] settings)
    {
        void Apply(bool set)
        {
            foreach (var (name, value) in settings)
                Environment.SetEnvironmentVariable(name, set ? value : null);
            ((IConfigurationRoot)server.Services.GetRequiredService<IConfiguration>()).Reload();
        }

        Apply(true);
        return new Undo(() => Apply(false));
    }

    private static int FreePort()
    {
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    /// <summary>
    /// A self-signed certificate for 127.0.0.1, trusted by this process (the server in-process) through the current
    /// user's root store for as long as the returned value lives; its PEM files are written to <paramref name="folder"/>.
    /// </summary>
    public static IDisposable TrustedCertificate(string folder, out string certPath, out string keyPath)
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(names.Build());
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow.AddHours(1));
        File.WriteAllText(certPath = Path.Combine(folder, "cert.pem"), certificate.ExportCertificatePem());
        File.WriteAllText(keyPath = Path.Combine(folder, "key.pem"), rsa.ExportPkcs8PrivateKeyPem());
        return new TrustedRoot(X509CertificateLoader.LoadCertificate(certificate.RawData));
    }

    private sealed class Undo(Action undo) : IDisposable
    {
        public void Dispose() => undo();
    }

    private sealed class TrustedRoot : IDisposable
    {
        private readonly X509Certificate2 _certificate;

        public TrustedRoot(X509Certificate2 certificate)
        {
            _certificate = certificate;
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
        }

        public void Dispose()
        {
            using var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(_certificate);
            _certificate.Dispose();
        }
    }
}

using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Keeps the licence that the licence server granted for a key. It is stored in the registry, so a
/// licence can be kept on Windows only; without one the server is unlicensed.
/// </summary>
public class LicenseService(
    IRegistryService registryService,
    IHttpClientFactory httpClientFactory,
    IOptionsMonitor<ApplicationOptions> applicationOptions) : ILicenseService
{
    private const string RegistryValue = "License";
    private StoredLicense? _license;
    private bool _loaded;

    public record ActivateLicenseResponse(List<FeatureValue> FeatureValues, DateOnly? ValidUntil, string? ProductName, Customer LicenseIssuedTo);

    public record FeatureValue(string FeatureName, string? Value);

    public record Customer(string? Name);

    private record StoredLicense(string LicenseKey, ActivateLicenseResponse Response);

    public License GetCurrentLicense()
    {
        var license = Load();
        return license == null ? License.Unlicensed() : License.From(license.Response);
    }

    public async Task ActivateLicense(string licenseKey)
    {
        var response = await Post<ActivateLicenseResponse>("activate", licenseKey);
        if (response?.FeatureValues == null || response.LicenseIssuedTo == null)
        {
            throw new InvalidDataException(Texts.License_InvalidServerResponse);
        }

        Save(new StoredLicense(licenseKey, response));
    }

    public async Task DeactivateLicense()
    {
        var license = Load();
        if (license == null)
        {
            return;
        }

        await Post<JsonNode>("deactivate", license.LicenseKey);
        Save(null);
    }

    private StoredLicense? Load()
    {
        if (!_loaded)
        {
            _license = OperatingSystem.IsWindows() ? registryService.Read<StoredLicense>(RegistryValue, true) : null;
            _loaded = true;
        }

        return _license;
    }

    private void Save(StoredLicense? license)
    {
        if (!OperatingSystem.IsWindows())
        {
            throw new PlatformNotSupportedException(Texts.License_WindowsOnly);
        }

        if (license == null)
        {
            registryService.Delete(RegistryValue);
        }
        else
        {
            registryService.Write(license, RegistryValue, true);
        }

        _license = license;
    }

    /// <summary>
    /// A refusal (any non-success status) is thrown with the server's own reason when it gives one.
    /// </summary>
    private async Task<T?> Post<T>(string action, string licenseKey)
    {
        var options = applicationOptions.CurrentValue;
        if (string.IsNullOrWhiteSpace(options.LicenseServerUrl))
        {
            throw new InvalidOperationException(Texts.License_ServerError_Generic);
        }

        using var client = httpClientFactory.CreateClient();
        client.BaseAddress = new Uri(options.LicenseServerUrl.TrimEnd('/') + "/");
        using var response = await client.PostAsJsonAsync(action,
            new { licenseKey, productName = options.ApplicationName, version = options.ApplicationVersion, machineName = Environment.MachineName });
        var body = await response.Content.ReadAsStringAsync();

        if (!response.IsSuccessStatusCode)
        {
            string? reason = null;
            try
            {
                var json = JsonNode.Parse(body);
                reason = (json?["detail"] ?? json?["message"] ?? json?["title"])?.GetValue<string>();
            }
            catch (Exception)
            {
                // A body that is no JSON gives the generic message.
            }

            throw new InvalidOperationException(string.IsNullOrWhiteSpace(reason)
                ? Texts.License_ServerError_Generic
                : Texts.License_ServerError_WithDetails.Format(reason));
        }

        try
        {
            return JsonSerializer.Deserialize<T>(body, JsonSerializerOptions.Web);
        }
        catch (JsonException exception)
        {
            throw new InvalidDataException(Texts.License_InvalidJsonResponse, exception);
        }
    }
}

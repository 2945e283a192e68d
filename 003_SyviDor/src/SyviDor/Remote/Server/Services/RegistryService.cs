using System.Text.Json;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using SyviDor.Remote.Server.Options;
namespace SyviDor.Remote.Server.Services;

public class RegistryService(
    IOptionsMonitor<ApplicationOptions> applicationOptions,
    IPersistedCryptoService persistedCryptoService,
    ILogger<RegistryService> logger)
    : IRegistryService
{
    private string GetRegistryKey() =>
        $"SOFTWARE\\{applicationOptions.CurrentValue.CompanyName}\\{applicationOptions.CurrentValue.ApplicationName}";

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    T? IRegistryService.Read<T>(string registryValue, bool encrypted) where T : default
    {
        using var key = Registry.LocalMachine.OpenSubKey(GetRegistryKey());
        var json = key?.GetValue(registryValue) as string;

        if (string.IsNullOrWhiteSpace(json))
        {
            return default;
        }

        if (encrypted)
        {
            try
            {
                json = persistedCryptoService.Decrypt(json, KeyPurpose.Registry);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to decrypt registry value {RegistryValue}", registryValue);
                return default;
            }
        }

        return JsonSerializer.Deserialize<T>(json);
    }

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public void Write<T>(T value, string registryValue, bool encrypted)
    {
        var json = JsonSerializer.Serialize(value);
        if (encrypted)
        {
            json = persistedCryptoService.Encrypt(json, KeyPurpose.Registry);
        }

        using var key = Registry.LocalMachine.CreateSubKey(GetRegistryKey());
        key.SetValue(registryValue, json);
    }

    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public void Delete(string registryValue)
    {
        using var key = Registry.LocalMachine.OpenSubKey(GetRegistryKey(), true);
        if (key == null)
        {
            return;
        }

        key.DeleteValue(registryValue, false);
    }
}

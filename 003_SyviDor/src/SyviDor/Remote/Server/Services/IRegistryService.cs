namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Windows only; the encrypted flag must match between Write and Read of a value.
/// </summary>
public interface IRegistryService
{
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	T? Read<T>(string registryValue, bool encrypted);
	
	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	void Write<T>(T value, string registryValue, bool encrypted);

	[System.Runtime.Versioning.SupportedOSPlatform("windows")]
	void Delete(string registryValue);
}

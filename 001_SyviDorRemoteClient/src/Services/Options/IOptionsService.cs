namespace SyviDor.Remote.Client.Services.Options;

public interface IOptionsService
{
    /// <summary>
    /// Writes the options object into the given section of the user's appsettings.json.
    /// </summary>
    Task UpdateOptions(string section, object options);
}

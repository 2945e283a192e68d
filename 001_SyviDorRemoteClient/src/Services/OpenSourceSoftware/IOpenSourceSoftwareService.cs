namespace SyviDor.Remote.Client.Services.OpenSourceSoftware;

public interface IOpenSourceSoftwareService
{
    Task<IReadOnlyList<Software>> GetSoftware();
}

public record Software(string Name, string Version);

namespace SyviDor.Remote.Server.Services;

public interface IOpenSourceSoftwareService
{
	Task<List<Software>> GetSoftware();
}

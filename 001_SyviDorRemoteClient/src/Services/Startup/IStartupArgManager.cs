namespace SyviDor.Remote.Client.Services.Startup;

public interface IStartupArgManager
{
    /// <summary>
    /// Returns null when this process is the primary instance; otherwise the exit code to use.
    /// </summary>
    int? TryStartAsPrimaryInstance(string[] args);

    Task HandleStartupArgs(string[] args);
}

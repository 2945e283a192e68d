namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// What the user should do to get connected again.
/// </summary>
public enum RecommendedAction
{
    LogInAgain,
}

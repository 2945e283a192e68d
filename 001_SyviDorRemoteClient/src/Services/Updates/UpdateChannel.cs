namespace SyviDor.Remote.Client.Services.Updates;

public enum UpdateChannel
{
    Stable,
    Beta,
}

namespace SyviDor.Remote.Client.Views.Shell;

public enum SearchAction
{
    Default,
    Open,
    Properties,
    StartVaultItemConnection,
}

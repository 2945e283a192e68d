namespace SyviDor.Remote.Client.Views.Shell;

public enum SearchScope
{
    CurrentVault,
    AllVaults,
}

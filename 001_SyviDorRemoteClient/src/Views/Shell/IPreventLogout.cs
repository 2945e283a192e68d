namespace SyviDor.Remote.Client.Views.Shell;

/// <summary>
/// A screen that can refuse the logout (for example while a connection is open).
/// </summary>
public interface IPreventLogout
{
    bool CanLogout();
}

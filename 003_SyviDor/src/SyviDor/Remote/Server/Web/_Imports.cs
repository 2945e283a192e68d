namespace SyviDor.Remote.Server.Web;

/// <summary>
/// Shared imports of the web components.
/// </summary>
public class _Imports
{
    /// <summary>
    /// Does nothing; the type only carries the shared imports.
    /// </summary>
    protected void Execute()
    {
    }
}

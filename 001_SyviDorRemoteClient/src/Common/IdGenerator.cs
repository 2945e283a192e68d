namespace SyviDor.Remote.Client.Common;

public static class IdGenerator
{
    /// <summary>
    /// A new unique id of 32 hex digits, usable in file and profile names.
    /// </summary>
    public static string NewId() => Guid.NewGuid().ToString("N");
}

namespace SyviDor.Remote.Client.Options;

/// <summary>
/// A saved window placement (Win32 WINDOWPLACEMENT bytes) by window name.
/// </summary>
public record SyviDorWindowPlacement
{
    public string? WindowName { get; init; }
    public byte[]? Data { get; init; }
}

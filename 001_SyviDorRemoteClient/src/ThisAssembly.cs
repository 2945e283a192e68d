using System.Reflection;

namespace SyviDor.Remote.Client;

/// <summary>
/// Build information of the client assembly; the git commit comes from the informational version
/// ("version+commit") that the SDK stamps.
/// </summary>
internal static class ThisAssembly
{
    private static readonly string InformationalVersion =
        typeof(ThisAssembly).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;

    private static readonly string GitCommitId = InformationalVersion.Split('+').ElementAtOrDefault(1) is { Length: >= 7 } commit ? commit : "ABCDEFG";
}

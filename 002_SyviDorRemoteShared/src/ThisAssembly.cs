#pragma warning disable 1591

using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

/// <summary>
/// Strongly named constants based on the AssemblyInfo attributes for the current assembly.
/// </summary>
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The AssemblyConfiguration attribute.
    /// </summary>
    internal const string AssemblyConfiguration = /*AssemblyConfiguration*/"Release";
    /// <summary>
    /// The AssemblyFileVersion attribute.
    /// </summary>
    internal const string AssemblyFileVersion = /*AssemblyFileVersion*/"25.4.272.0";
    /// <summary>
    /// The AssemblyInformationalVersion attribute.
    /// </summary>
    internal const string AssemblyInformationalVersion = /*AssemblyInformationalVersion*/"25.4.272-beta";
    /// <summary>
    /// The AssemblyName attribute.
    /// </summary>
    internal const string AssemblyName = /*AssemblyName*/"SyviDor.Remote.Shared";
    /// <summary>
    /// The AssemblyTitle attribute.
    /// </summary>
    internal const string AssemblyTitle = /*AssemblyTitle*/"SyviDor Easy Connect";
    /// <summary>
    /// The AssemblyVersion attribute.
    /// </summary>
    internal const string AssemblyVersion = /*AssemblyVersion*/"25.4.272.0";
    /// <summary>
    /// The git commit ID that the project was built from.
    /// </summary>
    /// <remarks>
    /// This uniquely identifies the precise source code that's built.
    /// </remarks>
    internal const string GitCommitId = /*GitCommitId*/"3446ee7aafce8c2f711c51b7839aa5bab944a2a6";
    /// <summary>
    /// A value indicating whether the current assembly was built to be released to the public.
    /// </summary>
    /// <remarks>
    /// A value of true suggests that this isn't just a local build done by a developer,
    /// but that this build (or build output) may be deployed/copied around and needs to carry this label.
    /// </remarks>
    internal const bool IsPublicRelease = /*IsPublicRelease*/true;
    /// <summary>
    /// A value indicating whether the current assembly was built to be released only as a pre-release version.
    /// </summary>
    internal const bool IsPrerelease = /*IsPrerelease*/true;
    /// <summary>
    /// The authored date of the commit that the project was built from.
    /// </summary>
    /// <remarks>
    /// This value is expressed as a UTC <see cref="T:System.DateTime"/>.
    /// </remarks>
    internal static readonly DateTime GitCommitAuthorDate = /*GitCommitAuthorDate*/new DateTime(638992488750000000, DateTimeKind.Utc);
    /// <summary>
    /// The committed date of the commit that the project was built from.
    /// </summary>
    /// <remarks>
    /// This value is expressed as a UTC <see cref="T:System.DateTime"/>.
    /// </remarks>
    internal static readonly DateTime GitCommitDate = /*GitCommitDate*/new DateTime(638993119080000000, DateTimeKind.Utc);
    /// <summary>
    /// The root namespace for the project.
    /// </summary>
    internal const string RootNamespace = /*RootNamespace*/"SyviDor.Remote.Shared";
}
#pragma warning restore 1591

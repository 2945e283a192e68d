namespace SyviDor.Remote.Server;

/// <summary>Assembly information populated from Nerdbank.GitVersioning</summary>
/// <remarks>Visual Studio hides these and uses these to populate the Informational Version attribute.</remarks>
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The build configuration, i.e. "Debug" or "Release"
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The version, suitable as an assembly file version.
    /// </summary>
    internal const string AssemblyFileVersion = "25.4.272.0";

    /// <summary>
    /// The informational version, including any pre-release tag.
    /// </summary>
    /// <remarks>
    /// This follows https://semver.org/spec/v2.0.0.html.
    /// </remarks>
    internal const string AssemblyInformationalVersion = "25.4.272-beta";

    /// <summary>The full assembly name.</summary>
    internal const string AssemblyName = "SyviDor.Remote.Server";

    /// <summary>
    /// The assembly title.
    /// </summary>
    internal const string AssemblyTitle = "SyviDor Easy Connect Server";

    /// <summary>
    /// The version, suitable as an assembly version.
    /// </summary>
    internal const string AssemblyVersion = "25.4.272.0";

    /// <summary>
    /// The git commit date for the commit that last pertained to this build.
    /// </summary>
    internal static readonly global::System.DateTime GitCommitAuthorDate = new global::System.DateTime(638992488750000000L, global::System.DateTimeKind.Utc);

    /// <summary>
    /// The date of the ref log commit for the commit that last pertained to this build.
    /// </summary>
    internal static readonly global::System.DateTime GitCommitDate = new global::System.DateTime(638993119080000000L, global::System.DateTimeKind.Utc);

    /// <summary>
    /// The git commit ID.
    /// </summary>
    internal const string GitCommitId = "3446ee7aafce8c2f711c51b7839aa5bab944a2a6";

    /// <summary>
    /// A value indicating whether this build is a publicly shipping release.
    /// </summary>
    /// <value><c>false</c> when HEAD has commits that weren't authored by this project; <c>true</c> otherwise.</value>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// A value indicating whether a build is a pre-release build.
    /// </summary>
    /// <value><c>false</c> for builds that are generally considered stable releases; <c>true</c> for previews and betas.</value>
    internal const bool IsPrerelease = true;

    /// <summary>
    /// The root namespace of this project
    /// </summary>
    /// <remarks>
    /// This can be used by code generators that may only have a reference to this emitted assembly.
    /// </remarks>
    internal const string RootNamespace = "SyviDor.Remote.Server";
}

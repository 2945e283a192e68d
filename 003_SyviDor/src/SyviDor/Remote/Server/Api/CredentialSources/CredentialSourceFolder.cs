using System.Collections.Generic;

namespace SyviDor.Remote.Server.Api.CredentialSources;

/// <summary>
/// Recursive through SubFolders, so nested folders can go to any depth.
/// </summary>
public record CredentialSourceFolder(string Name, string ExternalId, string Notes, List<CredentialSourceFolder> SubFolders, List<CredentialSourceCredential> Credentials);

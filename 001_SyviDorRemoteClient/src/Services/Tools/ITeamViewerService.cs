using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.Tools;

public interface ITeamViewerService
{
    Task StartAdHocTeamViewerSession(string teamViewerId, VaultItemTeamViewerCredentials credentials);
    Task StartVaultItemTeamViewerSession(VaultItemTeamViewer vaultItemTeamViewer);
}

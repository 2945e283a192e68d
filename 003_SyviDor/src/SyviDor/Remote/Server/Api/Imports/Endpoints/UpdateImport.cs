using SyviDor.Remote.Server.Api.VaultItems.Endpoints;

namespace SyviDor.Remote.Server.Api.Imports.Endpoints
{
	/// <summary>
	/// Every setting is an optional UpdateValue, so one request can carry any subset of settings;
	/// flag payloads are nullable booleans, and the certificate travels as UpdateFile.
	/// </summary>
	public record UpdateImport(
			UpdateValue<string>? NewName,
			UpdateValue<bool?>? NewPaused,
			UpdateValue<string>? NewUrl,
			UpdateValue<string>? NewUsername,
			UpdateValue<string>? NewPassword,
			UpdateValue<string>? NewVaultId,
			UpdateValue<bool?>? NewSupremoEnabled,
			UpdateValue<bool?>? NewTeamViewerEnabled,
			UpdateValue<string>? NewCredentialSourceId,
			UpdateValue<string>? NewEmployeeId,
			UpdateValue<string>? NewTenantId,
			UpdateValue<string>? NewClientId,
			UpdateValue<string>? NewClientSecret,
			UpdateValue<UpdateFile>? NewCertificateFile,
            UpdateValue<bool?>? NewImportUsers,
            UpdateValue<bool?>? NewImportGroups
	) { }
}

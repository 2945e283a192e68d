
namespace SyviDor.Remote.Server.Api.AdditionalApps.Endpoints;

/// <summary>
/// Each connection field (host, port, domain, username, password) uses the same input shape, so
/// each one carries its own enabled flag and custom name.
/// </summary>
public record UpdateAdditionalApp(
    UpdateValue<string> NewName,
    UpdateValue<string> NewFilePath,
    UpdateValue<string> NewArgsTemplate,
    UpdateValue<string> AddAlternativeFilePath,
    UpdateValue<List<string>> NewAlternativeFilePaths,
    UpdateValue<string> NewIconFileId,
    UpdateAdditionalAppInput NewHost,
    UpdateAdditionalAppInput NewPort,
    UpdateAdditionalAppInput NewDomain,
    UpdateAdditionalAppInput NewUsername,
    UpdateAdditionalAppInput NewPassword);

public record UpdateAdditionalAppInput(UpdateValue<bool?> Enabled, UpdateValue<string> CustomName);

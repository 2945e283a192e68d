namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Times compare by instant, so equal moments with different offsets still make records equal.
/// </summary>
public record CreateRemoteSupport(
    string RemoteMaintenanceId,
    string UserId,
    string UserName,
    int EmployeeId,
    string DeviceId,
    string DeviceName,
    DateTimeOffset StartTime,
    DateTimeOffset EndTime,
    string Comment);

/// <summary>
/// Id counts toward equality as well.
/// </summary>
public record RemoteSupport(
    int Id,
    string RemoteMaintenanceId,
    string UserId,
    string UserName,
    int EmployeeId,
    string DeviceId,
    string DeviceName,
    int CompanyId,
    int LinkTypeId,
    int LinkId,
    DateTimeOffset StartTime,
    DateTimeOffset EndTime,
    string Comment);

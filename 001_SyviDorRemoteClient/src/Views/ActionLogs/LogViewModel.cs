using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Views.ActionLogs;

/// <summary>
/// A viewmodel holding data about an ActionLog.
/// </summary>
public class LogViewModel(ActionLog log, ICollection<Employee> allEmployees)
    : ViewModelBase
{
    /// <summary>
    /// The date the action happened.
    /// </summary>
    public DateTimeOffset? CreatedAt { get; } =
        log.CreatedAt is not null
            ? TimeZoneInfo.ConvertTime(log.CreatedAt.Value, TimeZoneInfo.Local)
            : null;

    /// <summary>
    /// The action name.
    /// </summary>
    public string? Action { get; } = log.Action;

    /// <summary>
    /// The action details.
    /// </summary>
    public string? Description { get; } = log.Description;

    /// <summary>
    /// The employee who initiated the action together with their email.
    /// </summary>
    public string? Employee { get; } = allEmployees.FirstOrDefault(f => f.Id == log.EmployeeId) is { } e
        ? $@"{e.FirstName} {e.LastName} ({e.Email})"
        : null;

    /// <summary>
    /// The resource the action belongs to.
    /// </summary>
    public string? Resource { get; } = log.ObjectRef?.Name;
}

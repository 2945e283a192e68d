namespace SyviDor.Remote.Server.Api.Logs.Endpoints;

/// <summary>
/// Holds one log file's name and full text; record equality compares both.
/// </summary>
public record ServerLog(string FileName, string Text);

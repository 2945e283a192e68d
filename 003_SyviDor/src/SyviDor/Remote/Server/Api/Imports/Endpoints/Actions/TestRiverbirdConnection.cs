namespace SyviDor.Remote.Server.Api.Imports.Endpoints.Actions;

public record TestRiverbirdConnection(string Url, string Username, string Password);

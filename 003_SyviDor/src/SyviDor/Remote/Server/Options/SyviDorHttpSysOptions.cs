namespace SyviDor.Remote.Server.Options;

public record SyviDorHttpSysOptions
{
    public int Port { get; set; }
    public bool UseHttps { get; set; }
    public string Path { get; set; } = string.Empty;
}

namespace SyviDor.Remote.Client.Services.Clipboards;

public interface IClipboardService
{
    Task<string> GetText();

    Task SetText(string text);
}

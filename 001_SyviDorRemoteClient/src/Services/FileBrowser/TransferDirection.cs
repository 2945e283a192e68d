namespace SyviDor.Remote.Client.Services.FileBrowser;

public enum TransferDirection
{
    Upload,
    Download,
}

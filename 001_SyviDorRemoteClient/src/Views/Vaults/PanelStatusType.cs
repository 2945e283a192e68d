namespace SyviDor.Remote.Client.Views.Vaults;

public enum PanelStatusType
{
    Connecting,
    Connected,
    Error,
}

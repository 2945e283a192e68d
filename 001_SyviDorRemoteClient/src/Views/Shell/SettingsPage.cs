namespace SyviDor.Remote.Client.Views.Shell;

public enum SettingsPage
{
    General,
    RdpSettings,
}

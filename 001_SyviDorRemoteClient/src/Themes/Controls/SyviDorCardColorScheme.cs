namespace SyviDor.Remote.Client.Themes.Controls;

public enum SyviDorCardColorScheme
{
    Default,
}

/*
 * Holds fixed SSH panel settings: a font size range of 10 to 20 with 10 as the default, and
 * connection defaults of port 22 with root switching and the file browser off.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public static class SshHelper
{
    public static int MinFontSize => 10;
    public static int DefaultFontSize => 10;
    public static int MaxFontSize => 20;
    
    public static class Defaults
    {
        public static int Port => 22;
        public static bool AutoSwitchToRoot => false;
        public static bool ActivateFileBrowser => false;
    }
}

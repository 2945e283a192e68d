using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

/// <summary>
/// Interaction logic for DownloadProgressView.xaml
/// </summary>
public partial class DownloadProgressView : UserControl
{
    /// <summary>
    /// Builds the controls declared in DownloadProgressView.xaml; the constructor holds no other
    /// logic.
    /// </summary>
    public DownloadProgressView()
    {
        InitializeComponent();
    }
}

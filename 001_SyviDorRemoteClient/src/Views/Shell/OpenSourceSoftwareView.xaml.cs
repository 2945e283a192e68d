/*
 * Code-behind for the open-source software view that only loads its XAML.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class OpenSourceSoftwareView : UserControl
{
    public OpenSourceSoftwareView()
    {
        InitializeComponent();
    }
}

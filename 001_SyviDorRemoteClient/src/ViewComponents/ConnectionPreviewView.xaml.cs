/*
 * Code-behind that only loads the control's markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.ViewComponents;

/// <summary>
/// Interaction logic for ConnectionPreviewView.xaml
/// </summary>
public partial class ConnectionPreviewView : UserControl
{
    public ConnectionPreviewView()
    {
        InitializeComponent();
    }
}

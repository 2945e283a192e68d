/*
 * Hosts the VNC view; ViewModel casts the DataContext and throws if the DataContext is some other
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class VncConnectionPanelView : UserControl
{
    public VncConnectionPanelView()
    {
        InitializeComponent();
    }

    public VncConnectionPanelViewModel ViewModel => (VncConnectionPanelViewModel)DataContext;
}

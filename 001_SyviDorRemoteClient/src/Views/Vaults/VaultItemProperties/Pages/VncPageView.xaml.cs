/*
 * Code-behind for the VNC page view; the constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public partial class VncPageView : UserControl
{
    public VncPageView()
    {
        InitializeComponent();
    }
}

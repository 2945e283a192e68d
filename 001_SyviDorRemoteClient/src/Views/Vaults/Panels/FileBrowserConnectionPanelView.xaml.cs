/*
 * Code-behind that only loads the XAML layout for the file browser connection panel.
 */
#nullable enable
#pragma warning disable CS1591

using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;
public partial class FileBrowserConnectionPanelView : UserControl
{
	public FileBrowserConnectionPanelView()
	{
		InitializeComponent();
	}
}

/*
 * Code-behind for the dashboard panel view.
 */
#nullable enable
#pragma warning disable CS1591

using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;
public partial class DashboardPanelView : UserControl
{
	public DashboardPanelView()
	{
	}
}

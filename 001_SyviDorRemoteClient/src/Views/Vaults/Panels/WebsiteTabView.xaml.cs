/*
 * Code-behind for a WPF control whose markup hosts a Windows Forms WebView2 browser inside a
 * WindowsFormsHost; construction only loads that markup.
 */
using Microsoft.VisualBasic.FileIO;
using Microsoft.Web.WebView2.Wpf;
using System.Net.Http;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

/// <summary>
/// Interaction logic for WebsiteTabView.xaml
/// </summary>
public partial class WebsiteTabView : UserControl
{
	public WebsiteTabView()
	{
		InitializeComponent();
	}
}

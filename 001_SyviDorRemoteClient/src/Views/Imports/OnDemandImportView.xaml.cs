/*
 * Code-behind for a view that only builds its XAML-defined content.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Imports;

public partial class OnDemandImportView : UserControl
{
    public OnDemandImportView()
    {
        InitializeComponent();
    }
}

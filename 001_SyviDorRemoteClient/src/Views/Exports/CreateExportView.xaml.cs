/*
 * Form for creating an export, with a fixed list of export types.
 */
namespace SyviDor.Remote.Client.Views.Exports;

using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Windows.Controls;

public partial class CreateExportView
{
    public CreateExportView()
    {
        InitializeComponent();
        // Pairs the shown label with its enum value; TANSS is the only offered type.
        TypeComboBox.ItemsSource = new List<KeyValuePair<string, ExportType>>
        {
            new("TANSS", ExportType.Tanss)
        };
    }
}

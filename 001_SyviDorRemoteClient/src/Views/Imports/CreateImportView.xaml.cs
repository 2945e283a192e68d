/*
 * Form for creating an import; the type list pairs each localized label with its import type.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;

namespace SyviDor.Remote.Client.Views.Imports;

public partial class CreateImportView
{
    public CreateImportView()
    {
        InitializeComponent();
        TypeComboBox.ItemsSource = new Dictionary<string, ImportType>
        {
            [Texts.ImportManagementView_Riverbird] = ImportType.Riverbird,
            [Texts.ImportManagementView_PleasantPasswordServer] = ImportType.PleasantPasswordServer,
            [Texts.ImportManagementView_Microsoft365] = ImportType.Microsoft365
        };
    }
}

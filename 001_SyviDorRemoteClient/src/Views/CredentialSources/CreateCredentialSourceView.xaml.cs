/*
 * Fills the type picker with the two supported source types; each pair shows its Key text and
 * writes its enum Value into the bound Type property.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class CreateCredentialSourceView : UserControl
{
    public CreateCredentialSourceView()
    {
        InitializeComponent();

        TypeComboBox.ItemsSource = new List<KeyValuePair<string, CredentialSourceType>>
        {
            new("Pleasant Password Server", CredentialSourceType.PleasantPasswordServer),
            new("Keeper", CredentialSourceType.Keeper)
        };
    }
}

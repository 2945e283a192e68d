/*
 * Code-behind for UpdatePleasantPasswordView; the constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class UpdatePleasantPasswordView : UserControl
{
    public UpdatePleasantPasswordView()
    {
        InitializeComponent();
    }
}

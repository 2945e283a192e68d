/*
 * Code-behind for the view used to create a credential source folder; the class adds no behaviour
 * of its own.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class CreateCredentialSourceFolderView : UserControl
{
    public CreateCredentialSourceFolderView()
    {
    }
}

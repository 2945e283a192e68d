/*
 * Code-behind for the view that collects a new credential; the class adds no behaviour of its own.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public partial class CreateCredentialSourceCredentialView : UserControl
{
    public CreateCredentialSourceCredentialView()
    {
    }
}

/*
 * Code-behind for the change-password dialog; it only loads the XAML content.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.EmployeeManagement;

public partial class ChangePasswordView : UserControl
{
    public ChangePasswordView()
    {
        InitializeComponent();
    }
}

/*
 * Code-behind for the create-employee dialog; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.EmployeeManagement
{
    public partial class CreateEmployeeView : UserControl
    {
        public CreateEmployeeView()
        {
            InitializeComponent();
        }
    }
}

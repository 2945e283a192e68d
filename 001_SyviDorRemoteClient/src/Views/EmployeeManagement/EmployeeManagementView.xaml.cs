/*
 * Code-behind for the employee management screen: it turns list-box picks into activations on the
 * view model's employee group and sets a minimum window size.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.EmployeeManagement;

public partial class EmployeeManagementView : UserControl, IResizableWindow
{
    public EmployeeManagementView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The cast fails if DataContext holds any other type.
    /// </summary>
    public EmployeeManagementViewModel ViewModel => (EmployeeManagementViewModel)DataContext;
    private async void EmployeesComboBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        e.IsCancel = true; // We support full toggle of selected EmployeeViewModel object through buttons

        if (e.NewValue is not EmployeeViewModel newEmployeeViewModel)
        {
            return;
        }

        // Values not currently in the group are ignored rather than activated.
        if (ViewModel.Employees.Items.Contains(newEmployeeViewModel))
        {
            await ViewModel.Employees.ActivateItem(newEmployeeViewModel);
        }
    }

    public Size MinSize { get; } = new Size(800, 600);
}

/*
 * Code-behind type for the create-group view; it has no logic of its own.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.EmployeeGroups;

public partial class CreateEmployeeGroupView : UserControl
{
}

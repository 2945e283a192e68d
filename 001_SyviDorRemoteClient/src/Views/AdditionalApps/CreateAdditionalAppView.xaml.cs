using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

public partial class CreateAdditionalAppView : UserControl
{
}

using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class AboutView
{
}

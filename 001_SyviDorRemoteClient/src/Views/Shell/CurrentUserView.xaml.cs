using DevExpress.Xpf.Editors.Settings;

namespace SyviDor.Remote.Client.Views.Shell;

public partial class CurrentUserView
{
}

/*
 * Declares the missing-credentials dialog view as a plain UserControl with no logic of its own.
 */
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class MissingRdpCredentialsView : UserControl;

/*
 * Code-behind for the session comment view; it only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class SessionCommentView : UserControl
{
    public SessionCommentView()
    {
        InitializeComponent();
    }
}

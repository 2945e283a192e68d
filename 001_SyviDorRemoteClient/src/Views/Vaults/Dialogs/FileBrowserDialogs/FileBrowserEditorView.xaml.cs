/*
 * Code-behind that focuses the editor and puts the caret after the last character once the editor
 * is loaded.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public partial class FileBrowserEditorView : UserControl
{
    public FileBrowserEditorView()
    {
        this.InitializeComponent();
    }

    private void Editor_OnLoaded(object sender, RoutedEventArgs e)
    {
        if (sender is not TextEdit textEdit) return;
        textEdit.Focus();
        textEdit.SelectionStart = textEdit.Text.Length;
    }
}

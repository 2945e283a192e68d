/*
 * Adds highlighting to the arguments-template box once it loads, and routes list selection through
 * the view model's screen group. The list's EditValue is bound one way from ActiveItem, so each
 * user pick is cancelled and turned into an ActivateItem call.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

public partial class AdditionalAppManagementView : IResizableWindow
{
    public AdditionalAppManagementViewModel ViewModel => (AdditionalAppManagementViewModel)DataContext;

    private void ArgsTemplateTextEdit_OnLoaded(object sender, RoutedEventArgs e)
    {
        AddTextBoxHighlighting();
    }

    private void AddTextBoxHighlighting()
    {
        // The ButtonEdit's inner TextBox exists only after its template is applied, which is why
        // this runs from Loaded; if the box or its adorner layer is missing, no highlighting is
        // added.
        var textBox = ArgsTemplateTextEdit.VisualChildren().OfType<TextBox>().FirstOrDefault();
        if (textBox is null)
            return;
        var layer = AdornerLayer.GetAdornerLayer(textBox);
        if (layer is null)
            return;
        var adorner = new TextBoxHighlightingAdorner(textBox);
        adorner.SetBinding(TextBoxHighlightingAdorner.RegexProperty,
            FieldEnabledToRegexConverter.CreateMultiBinding(ViewModel));
        adorner.HighlightBrush = (Brush)FindResource("FlatOrangeBrush");
        layer.Add(adorner);
    }

    private async void AdditionalAppsComboBoxEdit_OnEditValueChanging(object sender, EditValueChangingEventArgs e)
    {
        // Cancelling every change means the displayed item always follows ActiveItem through the
        // one-way binding.
        e.IsCancel = true;
        if (e.NewValue is not AdditionalAppViewModel app || !ViewModel.AdditionalApps.Items.Contains(app))
            return;
        await ViewModel.AdditionalApps.ActivateItem(app);
    }

    public Size MinSize => new(800,600);
}

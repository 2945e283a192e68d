/*
 * Provides shared state for docked session panels, namely the thumbnail, status, closability and
 * screenshot provider, all stored through GetValue and SetValue. When a panel's view is attached
 * to a DevExpress DocumentPanel, the extra context-menu items the panel declares are copied into
 * it. Helpers also test whether the panel is floating and undock it. A separate static helper
 * shows the save-or-discard warning.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;

using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults;

public static class PageItemsPropertiesHelper
{
    public static async Task<bool> AskToSaveOrDiscardChanges(IDialogService dialogService)
    {
        // Returns false only when ShowMessageBox yields 1; every other result gives true, whatever
        // button or dismissal produced it.
        return await dialogService.ShowMessageBox(Texts.PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Title, Texts.PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_Message, MessageBoxImage.Warning, Texts.PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_SaveButton, Texts.PageItemsPropertiesHelper_AskToSaveOrDiscardChanges_DiscardButton) != 1;
    }
}

public abstract class PanelViewModel : Screen
{
    public ImageSource? Image
    {
        get => GetValue<ImageSource?>();
        protected set => SetValue(value);
    }

    public PanelStatus? Status
    {
        get => GetValue<PanelStatus?>();
        protected set => SetValue(value);
    }

    public bool AllowClose
    {
        get => GetValue<bool>();
        protected set => SetValue(value);
    }

    public IScreenshotProvider? ScreenshotProvider
    {
        get => GetValue<IScreenshotProvider?>();
        protected set => SetValue(value);
    }

    protected SyviDorObservableCollection<BarItem> AdditionalContextMenuItems { get; } = [];

    protected PanelViewModel()
    {
        // Panels can be closed unless a derived class clears this.
        AllowClose = true;
    }

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();

        var documentPanel = View?.TryFindParent<DocumentPanel>();
        // Views that are not hosted in a DocumentPanel get no context-menu items.
        if (documentPanel == null) return;

        // The first sync covers items added before the view was attached, and the handler covers
        // later ones. The Any check keeps repeated syncs from adding a second AddBarItemAction for
        // the same item.
        EnsureAdditionalContextMenuItems();

        AdditionalContextMenuItems.CollectionChanged += (_, _) => EnsureAdditionalContextMenuItems();

        void EnsureAdditionalContextMenuItems()
        {
            foreach (var item in AdditionalContextMenuItems)
            {
                if (!documentPanel.ContextMenuCustomizations.Any(f => f is AddBarItemAction b && b.Item == item))
                {
                    documentPanel.ContextMenuCustomizations.Add(new AddBarItemAction { Item = item });
                }
            }
        }
    }

    protected bool IsFloating()
    {
        // Returns false when there is no view or no enclosing DocumentPanel.
        return View?.TryFindParent<DocumentPanel>()?.IsFloating is true;
    }

    protected void UndockPanel()
    {
        var rootManager = View?.TryFindParent<DockLayoutManager>();
        var documentPanel = View?.TryFindParent<DocumentPanel>();

        if (rootManager == null || documentPanel == null)
        {
            return;
        }

        // Setting FloatSize to the current on-screen size makes the floating window open at the
        // size the panel had while docked.
        documentPanel.FloatSize = new System.Windows.Size(documentPanel.ActualWidth, documentPanel.ActualHeight);

        rootManager.DockController.Float(documentPanel);
    }
}

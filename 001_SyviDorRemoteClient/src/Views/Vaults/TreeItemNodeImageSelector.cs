/*
 * Chooses tree-node icons by resolving the files API service from the view's service provider and
 * asking VaultHelper for the row's image. Rows that are not TreeItemViewModel are passed as null,
 * and a null image falls back to the default DevExpress image.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

using Microsoft.Extensions.DependencyInjection;

using SyviDor.Remote.Client.Services.Dialogs;

using System.Windows.Media;

namespace SyviDor.Remote.Client.Views.Vaults;

public class TreeItemNodeImageSelector : TreeListNodeImageSelector
{
    public override ImageSource? Select(TreeListRowData rowData)
    {
        var fileService = DialogOptions.GetRequiredServiceProvider(rowData.View).GetRequiredService<Services.ApiClients.IFilesApiService>();
        return VaultHelper.GetImage(rowData.Row as TreeItemViewModel, fileService) ?? base.Select(rowData);
    }
}

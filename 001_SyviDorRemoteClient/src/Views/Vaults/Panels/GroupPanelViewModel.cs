/*
 * Represents a vault folder as a panel that holds its own connection panels, with one active at a
 * time. AddConnectionPanel adds a panel and activates it. After any change to the group's items,
 * the group panel closes itself if none are left.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.ViewModels;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public class GroupPanelViewModel : PanelViewModel
{
    public record Args(
        VaultFolder VaultFolder,
        string? DisplayPath);

    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly CommandFactory _commandFactory;

    public GroupPanelViewModel(IVaultFolderApiService vaultFolderApiService,
        IViewModelFactory viewModelFactory,
        CommandFactory commandFactory,
        Args args)
    {
        _vaultFolderApiService = vaultFolderApiService;
        _viewModelFactory = viewModelFactory;
        _commandFactory = commandFactory;
        VaultFolder = args.VaultFolder;
        // SingleActive lets only one child panel be active at once, and GroupPanelView mirrors
        // that item in the dock layout.
        Panels = Groups.Add<PanelViewModel>(nameof(Panels), GroupActivation.SingleActive);
        DisplayName = args.DisplayPath ?? args.VaultFolder.Name;
        Image = ResourcesHelper.GetImage(Resource.GroupedPanels);

        ScreenshotProvider = new GroupPanelScreenshotProvider(this);

        // Runs on every item change, so removing the last panel closes the group, while adding
        // panels never does.
        Panels.ItemsChanged += (_, _) => { CloseGroupPanel(); };
    }

    public VaultFolder VaultFolder { get; }

    public ScreenGroup<PanelViewModel> Panels { get; }

    private void CloseGroupPanel()
    {
        if (Panels.Items.Count == 0)
        {
            // The close task is not awaited here.
            TryCloseMe();
        }
    }

    public async Task AddConnectionPanel(PanelViewModel panel)
    {
        await Panels.AddItemAndActivate(panel);
    }
}

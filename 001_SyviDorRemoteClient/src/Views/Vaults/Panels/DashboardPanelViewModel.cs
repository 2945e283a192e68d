/*
 * Keeps a list of screenshots of every other open panel of the parent vaults view model. A refresh
 * runs every five seconds once the panel has initialized, and also whenever the parent's panel
 * list changes. That change event is subscribed on load and removed on unload. Each refresh gives
 * each panel at most two seconds, updates or adds its entry, then drops entries for panels that
 * are gone. Closing the dashboard stops the timer.
 */
#nullable enable
#pragma warning disable CS1591

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;
public class DashboardPanelViewModel : PanelViewModel
{
	private readonly CommandFactory _commandFactory;
	private readonly ILogger<DashboardPanelViewModel> _logger;
	/// <summary>
	/// DispatcherTimer raises Tick on the dispatcher thread that created it, where the refresh also
	/// edits PanelScreenshots.
	/// </summary>
	private readonly DispatcherTimer _screenshotsTimer;

	/// <summary>
	/// Holds one entry per other panel, matched to it by reference equality.
	/// </summary>
	public SyviDorObservableCollection<PanelScreenshotViewModel> PanelScreenshots { get; } = new SyviDorObservableCollection<PanelScreenshotViewModel>();

	public DashboardPanelViewModel(CommandFactory commandFactory, ILogger<DashboardPanelViewModel> logger, IViewModelFactory viewModelFactory)
	{
		_commandFactory = commandFactory;
		_logger = logger;
		_screenshotsTimer = new DispatcherTimer();
		_screenshotsTimer.Tick += ScreenshotsTimerTick;
		_screenshotsTimer.Interval = TimeSpan.FromSeconds(5);
		DisplayName = Texts.DashboardPanelView_Title;
		Image = ResourcesHelper.GetImage(Resource.About);
		// The dashboard cannot be closed, so OnCloseAsync stopping the timer is not triggered by
		// the user.
		AllowClose = false;
		ActivatePanelCommand = _commandFactory.Create<PanelViewModel>(this.ActivatePanel);
		Groups.AddItemWithoutActivation(ConnectionPreview = viewModelFactory.CreateConnectionPreviewViewModel());
	}

	/// <summary>
	/// Throws when the panel has no VaultsViewModel parent. Loading, unloading and every refresh
	/// need that parent.
	/// </summary>
	public VaultsViewModel ParentVaultsViewModel => GetParent<VaultsViewModel>() ?? throw new InvalidOperationException("Parent VaultsViewModel not found.");

	public ConnectionPreviewViewModel ConnectionPreview { get; }

	public Command<PanelViewModel> ActivatePanelCommand { get; }

	private async Task ActivatePanel(PanelViewModel panel)
	{
		// A null command parameter is ignored.
		if (panel == null)
		{
			return;
		}

		await ParentVaultsViewModel.Panels.ActivateItem(panel);
	}

	public override async Task OnLoaded()
	{
		ParentVaultsViewModel.Panels.ItemsChanged += ParentPanelsOnItemsChanged;
		await Task.CompletedTask;
	}

	public override async Task OnUnloading()
	{
		ParentVaultsViewModel.Panels.ItemsChanged -= ParentPanelsOnItemsChanged;
		await Task.CompletedTask;
	}

	protected override async Task OnInitializeAsync()
	{
		await base.OnInitializeAsync();
		_screenshotsTimer.Start();
	}

	protected override Task OnCloseAsync()
	{
		_screenshotsTimer.Stop();
		return Task.CompletedTask;
	}

	private void ParentPanelsOnItemsChanged(object? o, EventArgs eventArgs)
	{
		// Runs a refresh at once, so added or closed panels show up without waiting for the next
		// five-second tick.
		ScreenshotsTimerTick(null, EventArgs.Empty);
	}

	/// <summary>
	/// Runs as async void. Provider failures are logged inside TryGetScreenshotAsync, and timeouts
	/// are caught for each panel, so one bad panel does not end the loop.
	/// </summary>
	private async void ScreenshotsTimerTick(object? sender, EventArgs e)
	{
		// The whole refresh, including its awaits, runs inside the scope that StopTemporarily
		// returns, and that scope is disposed only after stale entries are removed.
		using (_screenshotsTimer.StopTemporarily())
		{
			// Copies the panels into a list so that changes made while awaiting do not break the
			// loop. The dashboard skips itself.
			foreach (var panel in ParentVaultsViewModel.Panels.Items.Where(f => f != this).ToList())
			{
				try
				{
					// WaitAsync does not cancel the provider call. Past two seconds it throws
					// TimeoutException, and that panel is neither added nor updated this round.
					var screenshot = panel.ScreenshotProvider != null
						? await TryGetScreenshotAsync(panel.ScreenshotProvider, panel, _logger).WaitAsync(TimeSpan.FromSeconds(2))
						: null;

					var existing = PanelScreenshots.FirstOrDefault(f => f.Panel == panel);
					if (existing != null)
					{
						// A null screenshot never replaces an existing one, so the last good image
						// stays. A new panel is still added, with no image.
						if (screenshot != null)
						{
							existing.Screenshot = screenshot;
						}
					}
					else
					{
						PanelScreenshots.Add(new PanelScreenshotViewModel(panel, screenshot));
					}
				}
				catch (TimeoutException)
				{
				}
			}

			// Removes entries for closed panels, including those skipped by a timeout.
			PanelScreenshots.RemoveAll(f => !ParentVaultsViewModel.Panels.Items.Contains(f.Panel));
		}

		// Any provider exception is logged and turned into null, so only the timeout from
		// WaitAsync reaches the loop's catch.
		static async Task<ImageSource?> TryGetScreenshotAsync(IScreenshotProvider screenshotProvider, PanelViewModel panel, ILogger logger)
		{
			try
			{
				return await screenshotProvider.GetScreenshotAsync();
			}
			catch (Exception ex)
			{
				logger.LogError(ex, "Failed to take screenshot of panel {Panel} ({Type})", panel.DisplayName, panel.GetType().Name);
				return null;
			}
		}
	}
}
/// <summary>
/// Pairs a panel with its latest screenshot. The screenshot raises change notification through
/// SetValue and can be replaced on later refreshes.
/// </summary>
public class PanelScreenshotViewModel : ViewModelBase
{
	public PanelScreenshotViewModel(PanelViewModel panel, ImageSource? screenshot)
	{
		Panel = panel;
		Screenshot = screenshot;
	}

	public PanelViewModel Panel { get; }

	public ImageSource? Screenshot
	{
		get
		{
			return GetValue<ImageSource>(nameof(Screenshot));
		}
		set
		{
			SetValue(value, nameof(Screenshot));
		}
	}
}

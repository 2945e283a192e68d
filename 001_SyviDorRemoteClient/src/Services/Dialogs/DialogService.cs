/*
 * Turns view models into DevExpress themed windows and also shows message boxes and file or folder
 * pickers. ShowInternal builds a view through ViewFactory and wraps it in a window whose owner is
 * the most recently loaded window this service created. Marker interfaces on the view opt it into
 * resizing, placement saving, hiding instead of closing, or out of the Escape shortcut. When the
 * view model is a Screen, the service activates it before showing and sends every close request
 * through its deactivation. The returned task then completes with the screen's dialog result.
 */
namespace SyviDor.Remote.Client.Services.Dialogs;

using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Utils.Extensions;
using DevExpress.Xpf.Core;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DialogResult = System.Windows.Forms.DialogResult;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;

public class DialogService : IDialogService
{
    private readonly ViewFactory viewFactory;
    private readonly IOptionsMonitor<ApplicationOptions> applicationOptions;
    private readonly IServiceProvider serviceProvider;
    /// <summary>
    /// Its window list is searched both for owners and for already open windows.
    /// </summary>
    private readonly App app;

    public DialogService(ViewFactory viewFactory, IOptionsMonitor<ApplicationOptions> applicationOptions, IServiceProvider serviceProvider, App app)
    {
        this.viewFactory = viewFactory;
        this.applicationOptions = applicationOptions;
        this.serviceProvider = serviceProvider;
        this.app = app;
    }

    public async Task Show(object viewModel)
    {
        await this.ShowInternal(viewModel, asDialog: false, modalDialog: false);
    }

    public async Task<bool?> ShowDialog(object viewModel)
    {
        return await this.ShowInternal(viewModel, asDialog: true, modalDialog: true);
    }

    public async Task<bool?> ShowNonModalDialog(object viewModel)
    {
        return await this.ShowInternal(viewModel, asDialog: true, modalDialog: false);
    }

    /// <summary>
    /// Builds the view and window, wires the Screen lifecycle and shows the window. Dialogs then
    /// await a task completed by the screen's Closed event or by the window closing; Show passes
    /// asDialog false and gets null back without waiting for the close.
    /// </summary>
    private async Task<bool?> ShowInternal(object viewModel, bool asDialog, bool modalDialog)
    {
        // A view model that is not a Screen still gets a window, but no activation, Escape
        // handling or close interception.
        var viewModelScreen = viewModel as Screen;
        var view = this.viewFactory.CreateView(viewModel);
        if (view is FrameworkElement fe)
        {
            fe.DataContext = viewModel;
            RoutedEventHandler? onLoaded = null;
            // The handler removes itself first, so AttachViewAsync runs on the first Loaded only,
            // even if the view is later unloaded and loaded again.
            onLoaded = async (s, e) =>
            {
                fe.Loaded -= onLoaded;
                
                if (viewModelScreen != null)
                {
                    await viewModelScreen.AttachViewAsync(fe);
                }
            };
            fe.Loaded += onLoaded;
        }

        // The window is centered on that owner, or on the screen when no tagged window is loaded
        // yet.
        var owner = this.GetOwner();
        var window = new ThemedWindow()
        {
            Content = view,
            Owner = owner,
            WindowStartupLocation = (owner != null) ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
            SizeToContent = SizeToContent.WidthAndHeight,
            ResizeMode = ResizeMode.NoResize,
        };

        // Exposes the service provider on the window and tags it, so GetOwner can pick it as owner
        // for later windows and message boxes.
        DialogOptions.SetServiceProvider(window, this.serviceProvider);
        DialogOptions.SetIsEasyConnectWindow(window, true);

        // The title follows the view model's DisplayName and falls back to the configured
        // application name when that property does not resolve.
        window.SetBinding(
            Window.TitleProperty,
            new Binding
            {
                Path = new PropertyPath("DisplayName"),
                FallbackValue = this.applicationOptions.CurrentValue.ApplicationName,
                Source = viewModel,
            }
        );

        // The header shows whatever the view sets in its HeaderItem attached property, with the
        // view's DataContext, so header bindings resolve against the view model.
        var header = new ContentControl();
        window.HeaderItems.Add(header);
        header.SetBinding(
            ContentControl.ContentProperty,
            new Binding
            {
                Path = new PropertyPath(DialogOptions.HeaderItemProperty),
                Source = view,
            }
        );
        header.SetBinding(
            FrameworkElement.DataContextProperty,
            new Binding
            {
                Path = new PropertyPath(FrameworkElement.DataContextProperty),
                Source = view,
            }
        );

        var behaviors = Interaction.GetBehaviors(window);
        if (view is IRememberWindowPlacement)
        {
            behaviors.Add(new SaveWindowPlacement());
        }

        // Resizable views replace the fixed-size settings above: the window stops sizing to
        // content and starts at DefaultSize, which equals MinSize unless the view overrides it.
        if (view is IResizableWindow resizableWindow)
        {
            window.SizeToContent = SizeToContent.Manual;
            window.ResizeMode = ResizeMode.CanResizeWithGrip;
            window.MinWidth = resizableWindow.MinSize.Width;
            window.MinHeight = resizableWindow.MinSize.Height;
            window.Width = resizableWindow.DefaultSize.Width;
            window.Height = resizableWindow.DefaultSize.Height;

            // Dropping Minimize leaves only Close and Maximize in the title bar.
            if (!resizableWindow.CanMinimize)
            {
                window.ControlBoxButtonSet = ControlBoxButtons.Close | ControlBoxButtons.Maximize;
            }
        }

        // Escape asks the screen to close itself, which then runs through the Closed handler
        // below; views opt out with the marker interface.
        if (view is not IDoNotUseDefaultCloseShortcut)
        {
            window.KeyDown += async (sender, args) =>
            {
                if (args.Key == System.Windows.Input.Key.Escape && viewModelScreen != null)
                {
                    await viewModelScreen.TryCloseMe();
                }
            };
        }

        // Runs after all defaults so the screen can override any of them.
        viewModelScreen?.ConfigureWindow(window);

        // True only while the service itself closes the window, so the Closing handler lets those
        // closes through instead of intercepting them again.
        var actuallyClosing = false;
        var showDialogTaskCompletionSource = new TaskCompletionSource<bool?>();
        if (viewModelScreen != null)
        {
            // A screen closing itself completes the task with its own DialogResult first, so the
            // later TrySetResult(null) in Closed has no effect.
            viewModelScreen.Closed += (_, e) =>
            {
                showDialogTaskCompletionSource.TrySetResult(e.DialogResult);
                actuallyClosing = true;
                window.Close();
                actuallyClosing = false;
            };
        }

        // Closes the user starts (title bar, Alt+F4, setting DialogResult) are cancelled and
        // replayed only after the screen agrees to deactivate.
        window.Closing += async (_, e) =>
        {
            // if the window itself is being closed or has no link to a view-model then skip this interception
            if (actuallyClosing || viewModelScreen == null)
            {
                return;
            }

            // cache this because this value will be reset after first call of "Cancel"
            var cachedDialogResult = window.DialogResult;

            // The handler returns to the window at its first await, so Cancel must be set before
            // it; Task.Yield moves the remaining work past the end of the event.
            e.Cancel = true;
            await Task.Yield();

            // Hidden windows stay in the application's window list, so GetExistingWindow can still
            // find them; if deactivation refuses, the window stays visible.
            if (view is IHideInsteadOfClose)
            {
                var directHide = await viewModelScreen.DeactivateAsync();
                if (!directHide)
                {
                    return;
                }

                window.Visibility = Visibility.Hidden;
            }
            else
            {
                // If the screen refuses to close, the window stays open. Otherwise the flag is set
                // and the close is replayed, through DialogResult for a modal dialog, so
                // ShowDialog returns the value the user triggered.
                var closed = await viewModelScreen.DeactivateAsync(close: true);
                if (!closed)
                {
                    return;
                }

                actuallyClosing = true;
                if (cachedDialogResult == null)
                {
                    window.Close();
                }
                else
                {
                    window.DialogResult = cachedDialogResult;
                }
            }
        };
        // Completes with null for any close the screen did not already report, including windows
        // without a Screen.
        window.Closed += (_, _) =>
        {
            showDialogTaskCompletionSource.TrySetResult(null);
        };

        // Activation happens before showing; if the screen closes itself during activation, the
        // task is already complete and the window is never shown.
        await (viewModelScreen?.ActivateAsync() ?? Task.CompletedTask);

        if (!showDialogTaskCompletionSource.Task.IsCompleted)
        {
            // ShowDialog blocks in a nested message loop until the window closes; Show returns at
            // once, so non-modal dialogs rely on the awaited task.
            if (asDialog && modalDialog)
            {
                window.ShowDialog();
            }
            else
            {
                window.Show();
            }
        }

        return asDialog ? await showDialogTaskCompletionSource.Task : default;
    }

    /// <summary>
    /// Returns the zero-based index of the clicked button, and the first button is the default.
    /// Buttons Retry and Cancel with Cancel clicked return 1; passing no buttons shows a single OK
    /// that returns 0.
    /// </summary>
    public async Task<int> ShowMessageBox(string title, string message, MessageBoxImage icon, params string[] buttons)
    {
        // The method does no asynchronous work; it completes once the modal box closes.
        await Task.CompletedTask;

        var buttonNames = (buttons != null && buttons.Length == 0) ? new[] { Texts.DialogService_Button_Ok } : buttons;

        var uiCommandsList = buttonNames.Select((button, index) => new UICommand
        {
            Caption = button,
            IsDefault = index == 0,
            Glyph = GetButtonImage(button),
        }).ToArray();
        // Enum aliases share values with these cases, so Stop or Hand map to the error image and
        // Asterisk to the info image; any other value throws.
        var iconSource = icon switch
        {
            MessageBoxImage.None => null,
            MessageBoxImage.Error => ResourcesHelper.GetImage(Resource.MessageBoxError),
            MessageBoxImage.Question => ResourcesHelper.GetImage(Resource.MessageBoxQuestion),
            MessageBoxImage.Warning => ResourcesHelper.GetImage(Resource.MessageBoxWarning),
            MessageBoxImage.Information => ResourcesHelper.GetImage(Resource.MessageBoxInfo),
            _ => throw new SwitchExpressionException(icon),
        };

        var owner = this.GetOwner();
        // No title-bar buttons are shown, leaving the given commands as the visible way to dismiss
        // the box.
        var messageBox = new ThemedMessageBoxWindow
        {
            Owner = owner,
            WindowStartupLocation = (owner != null) ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen,
            Title = title,
            TitleAlignment = WindowTitleAlignment.CenteredOrClipped,
            ControlBoxButtonSet = ControlBoxButtons.None,

            Text = message,
            AllowTextSelection = true,
            Image = iconSource,
        };
        var clickedCommand = messageBox.ShowDialog(uiCommandsList);
        return uiCommandsList.IndexOf(f => f == clickedCommand);
    }

    /// <summary>
    /// Uses the Win32 picker owned by the current owner window; a cancelled dialog yields null.
    /// </summary>
    public Task<string?> ShowOpenFileDialog(string title, string filter)
    {
        var dialog = new OpenFileDialog()
        {
            Title = title,
            Filter = filter,
        };
        
        var owner = this.GetOwner();
        var showDialog = dialog.ShowDialog(owner);

        return showDialog == true
            ? Task.FromResult(dialog.FileName)
            : Task.FromResult<string?>(default);
    }

    /// <summary>
    /// Returns every selected path, or null when cancelled.
    /// </summary>
    public Task<string[]?> ShowOpenFilesDialog(string title, string filter)
    {
        var dialog = new OpenFileDialog()
        {
            Title = title,
            Filter = filter,
            Multiselect = true
        };
        
        var owner = this.GetOwner();
        var showDialog = dialog.ShowDialog(owner);

        return showDialog == true
            ? Task.FromResult(dialog.FileNames)
            : Task.FromResult<string[]?>(default);
    }

    // ReSharper disable once ImplicitAndExplicitCaptureOfThisReference
    public Task<string?> ShowSaveFileDialog(string title, string filter, string? defaultFileName, string? defaultExtension)
    {
        using var dialog = new SaveFileDialog
        {
            Title = title,
            Filter = filter,
            FileName = defaultFileName,
            DefaultExt = defaultExtension,
            AddExtension = true,
        };

        var showDialog = dialog.ShowDialog();
        var fileName = (showDialog == DialogResult.OK) ? dialog.FileName : null;

        return Task.FromResult(fileName);
    }

    // ReSharper disable once ImplicitAndExplicitCaptureOfThisReference
    public Task<string?> ShowFolderBrowserDialog(string title)
    {
        using var dialog = new FolderBrowserDialog
        {
            Description = title,
            UseDescriptionForTitle = true,
            ShowNewFolderButton = true,
        };

        var showDialog = dialog.ShowDialog();
        var fileName = (showDialog == DialogResult.OK) ? dialog.SelectedPath : null;

        return Task.FromResult(fileName);
    }

    /// <summary>
    /// Returns the first application window whose content's DataContext is a T, hidden ones
    /// included, along with that view model cast to T; null when none matches.
    /// </summary>
    public (Window Window, T ViewModel)? GetExistingWindow<T>()
    {
        var window = this.app.Windows
            .Cast<Window>()
            .FirstOrDefault(f => (f.Content as FrameworkElement)?.DataContext is T);

        return window != null
            ? (window, (T)(window.Content as FrameworkElement)!.DataContext)
            : default;
    }

    /// <summary>
    /// Picks the last loaded window tagged by ShowInternal, skipping windows this service did not
    /// create and those not loaded yet.
    /// </summary>
    private Window? GetOwner()
    {
        return this.app.Windows
            .Cast<Window>()
            .Where(DialogOptions.GetIsEasyConnectWindow)
            .LastOrDefault(f => f.IsLoaded);
    }

    /// <summary>
    /// Picks a glyph from the caption: an exact Cancel or any caption containing the No text gets
    /// the close image, while an exact OK or a caption containing Yes gets the tick. Cancel and No
    /// are tested first, so a caption containing both No and Yes gets the close image; other or
    /// null captions get none.
    /// </summary>
    internal static ImageSource? GetButtonImage(string buttonText)
    {
        Resource? resource = buttonText switch
        {
            not null when string.Equals(buttonText, Texts.DialogService_Button_Cancel, StringComparison.OrdinalIgnoreCase) => Resource.Close,
            not null when buttonText.Contains(Texts.DialogService_Button_No, StringComparison.OrdinalIgnoreCase) => Resource.Close,
            not null when string.Equals(buttonText, Texts.DialogService_Button_Ok, StringComparison.OrdinalIgnoreCase) => Resource.Tick,
            not null when buttonText.Contains(Texts.DialogService_Button_Yes, StringComparison.OrdinalIgnoreCase) => Resource.Tick,
            _ => null,
        };

        return (resource != null)
            ? ResourcesHelper.GetImage(resource.Value)
            : null;
    }
}

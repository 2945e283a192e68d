/*
 * Connects keyboard, mouse and drag-and-drop input on the remote file grid and the path box to
 * commands and methods on the FileBrowserViewModel taken from the DataContext. Enter, Space and
 * Right, or a double-click, open a file for editing or enter a folder, and Backspace or Left goes
 * up a level. Alt with an arrow key runs back, forward or up, but only when that command can
 * execute. Dragging a row downloads the item into a temp folder and hands its local path to a
 * native drag. Files dropped in from outside are uploaded, and the `_isDragging` flag stops the
 * view from accepting its own outgoing drag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace SyviDor.Remote.Client.ViewComponents;

public partial class FileBrowserView : UserControl
{
    /// <summary>
    /// Maps the logical key pressed with Alt to its navigation command; each entry returns a
    /// completed task when its command cannot execute.
    /// </summary>
    private readonly Dictionary<Key, Func<Task>> _altKeyActions;
    /// <summary>
    /// Window-relative point of the last left press on the grid, so it can be compared with later
    /// positions from `GetPosition(null)`.
    /// </summary>
    private Point _dragStartPoint;
    /// <summary>
    /// Set once a drag starts and cleared on the next left press or release.
    /// </summary>
    private bool _isDragging;
    /// <summary>
    /// Throws rather than returning null, so every handler assumes a FileBrowserViewModel
    /// DataContext.
    /// </summary>
    private FileBrowserViewModel ViewModel => DataContext as FileBrowserViewModel ?? throw new InvalidOperationException("DataContext is null or not of type FileBrowserViewModel.");

    public FileBrowserView()
    {
        InitializeComponent();

        _altKeyActions = new Dictionary<Key, Func<Task>>
        {
            { Key.Left, () => ViewModel.NavigateBackCommand.CanExecute ? ViewModel.NavigateBackCommand.ExecuteAsync() : Task.CompletedTask },
            { Key.Right, () => ViewModel.NavigateForwardCommand.CanExecute ? ViewModel.NavigateForwardCommand.ExecuteAsync() : Task.CompletedTask },
            { Key.Up, () => ViewModel.NavigateUpCommand.CanExecute ? ViewModel.NavigateUpCommand.ExecuteAsync() : Task.CompletedTask }
        };

        // Register on GridControl so the handler fires before the inner TableView consumes the event.
        GridControl.PreviewKeyDown += OnGridControlKeyDown;
    }

    /// <summary>
    /// Runs in the tunneling phase after Grid_OnPreviewKeyDown, so an Alt+arrow already marked
    /// handled there never reaches this switch.
    /// </summary>
    private void OnGridControlKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Enter:
            case Key.Space:
            case Key.Right:
            {
                var item = ViewModel.SelectedFileBrowserItem;
                // A null selection falls to the else branch and goes to
                // NavigateToSelectedItemCommand; for a file the key is not marked handled, so the
                // grid still receives it.
                if (item is { IsDirectory: false })
                {
                    ViewModel.EditFileCommand.Execute(null);
                }
                else
                {
                    ViewModel.NavigateToSelectedItemCommand.Execute(null);
                    e.Handled = true;
                }

                break;
            }
            // Left covers both cases: leaving a folder with Left and entering one with Right are
            // mirror keys.
            case Key.Back:
            case Key.Left:
            {
                ViewModel.NavigateUpCommand.Execute(null);
                e.Handled = true;
                break;
            }

            // The `when` guard means that if renaming is unavailable, F2 is not handled and passes
            // on to the grid.
            case Key.F2 when ViewModel.RenameFileCommand.CanExecute:
            {
                ViewModel.RenameFileCommand.Execute(null);
                e.Handled = true;
                break;
            }
            
            case Key.F4 when ViewModel.EditFileCommand.CanExecute:
            {
                ViewModel.EditFileCommand.Execute(null);
                e.Handled = true;
                break;
            }
        }
    }

    // Alt+Key combinations may arrive as Key.System; use e.SystemKey to get the logical key.
    private async void Grid_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Requires Alt alone; Ctrl+Alt or Shift+Alt do not match and fall through.
        if (Keyboard.Modifiers != ModifierKeys.Alt) return;

        var key = e.Key == Key.System ? e.SystemKey : e.Key;

        if (!_altKeyActions.TryGetValue(key, out var action)) return;

        // Marked handled before awaiting so the grid and OnGridControlKeyDown do not also act on
        // the arrow key.
        e.Handled = true;
        await action();
    }
    
    private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
        var item = ViewModel.SelectedFileBrowserItem;
        if (item is { IsDirectory: false })
        {
            ViewModel.EditFileCommand.Execute(null);
        }
        else
        {
            ViewModel.NavigateToSelectedItemCommand.Execute(null);
        }
    }

    private void TextEdit_OnKeyDown(object sender, KeyEventArgs e)
    {
        // Only Enter commits the typed path; other keys edit the text normally.
        if (e.Key != Key.Enter || sender is not TextBox) return;

        e.Handled = true;
        ViewModel.NavigateToPathCommand.Execute(null);
    }

    private void TextEdit_OnLostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is not TextBox textBox) return;

        // Restore the actual current path if the user navigated away without committing
        textBox.Text = ViewModel.CurrentPath;
    }

    private void UIElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
        if (sender is not TextBox textBox) return;

        // Places the caret at the end with nothing selected, so typing extends the current path.
        textBox.Select(textBox.Text.Length, 0);
    }

#region Drag and Drop Support

    /// <summary>
    /// Starts a potential drag operation when the user presses the left mouse button on the grid.
    /// Records the starting point to determine if a drag should be initiated based on mouse movement.
    /// </summary>
    private void TableView_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        _dragStartPoint = e.GetPosition(null);
        _isDragging = false;
    }

    /// <summary>
    /// Monitors mouse movement to detect when a drag-and-drop operation should begin.
    /// Triggers the drag operation when the mouse moves beyond the minimum threshold while the left button is held down.
    /// </summary>
    private void TableView_OnMouseMove(object sender, MouseEventArgs e)
    {
        if (e.LeftButton != MouseButtonState.Pressed || _isDragging) return;

        var currentPosition = e.GetPosition(null);
        // Distance from the press point, measured in the same window coordinates.
        var diff = _dragStartPoint - currentPosition;
        
        // Both axes must exceed their thresholds to be ignored. With a threshold of 4, a move of 3
        // horizontally and 2 vertically returns, while 5 horizontally starts a drag.
        if (Math.Abs(diff.X) <= SystemParameters.MinimumHorizontalDragDistance &&
            Math.Abs(diff.Y) <= SystemParameters.MinimumVerticalDragDistance)
                return;
        
        // Set before starting so further MouseMove events while the button is held do not start a
        // second drag.
        _isDragging = true;
            
        StartDragOperation();
    }

    /// <summary>
    /// Resets the drag state when the mouse button is released, canceling any pending drag operation.
    /// </summary>
    private void TableView_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e) => _isDragging = false;

    /// <summary>
    /// Initiates the drag operation by downloading the selected item and packaging it for drag-and-drop.
    /// Creates a temporary DataObject with the file path and performs the native drag-and-drop operation.
    /// </summary>
    private async void StartDragOperation()
    {
        var item = ViewModel.SelectedFileBrowserItem;
        if (item == null) return;
        
        try
        {
            var tempDirectory = Path.Combine(Path.GetTempPath(), "EasyConnect_DragDrop");
            Directory.CreateDirectory(tempDirectory);

            // The download is expected to land at the item's name inside tempDirectory, so this
            // path is what the drag offers.
            var tempFilePath = Path.Combine(tempDirectory, item.Name);

            // The download finishes before the drag begins, so the drag starts only after the
            // transfer.
            await ViewModel.DownloadAsync(item.Path, tempDirectory);

            var dataObject = new DataObject(DataFormats.FileDrop, new[] { tempFilePath });
            // Blocks until the user drops or cancels; only then is cleanup scheduled.
            DragDrop.DoDragDrop(GridControl, dataObject, DragDropEffects.Copy);
            
            // Clean up temp file after drag operation completes
            Task.Run(async () =>
            {
                // Deletion waits half a second on a pool thread after the drag ends.
                await Task.Delay(500); // Give external apps time to read the file
                if (File.Exists(tempFilePath))
                {
                    File.Delete(tempFilePath);
                }
            });
        }
        catch
        {
            //ignore errors for drag and drop operation
        }
    }
    
    // These accept incoming drag-drop into the file browser
    private bool CanAcceptDrop(DragEventArgs e)
    {
        // All three must hold: no outgoing drag from this view, a file list in the data, and a
        // live connection.
        return !_isDragging && e.Data.GetDataPresent(DataFormats.FileDrop) && ViewModel.IsConnected;    
    }

    private void Grid_OnDragEnter(object sender, DragEventArgs e)
    {
        e.Handled = true;
        e.Effects = CanAcceptDrop(e) ? DragDropEffects.Copy : DragDropEffects.None;

        // The overlay appears only for an acceptable drop, and DragLeave or Drop hides it.
        if (e.Effects == DragDropEffects.Copy)
        {
            DragDropOverlay.Visibility = Visibility.Visible;
            DragDropOverlayText.Visibility = Visibility.Visible;
        }
    }

    private void Grid_OnDragOver(object sender, DragEventArgs e)
    {
        e.Handled = true;
        e.Effects = CanAcceptDrop(e) ? DragDropEffects.Copy : DragDropEffects.None;
    }
    
    private void Grid_OnDragLeave(object sender, DragEventArgs e)
    {
        DragDropOverlay.Visibility = Visibility.Hidden;
        DragDropOverlayText.Visibility = Visibility.Hidden;
        e.Handled = true;
    }

    private async void Grid_OnDrop(object sender, DragEventArgs e)
    {
        e.Handled = true;
        // Hidden before the acceptance check, so the overlay clears even for a rejected drop.
        DragDropOverlay.Visibility = Visibility.Hidden;
        DragDropOverlayText.Visibility = Visibility.Hidden;

        if (!CanAcceptDrop(e)) return;

        var files = (string[])e.Data.GetData(DataFormats.FileDrop);
        // A missing or empty file list uploads nothing.
        if (files is not { Length: > 0 }) return;

        await ViewModel.UploadFiles(files);
    }

#endregion
}

/*
 * Contract for showing windows, dialogs, message boxes and pickers, with default methods built on
 * these. The error, no-rights and not-implemented helpers each forward to ShowMessageBox with a
 * localized title and icon. BringExistingWindowToFront reuses an open window found through
 * GetExistingWindow.
 */
namespace SyviDor.Remote.Client.Services.Dialogs;

using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;
using System;
using System.Threading.Tasks;
using System.Windows;

public interface IDialogService
{
    Task Show(object viewModel);
    
    Task<bool?> ShowDialog(object viewModel);
    
    Task<bool?> ShowNonModalDialog(object viewModel);

    public Task ShowNotImplemented()
        => this.ShowMessageBox(Texts.DialogService_NotImplemented_Title, Texts.DialogService_NotImplemented_Message, MessageBoxImage.Information);

    /// <summary>
    /// The text comes from GetFullMessage on the exception rather than only its top-level Message.
    /// </summary>
    public Task ShowError(Exception exception)
        => this.ShowMessageBox(Texts.DialogService_Error_Title, exception.GetFullMessage(), MessageBoxImage.Error);

    /// <summary>
    /// A null message falls back to the localized default no-rights text.
    /// </summary>
    public Task ShowNoRights(string? message = null)
        => this.ShowMessageBox(Texts.DialogService_NoRights_Title, message ?? Texts.DialogService_NoRights_Message, MessageBoxImage.Error);

    Task<int> ShowMessageBox(string title, string message, MessageBoxImage icon, params string[] buttons);
    
    Task<string?> ShowSaveFileDialog(string title, string filter, string? defaultFileName, string? defaultExtension);
    
    Task<string?> ShowOpenFileDialog(string title, string filter);

    Task<string[]?> ShowOpenFilesDialog(string title, string filter);

    Task<string?> ShowFolderBrowserDialog(string title);

    (Window Window, T ViewModel)? GetExistingWindow<T>();

    /// <summary>
    /// Returns false when no window shows a T view model; otherwise it reactivates that view model
    /// if it is a Screen, then raises the window. Callers can create a new window only on false.
    /// </summary>
    async Task<bool> BringExistingWindowToFront<T>()
    {
        var existingDialog = this.GetExistingWindow<T>();
        if (existingDialog is null)
        {
            return false;
        }

        var existingScreen = existingDialog.Value.ViewModel as Screen;
        if (existingScreen != null)
        {
            await existingScreen.ActivateAsync();
        }

        existingDialog.Value.Window.BringToFront();
        return true;
    }
}

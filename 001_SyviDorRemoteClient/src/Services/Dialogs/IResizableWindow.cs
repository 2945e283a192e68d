/*
 * Sizing contract for resizable views; default size falls back to the minimum.
 */
namespace SyviDor.Remote.Client.Services.Dialogs;

using System.Windows;

public interface IResizableWindow
{
    Size MinSize { get; }

    Size DefaultSize => this.MinSize;

    bool CanMinimize => true;
}

/*
 * Lets the user choose or clear a private key file by editing the bound PrivateKeyContainer. The
 * select and remove commands are built in OnApplyTemplate from services found through the element,
 * so they stay null until the template is applied. Selecting reads the whole file into the
 * container. Removing clears both the name and the bytes. PrivateKeyContainer.ToFileUpdateValue
 * turns these states into an upload or a clear.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Themes.Controls;

public class PrivateKeyInput : Control
{
    public static readonly DependencyProperty PrivateKeyProperty = DependencyProperty.Register(nameof(PrivateKey),
        typeof(PrivateKeyContainer), typeof(PrivateKeyInput), new PropertyMetadata(default(PrivateKeyContainer)));

    public static readonly DependencyProperty SelectPrivateKeyCommandProperty =
        DependencyProperty.Register(nameof(SelectPrivateKeyCommand), typeof(Command), typeof(PrivateKeyInput), new PropertyMetadata(default(Command)));

    public static readonly DependencyProperty RemovePrivateKeyCommandProperty =
        DependencyProperty.Register(nameof(RemovePrivateKeyCommand), typeof(Command), typeof(PrivateKeyInput), new PropertyMetadata(default(Command)));

    static PrivateKeyInput()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PrivateKeyInput),
            new FrameworkPropertyMetadata(typeof(PrivateKeyInput)));
    }

    public PrivateKeyContainer? PrivateKey
    {
        get => (PrivateKeyContainer?)GetValue(PrivateKeyProperty);
        set => SetValue(PrivateKeyProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // GetRequiredService throws if CommandFactory is not registered. Each template application
        // replaces both commands.
        var commandFactory = GetServiceProvider().GetRequiredService<CommandFactory>();
        SelectPrivateKeyCommand = commandFactory.Create(SelectPrivateKey, CanSelectPrivateKey).HandleExceptions();
        RemovePrivateKeyCommand = commandFactory.Create(RemovePrivateKey, CanRemovePrivateKey).HandleExceptions();
    }

    public Command? SelectPrivateKeyCommand
    {
        get => (Command?)GetValue(SelectPrivateKeyCommandProperty);
        set => SetValue(SelectPrivateKeyCommandProperty, value);
    }

    private bool CanSelectPrivateKey()
    {
        return true;
    }

    private async Task SelectPrivateKey()
    {
        var dialogService = GetServiceProvider().GetRequiredService<IDialogService>();
        // A null path means the dialog closed without a choice, and the container is left as it
        // was.
        var filePath = await dialogService.ShowOpenFileDialog(Texts.PrivateKeyInput_SelectPrivateKey, Texts.PrivateKeyInput_SelectPrivateKey_FileMask);

        if (filePath == null)
        {
            return;
        }
        
        // Reads the whole file into memory. A read failure leaves the container unchanged and
        // propagates to the command's HandleExceptions wrapper.
        var privateKeyBytes = await File.ReadAllBytesAsync(filePath);

        // Creates a container if none is bound, then sets the name and bytes. With both set,
        // ToFileUpdateValue reports an upload.
        PrivateKey ??= PrivateKeyContainer.CreateEmpty();
        PrivateKey.FileName = Path.GetFileName(filePath);
        PrivateKey.PrivateKey = privateKeyBytes;
    }
    
    public Command? RemovePrivateKeyCommand
    {
        get => (Command?)GetValue(RemovePrivateKeyCommandProperty);
        set => SetValue(RemovePrivateKeyCommandProperty, value);
    }

    private bool CanRemovePrivateKey()
    {
        // Enabled only while a file name is present. This includes a key loaded with a name but no
        // bytes.
        return PrivateKey?.FileName != null;
    }

    private void RemovePrivateKey()
    {
        // Clearing both fields makes ToFileUpdateValue report a removal, with HasValue true and
        // Value null.
        PrivateKey ??= PrivateKeyContainer.CreateEmpty();

        PrivateKey.PrivateKey = null;
        PrivateKey.FileName = null;
    }

    private IServiceProvider GetServiceProvider()
    {
        return this.GetRequiredServiceProvider();
    }
}

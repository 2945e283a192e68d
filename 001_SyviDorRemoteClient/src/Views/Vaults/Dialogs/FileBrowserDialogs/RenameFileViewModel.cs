/*
 * Backs a dialog for renaming a remote file: the current name arrives in Args and seeds Name,
 * which the view edits, and OK closes with a true result while Cancel closes with false, so after
 * a true result Name holds the new name.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.FileBrowser;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public class RenameFileViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly Args _args;

    public RenameFileViewModel(CommandFactory commandFactory, Args args)
    {
        _commandFactory = commandFactory;
        _args = args;
        
        Name = args.CurrentFileName;

        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
        CancelCommand = commandFactory.Create(Cancel).HandleExceptions();
    }
    
    public string Name
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command OkCommand { get; }
    private bool CanOk()
    {
        // Blank or whitespace-only names disable OK; the unchanged original name still passes.
        return !string.IsNullOrWhiteSpace(Name);
    }

    private Task Ok() => TryCloseMe(true);
    
    public Command CancelCommand { get; }
    private Task Cancel() => TryCloseMe(false);
    
    public record Args(
        string CurrentFileName
    );
}

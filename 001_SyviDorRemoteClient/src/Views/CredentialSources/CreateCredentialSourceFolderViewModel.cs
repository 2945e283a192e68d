/*
 * Collects a name and optional notes for a new folder and sends them as one create request,
 * together with the source id and parent folder id fixed at construction. The command is enabled
 * only while Name holds non-whitespace text, and on success the screen closes with a true result.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CreateCredentialSourceFolderViewModel : Screen
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly CommandFactory _commandFactory;
    private readonly Args _args;

    public CreateCredentialSourceFolderViewModel(
        ICredentialSourceApiService credentialSourceApiService,
        CommandFactory commandFactory,
        Args args)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _commandFactory = commandFactory;
        _args = args;
        DisplayName = Texts.CreateCredentialSourceFolderView_Title;

        CreateFolderCommand = commandFactory.Create(CreateFolder, CanCreateFolder);
    }

    public string Name
    {
        get => GetValue<string>()!;
        set => SetValue(value);
    }

    public string? Notes
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public Command CreateFolderCommand { get; }

    /// <summary>
    /// Null, empty and whitespace-only names all disable the command, so a name of only spaces
    /// cannot be submitted.
    /// </summary>
    private bool CanCreateFolder()
    {
        return !string.IsNullOrWhiteSpace(Name);
    }

    private async Task CreateFolder()
    {
        await _credentialSourceApiService.CreateFolder(_args.CredentialSourceId, new CreateFolder
        {
            ParentFolderExternalId = _args.ParentFolderExternalId,
            Name = Name,
            Notes = Notes
        });

        // Reached only after the create call returns; if that call throws, the screen stays open
        // with the entered values.
        await TryCloseMe(true);
    }

    public record Args(string CredentialSourceId, string ParentFolderExternalId);
}

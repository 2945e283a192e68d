/*
 * Collects a name, username, password and notes for a new credential and creates it in a folder of
 * the credential source named by Args. The create command stays disabled until Name holds
 * non-whitespace text, and the other fields are optional. After the API call returns, the screen
 * closes with a true result.
 */
using System.Threading.Tasks;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CreateCredentialSourceCredentialViewModel : Screen
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly CommandFactory _commandFactory;
    private readonly Args _args;

    public CreateCredentialSourceCredentialViewModel(
        ICredentialSourceApiService credentialSourceApiService,
        CommandFactory commandFactory,
        Args args)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _commandFactory = commandFactory;
        _args = args;

        DisplayName = Texts.CreateCredentialSourceCredentialView_Title;
        
        CreateCredentialCommand = commandFactory.Create(CreateCredential, CanCreateCredential);
    }

    public string? Name { get => GetValue<string>(nameof(Name)); set => SetValue(value, nameof(Name)); }
    public string? Username { get => GetValue<string>(nameof(Username)); set => SetValue(value, nameof(Username)); }
    public string? Password { get => GetValue<string>(nameof(Password)); set => SetValue(value, nameof(Password)); }
    public string? Notes { get => GetValue<string>(nameof(Notes)); set => SetValue(value, nameof(Notes)); }
    
    public Command CreateCredentialCommand { get; }

    private bool CanCreateCredential()
    {
        // A whitespace-only name such as two spaces keeps the command disabled.
        return !string.IsNullOrWhiteSpace(Name);
    }

    private async Task CreateCredential()
    {
        // Name! relies on the can-check above, and a null FolderExternalId is passed on unchanged.
        var createCredential = new CreateCredential
        {
            FolderExternalId = _args.FolderExternalId,
            Name = Name!,
            Username = Username,
            Password = Password,
            Notes = Notes
        };
        await _credentialSourceApiService.CreateCredential(_args.CredentialSourceId, createCredential);
        // The screen closes with true only after the call returns, so an exception from the create
        // leaves it open with the entered values.
        await TryCloseMe(true);
    }
    
    /// <summary>
    /// Names the target credential source and, optionally, a folder within it.
    /// </summary>
    public record Args(string CredentialSourceId, string? FolderExternalId);
}

/*
 * Backs the new-source dialog: the user picks a name and a type, Save posts them as one create
 * request, stores the returned source and closes with a true result so the opener can read
 * CreatedCredentialSource.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.CredentialSources;

public class CreateCredentialSourceViewModel : Screen
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly CommandFactory _commandFactory;

    public CreateCredentialSourceViewModel(
        ICredentialSourceApiService credentialSourceApiService,
        CommandFactory commandFactory)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _commandFactory = commandFactory;
        DisplayName = Texts.CreateCredentialSourceView_Title;

        SaveCommand = commandFactory.Create(Save, CanSave)
            .HandleExceptions();
    }

    /// <summary>
    /// Stays null until a create call succeeds; the management screen adds a new entry only when
    /// this is set and the dialog result is true.
    /// </summary>
    public CredentialSource? CreatedCredentialSource { get; private set; }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string Name
    {
        get => GetValue<string>()!;
        set => SetValue(value);
    }

    /// <summary>
    /// Nullable so a type that has not been picked reads as null and the Required rule reports it
    /// as missing.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public CredentialSourceType? Type
    {
        get => GetValue<CredentialSourceType?>();
        set => SetValue(value);
    }

    public Command SaveCommand { get; }

    /// <summary>
    /// Save stays disabled while HasErrors reports any error, so the request is never built from
    /// values that fail the rules above.
    /// </summary>
    private bool CanSave()
    {
        return !HasErrors();
    }

    private async Task Save()
    {
        var dto = new CreateCredentialSource
        {
            Name = Name,
            Type = Type
        };

        // The returned source is stored before closing, because the opener reads it only after the
        // dialog has returned.
        CreatedCredentialSource = await _credentialSourceApiService.CreateCredentialSource(dto);
        await TryCloseMe(true);
    }
}

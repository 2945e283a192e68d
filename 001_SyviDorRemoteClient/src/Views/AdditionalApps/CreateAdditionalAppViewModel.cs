/*
 * Collects a name for a new additional app and creates it on the server. SaveCommand is available
 * only while HasErrors() reports nothing, which means the name is required. After a successful
 * create, the returned entry is kept in CreatedAdditionalApp and the screen closes with true, so
 * the opener can read it.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;

using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.AdditionalApps;

public class CreateAdditionalAppViewModel : Screen
{
    private readonly IAdditionalAppApiService _additionalAppApiService;
    private readonly CommandFactory _commandFactory;

    /// <summary>
    /// Stays null until Save completes.
    /// </summary>
    public AdditionalApp? CreatedAdditionalApp { get; private set; }

    public CreateAdditionalAppViewModel(
        IAdditionalAppApiService additionalAppApiService,
        CommandFactory commandFactory)
    {
        _additionalAppApiService = additionalAppApiService;
        _commandFactory = commandFactory;

        DisplayName = Texts.CreateAdditionalAppView_Title;
        SaveCommand = _commandFactory.Create(Save, CanSave).HandleExceptions();
    }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = "Validation_IsRequired")]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public Command SaveCommand { get; }

    private bool CanSave() => !HasErrors();

    private async Task Save()
    {
        var createAdditionalApp = new CreateAdditionalApp
        {
            Name = Name
        };
        // If this call throws, the assignment and the close below are skipped, so
        // CreatedAdditionalApp stays null and the screen stays open.
        CreatedAdditionalApp = await _additionalAppApiService.CreateNewAdditionalApp(createAdditionalApp);

        await TryCloseMe(true);
    }
}

/*
 * Collects a name and an export type, both marked required, and creates the export through the API
 * when saved. The result is stored in CreatedExport before the screen closes, so the code that
 * opened the dialog can read the new export after it returns.
 */
namespace SyviDor.Remote.Client.Views.Exports;

using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

public class CreateExportViewModel : Screen
{
    private readonly IExportApiService _exportApiService;
    private readonly CommandFactory _commandFactory;

    public CreateExportViewModel(IExportApiService exportApiService, CommandFactory commandFactory)
    {
        _exportApiService = exportApiService;
        _commandFactory = commandFactory;
        DisplayName = Texts.CreateExportView_Title;
        SaveCommand = commandFactory.Create(Save, CanSave).HandleExceptions();
    }

    /// <summary>
    /// Stays null unless Save completed. It is set before TryCloseMe, so it is already filled when
    /// the dialog closes with a true result.
    /// </summary>
    public Export? CreatedExport { get; private set; }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public ExportType? Type
    {
        get => GetValue<ExportType?>();
        set => SetValue(value);
    }

    public Command SaveCommand { get; }
    /// <summary>
    /// Save can run only while HasErrors reports no validation errors, such as a missing Name or
    /// Type.
    /// </summary>
    private bool CanSave() => !HasErrors();
    private async Task Save()
    {
        var create = new CreateExport { Name = Name, Type = Type };
        CreatedExport = await _exportApiService.CreateExport(create);
        await TryCloseMe(true);
    }
}

/*
 * Collects a name and an import type and creates the import through the API (POST /api/imports).
 * CreatedImport is set before the screen closes with true, so the opener can read it.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;

namespace SyviDor.Remote.Client.Views.Imports;

public class CreateImportViewModel : Screen
{
    private readonly IImportApiService _importApiService;

    public CreateImportViewModel(IImportApiService importApiService, CommandFactory commandFactory)
    {
        _importApiService = importApiService;
        DisplayName = Texts.CreateImportView_Title;
        OkCommand = commandFactory.Create(Ok, () => !HasErrors()).HandleExceptions();
    }

    public Import? CreatedImport { get; private set; }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public ImportType? Type
    {
        get => GetValue<ImportType?>();
        set => SetValue(value);
    }

    public Command OkCommand { get; }

    private async Task Ok()
    {
        CreatedImport = await _importApiService.CreateImport(new CreateImport { Name = Name, Type = Type });
        await TryCloseMe(true);
    }
}

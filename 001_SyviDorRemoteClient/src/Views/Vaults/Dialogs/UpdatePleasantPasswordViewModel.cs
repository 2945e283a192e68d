/*
 * Backs the dialog for editing a vault entry's name, username, URL, notes and password. The
 * constructor seeds the fields from Args, but never the password fields, so both start empty.
 * UpdateCommand runs Update, and only while CanUpdate allows. CreateUpdateValue turns each field
 * into a StringUpdateValue whose HasValue flag records whether the text was non-empty.
 */
using System.ComponentModel.DataAnnotations;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public partial class UpdatePleasantPasswordViewModel : Screen
{
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly IDialogService _dialogService;
    private readonly Args _args;

    public UpdatePleasantPasswordViewModel(ICredentialSourceApiService credentialSourceApiService,
        IDialogService dialogService,
        CommandFactory commandFactory,
        Args args)
    {
        _credentialSourceApiService = credentialSourceApiService;
        _dialogService = dialogService;
        _args = args;

        DisplayName = Texts.UpdatePleasantPasswordView_Title;
        Name = _args.EntryName;
        Username = _args.CurrentUsername ?? string.Empty;
        Url = _args.CurrentUrl ?? string.Empty;
        Notes = _args.CurrentNotes ?? string.Empty;

        // CanUpdate is evaluated by the command to enable or disable it, so the form's state
        // decides whether Update can run at all.
        UpdateCommand = commandFactory.Create(Update, CanUpdate);
    }

    [Required(ErrorMessageResourceType = typeof(Texts), ErrorMessageResourceName = nameof(Texts.Validation_IsRequired))]
    public string? Name
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Username
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Password
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? ConfirmPassword
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Url
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public string? Notes
    {
        get => GetValue<string?>();
        set => SetValue(value);
    }

    public Command UpdateCommand { get; }

    private bool CanUpdate()
    {
        // A blank name blocks the update. This matches the Required attribute on Name.
        if (string.IsNullOrWhiteSpace(Name)) return false;

        // An empty Password means the password is left alone, so ConfirmPassword is ignored. Any
        // non-blank Password must be repeated exactly; for example, "abc" and "abc " differ and
        // block the update.
        if (!string.IsNullOrWhiteSpace(Password))
        {
            // If password is being changed, confirmation must match
            if (string.IsNullOrWhiteSpace(ConfirmPassword)) return false;
            if (Password != ConfirmPassword) return false;
        }

        return true;
    }

    private static StringUpdateValue? CreateUpdateValue(string? value)
    {
        // Null and "" both give HasValue false with no Value. Whitespace such as " " is not empty
        // here, so it is sent with HasValue true.
        if (string.IsNullOrEmpty(value))
        {
            return new StringUpdateValue
            {
                HasValue = false,
            };
        }

        return new StringUpdateValue
        {
            HasValue = true,
            Value = value
        };
    }

    public record Args(string CredentialSourceId, string ExternalId, string EntryName, string? CurrentUsername, string? CurrentUrl, string? CurrentNotes);
}

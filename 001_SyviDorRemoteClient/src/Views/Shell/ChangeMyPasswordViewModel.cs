/*
 * Lets the user change their own password: both bound fields must be non-blank before OK is
 * enabled, and OK sends the current and new password to the employee API, shows a success message,
 * and only then closes the dialog with a true result.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;

namespace SyviDor.Remote.Client.Views.Shell;

public class ChangeMyPasswordViewModel : Screen
{
    private readonly IEmployeeApiService _employeeApiService;
    private readonly IDialogService _dialogService;
    private readonly CommandFactory _commandFactory;

    public ChangeMyPasswordViewModel
    (
        IEmployeeApiService employeeApiService,
        IDialogService dialogService,
        CommandFactory commandFactory
    )
    {
        _employeeApiService = employeeApiService;
        _dialogService = dialogService;
        _commandFactory = commandFactory;

        DisplayName = Texts.ChangeMyPasswordView_Title;

        OkCommand = commandFactory.Create(Ok, CanOk).HandleExceptions();
    }

    /// <summary>
    /// The Required attributes supply localized messages for empty fields; CanOk applies the same
    /// non-blank rule so the command stays disabled while either field is empty or whitespace.
    /// </summary>
    [Required(
        ErrorMessageResourceType = typeof(Texts),
        ErrorMessageResourceName = nameof(Texts.ChangeMyPasswordView_CurrentPassword_IsRequired))]
    public string CurrentPassword
    {
        get => GetValue<string>(); 
        set => SetValue(value); 
    }
    
    [Required(
        ErrorMessageResourceType = typeof(Texts),
        ErrorMessageResourceName = nameof(Texts.ChangeMyPasswordView_NewPassword_IsRequired))]
    public string NewPassword 
    { 
        get => GetValue<string>(); 
        set => SetValue(value); 
    }

    public Command OkCommand { get; }
    private bool CanOk()
    {
        return !string.IsNullOrWhiteSpace(NewPassword) && !string.IsNullOrWhiteSpace(CurrentPassword);
    }

    private async Task Ok()
    {
        // If this call throws, the message box and the close below never run, so this method
        // leaves the dialog open with the entered values kept.
        await _employeeApiService.ChangeMyPassword(new ChangeMyPassword
        {
            OldPassword = CurrentPassword,
            NewPassword = NewPassword,
        });
        
        // Hiển thị thông báo thành công
        await _dialogService.ShowMessageBox(
            Texts.ChangeMyPasswordView_Success_Title,
            Texts.ChangeMyPasswordView_Success_Message,
            System.Windows.MessageBoxImage.Information);
        
        // Closing comes last so the user sees the confirmation before the dialog goes away.
        await TryCloseMe(true);
    }
}

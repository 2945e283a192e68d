/*
 * Lets an administrator set the initial admin user's email address and password when the database
 * has no users yet. On initialization it asks the setup service whether users exist and copies the
 * current admin options into the editable properties. A subscription to database option changes
 * re-runs that check and re-renders, and it lives until Dispose. SaveChanges either reports
 * success without writing, shows an error dialog and returns false, or writes the edited values
 * through the setup service.
 */
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using static Microsoft.FluentUI.AspNetCore.Components.Icons.Regular.Size16;

namespace SyviDor.Remote.Server.Web.Components;

/// <summary>
/// Configure the admin user.
/// </summary>
public partial class AdminUserConfiguration : ComponentBase, IDisposable
{
  /// <summary>
  /// Subscription returned by DatabaseOptions.OnChange; Dispose releases it so the callback stops
  /// after the component is gone.
  /// </summary>
  private IDisposable? _onChangeDisposable;

  [Inject]
  private IOptionsMonitor<SetupAdminUserOptions> AdminUserOptions { get; set; } = null!;

  [Inject]
  private IOptionsMonitor<DatabaseOptions> DatabaseOptions { get; set; } = null!;

  [Inject]
  private IDialogService DialogService { get; set; } = null!;

  [Inject]
  private ISetupService SetupService { get; set; } = null!;

  /// <summary>
  /// Indicates whether the database has users.
  /// </summary>
  public bool? HasUsers { get; set; }

  /// <summary>
  /// The email address of the admin user.
  /// </summary>
  public string? EmailAddress { get; set; }

  /// <summary>
  /// The password of the admin user.
  /// </summary>
  public string? Password { get; set; }

  /// <inheritdoc />
  protected override async Task OnInitializedAsync()
  {
    // Option-change callbacks run outside the component's render context, so the refresh and
    // StateHasChanged are dispatched through InvokeAsync.
    _onChangeDisposable = DatabaseOptions.OnChange((_, _) =>
    {
      InvokeAsync(async () =>
      {
        await UpdateHasUsers();
        StateHasChanged();
      });
    });

    await UpdateHasUsers();
    EmailAddress = AdminUserOptions.CurrentValue.EmailAddress;
    Password = AdminUserOptions.CurrentValue.Password;
  }

  private async Task UpdateHasUsers()
  {
    HasUsers = await SetupService.HasUsers();
  }

  /// <summary>
  /// Save the changes made to the admin user configuration.
  /// </summary>
  public async Task<bool> SaveChanges()
  {
    // Null means whether users exist is unknown, so nothing is saved and false is returned once
    // the error dialog closes.
    if (HasUsers is null)
    {
      var errorDialog = await DialogService.ShowErrorAsync(
        Texts.AdminUserConfiguration_SaveChanges_Error,
        Texts.AdminUserConfiguration_SaveChanges_Error_Title
      );
      await errorDialog.Result;
      return false;
    }

    // Existing users mean there is no admin user to set up, so this counts as success without
    // writing anything.
    if (HasUsers is true)
    {
      return true;
    }

    // Empty or whitespace-only values fail validation, for example a password of three spaces.
    if (string.IsNullOrWhiteSpace(EmailAddress) || string.IsNullOrWhiteSpace(Password))
    {
      var validationDialog = await DialogService.ShowErrorAsync(
        Texts.AdminUserConfiguration_SaveChanges_ValidationError,
        Texts.AdminUserConfiguration_SaveChanges_ValidationError_Title
      );
      await validationDialog.Result;
      return false;
    }


    // The record copy keeps every other current option and replaces only the email and password.
    await SetupService.UpdateAdminUserOptions(
      AdminUserOptions.CurrentValue with
      {
        EmailAddress = EmailAddress,
        Password = Password,
      }
    );

    return true;
  }

  /// <inheritdoc />
  public void Dispose()
  {
    _onChangeDisposable?.Dispose();
  }
}

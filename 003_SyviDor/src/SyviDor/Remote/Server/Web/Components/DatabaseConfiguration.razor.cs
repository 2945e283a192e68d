/*
 * Lets the user edit and verify database connection settings before saving them. The fields start
 * from the current DatabaseOptions, and the list of databases is then loaded from the server.
 * Changing the host, port or credentials clears the last check and reloads that list. Choosing or
 * creating a database re-runs the connection check, which fills CanConnect, ConnectionError and
 * Status. SaveChanges relies on that Status to decide whether the settings can be written through
 * ISetupService.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.Options;
using Microsoft.FluentUI.AspNetCore.Components;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Shared.Helpers;
using Action = System.Action;

namespace SyviDor.Remote.Server.Web.Components;

public partial class DatabaseConfiguration : ComponentBase
{
	[Inject] IDialogService DialogService { get; set; } = null!;
	[Inject] IOptionsMonitor<DatabaseOptions> DatabaseOptions { get; set; } = null!;
	[Inject] IOptionsMonitor<ApplicationOptions> ApplicationOptions { get; set; } = null!;
	[Inject] ISetupService SetupService { get; set; } = null!;

	public  string Host { get; set; } = null!;
	public  int Port { get; set; }
	public  string Username { get; set; } = null!;
	public  string Password { get; set; } = null!;
	public List<string> Databases { get; set; } = [];
	public  string Database { get; set; } = null!;

	public bool CheckingConnection { get; set; }
	public bool? CanConnect { get; set; }
	public string? ConnectionError { get; set; }
	public DatabaseStatus? Status { get; set; }

	protected override async Task OnInitializedAsync()
	{
		var dbOptions = DatabaseOptions.CurrentValue;
		Host     = dbOptions.Host;
		// A missing port falls back to 5432, so a null Port in the options shows as 5432.
		Port     = dbOptions.Port ?? 5432;
		Username = dbOptions.Username;
		Password = dbOptions.DecryptedPassword;
		Database = dbOptions.Database;

		await RefreshDatabaseList();
		await CheckConnection();
	}

	private async Task OnDatabaseChanged()
	{
		await CheckConnection();
	}

	private async Task OnConnectionDetailsChanged()
	{
		// This does not re-check the connection, so Status stays null and SaveChanges refuses to
		// save until a database is chosen again.
		CanConnect      = null;
		ConnectionError = null;
		Status          = null;

		await RefreshDatabaseList();
	}

	private async Task RefreshDatabaseList()
	{
		Databases = await SetupService.GetDatabases(Host, Port, Username, Password);
	}

	private async Task CheckConnection()
	{
		// DisposableFlag drives CheckingConnection for the span of this block, which covers both
		// service calls and the error path.
		using (DisposableFlag.Set(f => CheckingConnection = f))
		{
			CanConnect      = null;
			ConnectionError = null;
			Status          = null;

			try
			{
				await SetupService.CheckConnection(Host, Port, Username, Password, Database);
				CanConnect = true;
				// Status is only fetched once the check passes. If this call throws, the catch
				// resets CanConnect from true to false.
				Status     = await SetupService.GetDatabaseStatus(Host, Port, Username, Password, Database);
			}
			catch (Exception ex)
			{
				CanConnect      = false;
				ConnectionError = ex.GetFullMessage();
			}
		}
	}

	private async Task OnCreateNewEmptyDatabase()
	{
		var parameters = new CreateNewDatabaseDialog.Args(Host, Port, Username, Password);
		var dialogParameters = new DialogParameters
		{
			PreventDismissOnOverlayClick = true
		};

		var dialog = await DialogService.ShowDialogAsync<CreateNewDatabaseDialog>(parameters, dialogParameters);
		var result = await dialog.Result;

		if (!result.Cancelled)
		{
			// The list is reloaded first so that the new name is already among the options when it
			// is selected.
			if (result.Data is string newDatabaseName)
			{
				await RefreshDatabaseList();

				Database = newDatabaseName;
				await OnDatabaseChanged();
			}
		}
	}

	public async Task<bool> SaveChanges()
	{
		// A null Status means no successful check since the last edit. A Status marking the system
		// database or another database is rejected too.
		if (Status is null or DatabaseStatus.IsPostgresSystemDatabase or DatabaseStatus.IsOtherDatabase ||
			string.IsNullOrWhiteSpace(Host) ||
		    string.IsNullOrWhiteSpace(Username) ||
		    string.IsNullOrWhiteSpace(Database) ||
		    string.IsNullOrWhiteSpace(Password)
		   )
		{
			var dialog = await DialogService.ShowInfoAsync(Texts.DatabaseConfiguration_SaveChanges_Error.Format(ApplicationOptions.CurrentValue.ApplicationName), Texts.DatabaseConfiguration_SaveChanges_Error_Title);
			await dialog.Result;
			return false;
		}

		await SetupService.UpdateConnectionString(Host, Port, Username, Password, Database);

		return true;
	}
}

/*
 * The messages the client sends through IMessenger. A null id in the Vault*Changed messages means
 * "reload, but select nothing new".
 */
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Views.Vaults;

namespace SyviDor.Remote.Client.Services.Messengers;

public record ConnectionStatusChangedMessage(ConnectionStatus ConnectionStatus, ConnectionStatus OldConnectionStatus);

public record CredentialsChangedMessage(CurrentUser? CurrentUser, CurrentUser? OldCurrentUser);

public record VaultChangedMessage(string? NewVaultId = null);

public record VaultFolderChangedMessage(string? NewFolderId = null);

public record VaultItemChangedMessage(string? NewItemId = null);

public record SelectedNavigationItemChangedMessage(TreeItemViewModel? SelectedItem);

public record UpdatesServiceRefreshedMessage;

public record ActiveConnectionsStateChangedMessage;

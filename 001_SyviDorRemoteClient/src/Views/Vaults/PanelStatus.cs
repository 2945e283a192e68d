/*
 * Stores a panel's connection state as an immutable pair of a status type and a message.
 */
namespace SyviDor.Remote.Client.Views.Vaults;

public record PanelStatus(PanelStatusType Type, string Message);

/*
 * Empty message that App sends once its startup sequence has finished.
 */
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client;

public record AppStartupFinishedMessage
{
}

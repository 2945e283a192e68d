/*
 * Supplies the telemetry user and session ids as delegates rather than fixed values. The
 * post-configure step points both delegates at fields that a messenger handler updates whenever
 * credentials change. Because the delegates read those fields at call time, TrackEvent sees the
 * current user and session without the options being rebuilt, and both ids are null while nobody
 * is signed in.
 */
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Services.Messengers;

namespace SyviDor.Remote.Client.Services.Telemetry;

/// <summary>
/// Both delegates return null by default, so nothing is tracked until
/// ConfigureTelemetryServiceSyncFromApiClient replaces them.
/// </summary>
public class TelemetryServiceOptions
{
    /// <summary>
    ///     Our Application ID as provided by [TelemetryDeck](https://telemetrydeck.com/).
    /// </summary>
    public string? AppID { get; set; } = string.Empty;

    /// <summary>
    ///     The hashed version of the user id.
    /// </summary>
    public Func<string?> ClientUserID { get; set; } = () => null;

    /// <summary>
    ///     The client generated version of the current application session, useful for grouping telemetry events over a certain period.
    /// </summary>
    /// <remarks>A new session should start when a user launches the app and stop should the application be closed.</remarks>
    public Func<string?> SessionID { get; set; } = () => null;
}

public class ConfigureTelemetryServiceSyncFromApiClient : IPostConfigureOptions<TelemetryServiceOptions>
{
    private readonly IMessenger _messenger;

    private string? _clientUserId;
    private string? _sessionId;

    public ConfigureTelemetryServiceSyncFromApiClient(IMessenger messenger)
    {
        _messenger = messenger;
        _messenger.Register<CredentialsChangedMessage>(this, OnCredentialsChanged);
    }

    private void OnCredentialsChanged(CredentialsChangedMessage message)
    {
        // Signing out clears both ids, which stops tracking until the next sign-in.
        if (message.CurrentUser is null)
        {
            _clientUserId = null;
            _sessionId = null;
            return;
        }

        // Create a new ClientUserId and SessionId for each new User
        if (message.CurrentUser?.Id != message.OldCurrentUser?.Id)
        {
            // The id becomes the SHA-256 of the UTF-8 user id as 64 uppercase hex characters. A
            // new session GUID is made only when the user id changes, so a credential change for
            // the same user keeps both ids, while a sign-in after sign-out (old user null) starts
            // fresh ones.
            _clientUserId = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(message.CurrentUser!.Id)));
            _sessionId = Guid.NewGuid().ToString("D");
        }
    }

    public void PostConfigure(string? name, TelemetryServiceOptions options)
    {
        // The closures read the fields when called, so later credential changes reach every
        // options instance this step configured.
        options.ClientUserID = () => _clientUserId;
        options.SessionID = () => _sessionId;
    }
}

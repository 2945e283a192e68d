/*
 * Collects usage events into a bounded in-memory queue and posts them in batches to the telemetry
 * endpoint. TrackEvent stamps each event with the app id, the hashed user id, the session id and
 * default app and OS properties, then queues it without waiting. A loop started by the constructor
 * wakes every ten seconds, takes at most 100 queued events and posts them as one JSON array.
 * Events are dropped when telemetry is switched off in the application options, when no user or
 * session id is available yet, or when the queue is full.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using SyviDor.Remote.Client.Options;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace SyviDor.Remote.Client.Services.Telemetry;

public class TelemetryService : ITelemetryService, IDisposable
{
    /// <summary>
    ///     The uri to which we send the telemetrydeck events.
    /// </summary>
    private const string TelemetryDeckUrl = "https://nom.telemetrydeck.com/v2/";
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly ILogger<TelemetryService> _logger;
    private readonly IOptionsMonitor<TelemetryServiceOptions> _options;
    private readonly IOptionsMonitor<ApplicationOptions> _applicationOptions;

    /// <summary>
    /// Web defaults give camelCase names, so the record's AppID is sent as appID and SessionID as
    /// sessionID; a null payload is left out of the JSON.
    /// </summary>
    private readonly JsonSerializerOptions _jsonSerializerOptions =
        new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

    private readonly PeriodicTimer _timer;
    private readonly Channel<TelemetryEvent> _events;
    private readonly Dictionary<string, string> _defaultProperties;

    private readonly MediaTypeHeaderValue _mediaTypeHeaderValue = new("application/json", "utf-8");

    public TelemetryService(
        IHttpClientFactory httpClientFactory, ILogger<TelemetryService> logger, IOptionsMonitor<TelemetryServiceOptions> options,
        IOptionsMonitor<ApplicationOptions> applicationOptions
    )
    {
        _httpClientFactory = httpClientFactory;
        _logger = logger;
        _options = options;
        _applicationOptions = applicationOptions;
        _timer = new PeriodicTimer(TimeSpan.FromSeconds(10));
        // Holds up to 1000 events; with the default full mode, TryWrite returns false instead of
        // waiting once the queue is full, so TrackEvent never blocks.
        _events = Channel.CreateBounded<TelemetryEvent>(
            new BoundedChannelOptions(1000)
        );
        _defaultProperties = new Dictionary<string, string>
        {
            ["TelemetryDeck.AppInfo.version"] = "25.4.272-beta",
            ["TelemetryDeck.Device.operatingSystem"] = Environment.OSVersion.ToString(),
        };
        // Starts the send loop without awaiting it; the loop runs until Dispose stops the timer.
        RunTimer();
    }

    /// <inheritdoc />
    public Task TrackEvent(string eventName, Dictionary<string, string>? properties = null)
    {
        // Read on every call, so switching telemetry off takes effect without a restart.
        if (!_applicationOptions.CurrentValue.Telemetry)
        {
            return Task.CompletedTask;
        }

        var clientUserId = _options.CurrentValue.ClientUserID();
        var sessionId = _options.CurrentValue.SessionID();
        // Both ids stay null until a user has signed in, so events tracked before that are dropped
        // rather than queued.
        if (clientUserId is null || sessionId is null)
        {
            return Task.CompletedTask;
        }

        var telemetryEvent = new TelemetryEvent(
            _options.CurrentValue.AppID,
            clientUserId,
            eventName,
            DateTimeOffset.Now,
            sessionId,
            AddDefaultProperties(properties)
        );

        if (!_events.Writer.TryWrite(telemetryEvent))
        {
            _logger.LogError("The telemetry event queue is full, discarding event: {EventName}", eventName);
        }

        return Task.CompletedTask;
    }

    [SuppressMessage("Critical Code Smell", "S1066:Collapsible \"if\" statements should be merged", Justification = "This could be harder to read")]
    private async Task RunTimer()
    {
        // WaitForNextTickAsync returns false once the timer is disposed, which ends this loop.
        while (await _timer.WaitForNextTickAsync())
        {
            var events = new List<TelemetryEvent>(100);
            // Example: with 250 events queued, successive ticks send 100, 100 and 50; the inner
            // loop stops early as soon as TryRead finds nothing.
            while (events.Count < events.Capacity)
            {
                if (!_events.Reader.TryRead(out var e))
                {
                    break;
                }
                events.Add(e);
            }
            if (events.Count > 0)
            {
                // A failed post is only logged; the batch already taken from the queue is not put
                // back, and the loop keeps running.
                try
                {
                    await SendEvents(events);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to send telemetry events");
                }
            }
        }
    }

    private async Task SendEvents(List<TelemetryEvent> events)
    {
        using var client = _httpClientFactory.CreateClient();
        var message = new HttpRequestMessage(HttpMethod.Post, TelemetryDeckUrl);
        message.Content = JsonContent.Create(events, _mediaTypeHeaderValue, _jsonSerializerOptions);
        var response = await client.SendAsync(message);
        if (!response.IsSuccessStatusCode)
        {
            _logger.LogError("Failed to send telemetry events: {StatusCode} {Reason}", response.StatusCode, response.ReasonPhrase);
        }
    }

    /// <summary>
    ///     Adds the default properties to the given properties.
    /// </summary>
    private Dictionary<string, string>? AddDefaultProperties(Dictionary<string, string>? properties)
    {
        // With no caller properties the shared default dictionary itself becomes the payload;
        // otherwise the default keys are written into the caller's dictionary, overwriting any
        // keys with the same name.
        if (properties is null)
        {
            return _defaultProperties;
        }

        foreach (var property in _defaultProperties)
        {
            properties[property.Key] = property.Value;
        }

        return properties;
    }

    public void Dispose()
    {
        // Ends the send loop after its current tick; events still in the queue are not sent.
        _timer.Dispose();
    }

    /// <summary>
    ///     A single telemetry event as sent to TelemetryDeck.
    /// </summary>
    private sealed record TelemetryEvent(
        string AppID,
        string ClientUser,
        string Type,
        DateTimeOffset ReceivedAt,
        string SessionID,
        Dictionary<string, string>? Payload
    );
}

/*
 * Defines how telemetry events are sent. A default interface method turns an exception into an
 * error event by filling fixed property keys and passing them to TrackEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Services.Telemetry;

public interface ITelemetryService
{
    Task TrackEvent(string eventName, Dictionary<string, string>? properties = null);

    Task TrackException(Exception exception, Dictionary<string, string>? properties = null)
    {
        // Ignore errors that are shown to the user as error messages
        if (exception.GetException<ErrorMessageException>() != null)
            return Task.CompletedTask;

        // If no user-relevant exceptions remain, nothing is sent. Otherwise the first one's type
        // name becomes the error id.
        var exceptions = exception.GetAllUserRelevantExceptions();
        if (!exceptions.Any())
            return Task.CompletedTask;

        // When the caller passes a dictionary, it is filled in place, so that same instance ends
        // up with the error keys set or overwritten.
        properties ??= [];
        properties["TelemetryDeck.Error.id"] = exceptions.First().GetType().Name;
        properties["TelemetryDeck.Error.message"] = exceptions.GetFullMessage();

        var fullText = exceptions.ImprovedToString();
        // Only ProblemDetails carries server data. When its additional data holds a stack trace,
        // that trace is appended under a separator after the client-side text.
        if (exception is ProblemDetails problemDetails && problemDetails.AdditionalData.TryGetValue("ExceptionStackTrace", out var exceptionStackTrace))
        {
            fullText = $"{fullText}\r\n\r\n=== SERVER STACKTRACE ===\r\n\r\n{exceptionStackTrace}";
        }
        properties["TelemetryDeck.Error.full"] = fullText;

        return TrackEvent("TelemetryDeck.Error.occurred", properties);
    }
}

/*
 * Turns one envelope into a Snowflake driver Activity. It creates a command from the connection,
 * asks the driver's ActivityStarter for an activity named after the event, tags it with the
 * envelope's metadata and attributes, then stops it with an Ok or Error status. Failures are
 * reported through the bool result and a reason string instead of an exception, which lets the
 * caller count failures per envelope.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Snowflake.Data.Client;
using Snowflake.Data.Telemetry;

namespace Miberia.Common.TelemetryMonitor.Transports;

/// <summary>
/// Emits telemetry envelopes as native Snowflake driver activity spans.
/// </summary>
internal static class SnowflakeDriverActivityEmitter
{
    /// <summary>
    /// Tries to emit <paramref name="envelope"/> as a native-driver telemetry span using a command
    /// created by <paramref name="connection"/>.
    /// Never throws: any unexpected <see cref="Exception"/> is caught and reported as failure
    /// (with the exception message for diagnostics).
    /// </summary>
    public static bool TryEmitEnvelope(ISnowflakeTelemetryConnection connection, TelemetryEventEnvelope envelope, out string failureReason)
    {
        try
        {
            // The command exists only to start the activity and is disposed when emission ends,
            // whatever the outcome.
            using(SnowflakeDbCommand? driverCommand = connection.TryCreateCommand())
            {
                if(driverCommand is null)
                {
                    failureReason = "no telemetry command could be created; the Snowflake connection is unavailable";
                    return false;
                }

                Activity? activity;

                try
                {
                    // An ArgumentException from the driver is reported with its own message, and
                    // other exceptions fall to the outer catch.
                    activity = ActivityStarter.StartActivity(driverCommand, envelope.EventName);
                }
                catch(ArgumentException argumentException)
                {
                    failureReason = $"the driver rejected StartActivity ({argumentException.Message})";
                    return false;
                }

                if(activity is null)
                {
                    failureReason = "the driver returned no activity, so nothing was buffered for /telemetry/send";
                    return false;
                }

                // Stopping happens in the completion helpers below, and disposal follows once they
                // return.
                using(activity)
                {
                    ApplyEnvelopeMetadata(activity, envelope);
                    // Attributes are set after the metadata, and SetTag replaces an existing
                    // value, so an attribute whose key matches a metadata key such as product
                    // wins.
                    ApplyTags(activity, envelope.Attributes);

                    if(envelope.IsException)
                    {
                        // The message comes from the ExceptionMessage attribute that MapToEnvelope
                        // fills in, and the event name is used when that attribute is absent or
                        // empty.
                        string exceptionMessage =
                            envelope.Attributes.TryGetValue("ExceptionMessage", out string? storedMessage) &&
                            !string.IsNullOrEmpty(storedMessage)
                                ? storedMessage
                                : envelope.EventName;

                        // The new InvalidOperationException only carries the message, so the
                        // exception event records that type, while the original type stays in the
                        // ExceptionType tag when present.
                        CompleteActivityException(activity, new InvalidOperationException(exceptionMessage));
                    }
                    else
                    {
                        CompleteActivitySuccess(activity);
                    }
                }
            }

            failureReason = string.Empty;
            return true;
        }
        catch(Exception exception)
        {
            // Any other exception, including one from tagging or stopping, becomes a failure
            // reason that includes its type name.
            failureReason = $"unexpected {exception.GetType().Name}: {exception.Message}";
            return false;
        }
    }

    static void ApplyEnvelopeMetadata(Activity activity, TelemetryEventEnvelope envelope)
    {
        activity.SetTag("product", envelope.ProductName);
        activity.SetTag("sessionId", envelope.SessionId);
        activity.SetTag("sequenceNumber", envelope.SequenceNumber);
        activity.SetTag("isException", envelope.IsException);
        // The timestamp is sent as milliseconds since the Unix epoch.
        activity.SetTag("timestamp", envelope.Timestamp.ToUnixTimeMilliseconds());
    }

    static void ApplyTags(Activity activity, IReadOnlyDictionary<string, string> tags)
    {
        // Null or empty values are skipped, so such attributes, for example an empty StackTrace,
        // never appear as tags.
        foreach(KeyValuePair<string, string> tag in tags)
        {
            if(!string.IsNullOrEmpty(tag.Value))
            {
                activity.SetTag(tag.Key, tag.Value);
            }
        }
    }

    static void CompleteActivitySuccess(Activity activity)
    {
        activity.SetStatus(ActivityStatusCode.Ok, null);
        activity.SetTag("status.code", "OK");
        activity.Stop();
    }

    /// <summary>
    /// The Error status carries the message, and an "exception" event records the exception's full
    /// type name, falling back to the short name.
    /// </summary>
    static void CompleteActivityException(Activity activity, Exception exception)
    {
        activity.SetStatus(ActivityStatusCode.Error, exception.Message);
        activity.SetTag("status.code", "ERROR");
        activity.AddEvent(new ActivityEvent("exception",
                                            tags: new ActivityTagsCollection { { "exception", (exception.GetType().FullName ?? exception.GetType().Name) } }));
        activity.Stop();
    }
}

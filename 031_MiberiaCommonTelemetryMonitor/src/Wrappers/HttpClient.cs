/*
 * Posts telemetry batches as UTF-8 JSON to a telemetry API, sending normal events to the /Events
 * path and exception events to /ExceptionEvents. It uses one internal System.Net.Http.HttpClient
 * owned by the instance.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Newtonsoft.Json;

namespace Miberia.Common.TelemetryMonitor.Wrappers;

[ExcludeFromCodeCoverage]
public sealed class HttpClient : IHttpClient
{
    /// <summary>
    /// The timeout applies to each request, and a request that exceeds it fails with
    /// TaskCanceledException.
    /// </summary>
    const int TimeoutInSeconds = 5;
    readonly System.Net.Http.HttpClient internalHttpClient = new System.Net.Http.HttpClient();

    public HttpClient()
    {
        internalHttpClient.Timeout = System.TimeSpan.FromSeconds(TimeoutInSeconds);
    }

    public async Task SendEventBatch(string telemetryApiUrl, ITelemetryBatch<Event> batchOfEvents)
    {
        System.Net.Http.HttpContent httpContent =
            new System.Net.Http.StringContent(JsonConvert.SerializeObject(batchOfEvents), System.Text.Encoding.UTF8,
                                              "application/json");

        // The path is appended to the base URL as is, so a base ending in '/' produces a double
        // slash.
        System.Net.Http.HttpResponseMessage responseMessage =
            await internalHttpClient.PostAsync(telemetryApiUrl + "/Events",
                                               httpContent);

        // A non-success status code throws HttpRequestException to the caller.
        responseMessage.EnsureSuccessStatusCode();
    }

    public async Task SendExceptionEventBatch(string telemetryApiUrl, ITelemetryBatch<ExceptionEvent> batchOfExceptions)
    {
        System.Net.Http.HttpContent httpContent =
            new System.Net.Http.StringContent(JsonConvert.SerializeObject(batchOfExceptions), System.Text.Encoding.UTF8,
                                              "application/json");

        System.Net.Http.HttpResponseMessage responseMessage =
            await internalHttpClient.PostAsync(telemetryApiUrl + "/ExceptionEvents",
                                               httpContent);

        responseMessage.EnsureSuccessStatusCode();
    }

    public ValueTask DisposeAsync()
    {
        // The instance cannot send after this.
        internalHttpClient.Dispose();

        return default;
    }
}

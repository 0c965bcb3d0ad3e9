using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using Miberia.Common.TelemetryMonitor;

namespace VBUC.Telemetry
{
	/// <summary>
	/// The kernel's telemetry client: every event it reports is tracked by a Telemetry Monitor
	/// TelemetryClient (in-memory queue, HTTP uploader) and posted to the telemetry endpoint.
	/// </summary>
	public class VBUCTelemetryClass
	{
		/// <summary>
		/// The endpoint is taken from the app setting "VBUC.TelemetryApiUrl", else from the
		/// environment variable VBUC_TELEMETRY_URL; without one there is no client.
		/// </summary>
		public const string TelemetryApiUrlSetting = "VBUC.TelemetryApiUrl";
		public const string TelemetryApiUrlVariable = "VBUC_TELEMETRY_URL";
		const string ProductName = "VBUC";

		static readonly object sync = new object();
		static VBUCTelemetryClass client;

		/// <summary>
		/// Created on first use with a new session; null when no telemetry endpoint is set.
		/// </summary>
		public static VBUCTelemetryClass VBUCTelemetryClient
		{
			get
			{
				lock (sync)
				{
					if (client == null)
					{
						string url = ConfigurationManager.AppSettings[TelemetryApiUrlSetting];
						if (string.IsNullOrEmpty(url))
							url = Environment.GetEnvironmentVariable(TelemetryApiUrlVariable);
						if (!string.IsNullOrEmpty(url))
							client = new VBUCTelemetryClass(url.TrimEnd('/'));
					}
					return client;
				}
			}
		}

		readonly TelemetryClient telemetryClient;

		private VBUCTelemetryClass(string telemetryApiUrl)
		{
			telemetryClient = new TelemetryClient(Guid.NewGuid(), new TelemetryConfiguration(ProductName, string.Empty, telemetryApiUrl));
			// A session still open when the process ends is closed then, so its queued events are still sent.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => TelemetriaCloseSession();
		}

		public void ReportEvent(string eventName, Dictionary<string, string> attributes)
		{
			telemetryClient.TrackEvent(eventName, attributes ?? new Dictionary<string, string>());
		}

		/// <summary>
		/// Closes the session: "Session Finished" is tracked, the queue flushed and the flushing thread
		/// stopped (off the caller's thread, which may be the UI's). A later event starts a new session.
		/// </summary>
		public void TelemetriaCloseSession()
		{
			lock (sync)
			{
				if (client == this)
					client = null;
			}
			Task.Run(async () => await telemetryClient.DisposeAsync()).Wait();
		}
	}
}

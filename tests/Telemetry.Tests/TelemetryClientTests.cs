using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using VBUC.Telemetry;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using Xunit;

namespace Telemetry.Tests
{
    public class TelemetryClientTests
    {
        [Fact]
        public void KernelEventsReachTheEndpointAndWaitInTheQueueWhileItIsDown()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-telemetry-" + Guid.NewGuid().ToString("N"));
            // The profile folders point into this test's own folder, so nothing stored under them
            // is shared with the user running the tests.
            Environment.SetEnvironmentVariable("ALLUSERSPROFILE", Path.Combine(dir, "all"));
            Environment.SetEnvironmentVariable("APPDATA", Path.Combine(dir, "user"));
            // Port 0 lets the system pick a free port. The probe is stopped again so that
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable(VBUCTelemetryClass.TelemetryApiUrlVariable, "http://127.0.0.1:" + port + "/");

            // The endpoint answers its first request "503 Service Unavailable", then accepts.
            var received = new List<string>();
            var firstRefused = new ManualResetEventSlim();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task serving = Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                            received.Add(context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                        // Only the first request is refused with 503; all later ones get 200.
                        context.Response.StatusCode = received.Count == 1 ? 503 : 200;
                        context.Response.Close();
                        if (received.Count == 1) firstRefused.Set();
                    }
                }
                catch (Exception) { }
            });

            // Switched off in the user settings: nothing is sent.
            UserSettings.Instance.TelemetriaActive = "false";
            // The private constructor is called through Activator each time, so every proxy is a
            // new instance that reads the current TelemetriaActive value.
            var proxy = (TelemetriaProxy)Activator.CreateInstance(typeof(TelemetriaProxy), true);
            proxy.ReportEvent("Solution Open", null);
            proxy.TelemetriaCloseSession();

            UserSettings.Instance.TelemetriaActive = "true";
            proxy = (TelemetriaProxy)Activator.CreateInstance(typeof(TelemetriaProxy), true);
            proxy.ReportEvent("Migration Started", new Dictionary<string, string> { { "Projects", "2" } });
            proxy.ReportEvent("Migration Exception", new Dictionary<string, string> { { "Message", "Parsing errors found in the original software system." } });
            Assert.True(firstRefused.Wait(10000));
            Thread.Sleep(300);
            // Closing the session must send everything still queued, including the refused events,
            // in its last request.
            proxy.TelemetriaCloseSession();
            listener.Close();
            serving.Wait(2000);

            // Everything refused or queued meanwhile goes out in the closing flush, to /Events.
            Assert.True(received.Count >= 2);
            Assert.All(received, r => Assert.StartsWith("/Events {", r));
            // All four event names, session start and finish included, must be in that single last
            // request.
            foreach (string name in new[] { "Session Started", "Migration Started", "Migration Exception", "Session Finished" })
                Assert.Contains("\"Name\":\"" + name + "\"", received.Last());
            Assert.Contains("Parsing errors found in the original software system.", received.Last());
            Assert.DoesNotContain(received, r => r.Contains("Solution Open"));
        }

        [Fact]
        public void AProcessReportingAnEventExitsAfterItsWorkAndTheEventIsSent()
        {
            // A program that reports one event through the kernel, as vbucCmd's upgrade does, and returns.
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-telemetry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = Path.GetDirectoryName(typeof(TelemetriaProxy).Assembly.Location);
            // A separate executable is compiled because the behaviour checked is that the whole
            // process exits once its one event is reported.
            var options = new CompilerParameters(new[] { typeof(TelemetriaProxy).Assembly.Location }, Path.Combine(dir, "Report.exe")) { GenerateExecutable = true };
            CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options,
                "class Report { static void Main() { Zenletia.VBUMKernel.SolutionManagement.TelemetriaProxy.Instance.ReportEvent(\"Migration Started\", null); } }");
            Assert.Empty(compiled.Errors);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            var received = new List<string>();
            Task serving = Task.Run(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = http.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                            lock (received) received.Add(reader.ReadToEnd());
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            });

            var info = new ProcessStartInfo("mono", "\"" + options.OutputAssembly + "\"") { UseShellExecute = false };
            // MONO_PATH points at the folder of the telemetry assembly so the compiled program can
            // load its reference.
            info.EnvironmentVariables["MONO_PATH"] = bin;
            info.EnvironmentVariables["ALLUSERSPROFILE"] = Path.Combine(dir, "all");
            info.EnvironmentVariables["APPDATA"] = Path.Combine(dir, "user");
            info.EnvironmentVariables[VBUCTelemetryClass.TelemetryApiUrlVariable] = "http://127.0.0.1:" + port + "/";
            using (var process = Process.Start(info))
            {
                // A process that does not exit within 30 seconds is killed. exited is asserted
                // only after the listener is shut down, so a hang still cleans up.
                bool exited = process.WaitForExit(30000);
                if (!exited) process.Kill();
                // The listener is closed only after the process ends, so the event has to have
                // been sent before the exit.
                http.Close();
                serving.Wait(2000);
                Assert.True(exited);
                Assert.Equal(0, process.ExitCode);
            }
            lock (received) Assert.Contains(received, r => r.Contains("\"Name\":\"Migration Started\""));
        }
    }
}

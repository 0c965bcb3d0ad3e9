using System.Diagnostics;
using System.Text;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUC.View.Logic
{
    /// <summary>
    /// Sends the WPF data-binding errors (PresentationTraceSources.DataBindingSource) to the product log,
    /// one log entry per traced message.
    /// </summary>
    public class BindingErrorTraceListener : TraceListener
    {
        /// <summary>
        /// Buffers Write fragments until WriteLine, so each log entry holds one whole message.
        /// </summary>
        private static BindingErrorTraceListener _listener;
        private readonly StringBuilder _message = new StringBuilder();

        /// <summary>
        /// Private, so SetTrace is the only way in and at most one listener gets added.
        /// </summary>
        private BindingErrorTraceListener()
        {
        }

        /// <summary>
        /// Starts listening (errors only). Called again, it keeps the one listener already added.
        /// </summary>
        public static void SetTrace()
        {
            SetTrace(SourceLevels.Error, TraceOptions.None);
        }

        public static void SetTrace(SourceLevels level, TraceOptions options)
        {
            if (_listener == null)
            {
                _listener = new BindingErrorTraceListener();
                PresentationTraceSources.DataBindingSource.Listeners.Add(_listener);
            }
            _listener.TraceOutputOptions = options;
            // The level is set on the shared source switch, so it applies to every listener on
            // DataBindingSource.
            PresentationTraceSources.DataBindingSource.Switch.Level = level;
        }

        public static void CloseTrace()
        {
            if (_listener == null)
                return;
            _listener.Flush();
            _listener.Close();
            PresentationTraceSources.DataBindingSource.Listeners.Remove(_listener);
            // Clearing the field lets a later SetTrace add a new listener.
            _listener = null;
        }

        public override void Write(string message)
        {
            _message.Append(message);
        }

        public override void WriteLine(string message)
        {
            _message.Append(message);
            string entry = _message.ToString();
            // Reset after reading, so the next message starts empty.
            _message.Length = 0;
            Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Binding error: {0}", entry);
        }
    }
}

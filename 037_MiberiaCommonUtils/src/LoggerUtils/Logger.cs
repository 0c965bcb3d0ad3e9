/*
 * Writes formatted entries to a log file and can echo them to the console at or above one level.
 * It raises LogEventOcurred at or above a second level. Every write, echo and event runs under one
 * lock, so CopyLogFile can close, copy and reopen the file without interleaving with entries. Both
 * Log overloads build their text through CreateEntry. Exception entries use the overridable
 * CreateExceptionMessage in the file but only the exception message on the console.
 */
using System;
using System.IO;
using System.Text;

namespace Miberia.Common.Utils.LoggerUtils
{
    public class Logger : ILogger, IDisposable
    {
        /// <summary>
        /// Guards the writer, including its replacement in CopyLogFile. Event handlers run on the
        /// logging thread while this lock is held.
        /// </summary>
        private readonly object lockObj;
        private readonly bool requiresTimestamp;
        private readonly bool useConsole;
        private readonly LogLevel minimumConsoleLevel;
        private readonly LogLevel minimumEventRaisingLevel;
        /// <summary>
        /// Not readonly because CopyLogFile swaps in a new writer.
        /// </summary>
        private StreamWriter writer;

        public event LogEventOcurredHandler LogEventOcurred;

        /// <summary>
        /// File-only mode; minimumConsoleLevel keeps its default and is never read because
        /// useConsole is false.
        /// </summary>
        public Logger(string logFilePath, bool autoFlush, LogLevel minimumEventRaisingLevel, bool requiresTimestamp = true) : this(logFilePath, autoFlush, requiresTimestamp)
        {
            this.useConsole = false;
            this.minimumEventRaisingLevel = minimumEventRaisingLevel;
        }

        public Logger(string logFilePath, bool autoFlush, LogLevel minimumEventRaisingLevel, LogLevel minimumConsoleLevel, bool requiresTimestamp = true) : this(logFilePath, autoFlush, requiresTimestamp)
        {
            this.useConsole = true;
            this.minimumConsoleLevel = minimumConsoleLevel;
            this.minimumEventRaisingLevel = minimumEventRaisingLevel;
        }

        private Logger(string logFilePath, bool autoFlush, bool requiresTimestamp = true)
        {
            this.lockObj = new object();
            // StreamWriter(path) creates the file or truncates an existing one at construction.
            this.writer = new StreamWriter(logFilePath) { AutoFlush = autoFlush };
            this.LogFilePath = logFilePath;
            this.requiresTimestamp = requiresTimestamp;
        }

        public string LogFilePath { get; }

        public void LogDebug(string message, string details = null)
        {
            this.Log(message, LogLevel.Debug, details);
        }

        public void LogDebug(Exception exception, string details = null)
        {
            this.Log(exception, LogLevel.Debug, details);
        }

        public void LogInfo(string message, string details = null)
        {
            this.Log(message, LogLevel.Info, details);
        }

        public void LogInfo(Exception exception, string details = null)
        {
            this.Log(exception, LogLevel.Info, details);
        }

        public void LogWarning(string message, string details = null)
        {
            this.Log(message, LogLevel.Warning, details);
        }

        public void LogWarning(Exception exception, string details = null)
        {
            this.Log(exception, LogLevel.Warning, details);
        }

        public void LogError(string message, string details = null)
        {
            this.Log(message, LogLevel.Error, details);
        }

        public void LogError(Exception exception, string details = null)
        {
            this.Log(exception, LogLevel.Error, details);
        }

        public void LogCritical(string message, string details = null)
        {
            this.Log(message, LogLevel.Critical, details);
        }

        public void LogCritical(Exception exception, string details = null)
        {
            this.Log(exception, LogLevel.Critical, details);
        }

        public void CopyLogFile(string path)
        {
            lock (this.lockObj)
            {
                // The flag is saved so the reopened writer flushes the same way.
                bool autoFlush = this.writer.AutoFlush;
                // Disposing flushes buffered entries and releases the file, so File.Copy sees the
                // full contents.
                this.writer.Dispose();
                try
                {
                    string fileName = Path.GetFileName(this.LogFilePath);
                    // File.Copy without overwrite throws when the target exists. The finally block
                    // still reopens the log, and the exception propagates.
                    File.Copy(this.LogFilePath, Path.Combine(path, fileName));
                }
                finally
                {
                    // Opens in append mode so earlier entries survive the reopen.
                    this.writer = new StreamWriter(this.LogFilePath, true) { AutoFlush = autoFlush };
                }
            }
        }

        /// <summary>
        /// After this, Log calls fail because the writer is disposed.
        /// </summary>
        public void Dispose() => this.writer.Dispose();

        protected virtual string CreateExceptionMessage(Exception exception)
        {
            return exception.ToString();
        }

        private void Log(string message, LogLevel logLevel, string details = null)
        {
            lock (this.lockObj)
            {
                string entry = this.CreateEntry(logLevel, message, details);
                this.writer.WriteLine(entry);

                // Levels are compared by their enum values.
                if (this.useConsole && logLevel >= this.minimumConsoleLevel)
                {
                    this.WriteToConsole(logLevel, message, details);
                }

                if (logLevel >= this.minimumEventRaisingLevel)
                {
                    // Subscribers get the raw message and details, not the formatted entry.
                    this.LogEventOcurred?.Invoke(this, new LogEventOcurredEventArgs(message, details));
                }
            }
        }

        private void Log(Exception exception, LogLevel logLevel, string details = null)
        {
            lock (this.lockObj)
            {
                string exceptionMessage = this.CreateExceptionMessage(exception);
                string entry = this.CreateEntry(logLevel, exceptionMessage, details);
                this.writer.WriteLine(entry);

                if (this.useConsole && logLevel >= this.minimumConsoleLevel)
                {
                    // The console shows only exception.Message; the file gets the full text from
                    // CreateExceptionMessage.
                    this.WriteToConsole(logLevel, $"Exception ocurred: {exception.Message}", details);
                }

                if (logLevel >= this.minimumEventRaisingLevel)
                {
                    this.LogEventOcurred?.Invoke(this, new LogEventOcurredEventArgs(exception, details));
                }
            }
        }

        private void WriteToConsole(LogLevel logLevel, string message, string details = null)
        {
            // The color is restored afterward. Debug and Info keep whatever color was current.
            ConsoleColor initialColor = Console.ForegroundColor;

            if (logLevel == LogLevel.Critical || logLevel == LogLevel.Error)
            {
                Console.ForegroundColor = ConsoleColor.Red;
            }
            else if (logLevel == LogLevel.Warning)
            {
                Console.ForegroundColor = ConsoleColor.Yellow;
            }

            Console.WriteLine(this.CreateEntry(logLevel, message, details));
            Console.ForegroundColor = initialColor;
        }

        private string CreateEntry(LogLevel logLevel, string message, string details = null)
        {
            var builder = new StringBuilder();

            if (this.requiresTimestamp)
            {
                builder.Append("[");
                // DateTime.Now is local time, formatted with the current culture.
                builder.Append(DateTime.Now);
                builder.Append("] ");
            }

            builder.Append(logLevel.ToString());
            builder.Append(": ");
            builder.Append(message);

            if (details != null)
            {
                // Details go on a following line, for example "Info: started" then "Details: x".
                builder.AppendLine();
                builder.Append("Details: ");
                builder.Append(details);
            }

            return builder.ToString();
        }
    }
}

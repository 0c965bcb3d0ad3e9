namespace Miberia.Common.Utils.LoggerUtils
{
    /// <summary>
    /// Logging contract with five severity levels and an event raised for each entry.
    /// </summary>
    public interface ILogger : IDisposable
    {
        /// <summary>
        /// Gets the file path of the last log file.
        /// </summary>
        string LogFilePath { get; }

        /// <summary>
        /// Occurs when a log event is generated and ready to register.
        /// </summary>
        event LogEventOcurredHandler? LogEventOcurred;

        /// <summary>
        /// Logs a debug message, which is more detailed than <see cref="LogInfo(string, string?)"/>.
        /// </summary>
        void LogDebug(string message, string? details = null);

        /// <summary>
        /// Logs a debug exception message.
        /// </summary>
        void LogDebug(Exception exception, string? details = null);

        /// <summary>
        /// Logs a general info message.
        /// </summary>
        void LogInfo(string message, string? details = null);

        /// <summary>
        /// Logs a general info exception message.
        /// </summary>
        void LogInfo(Exception exception, string? details = null);

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        void LogWarning(string message, string? details = null);

        /// <summary>
        /// Logs a warning exception message.
        /// </summary>
        void LogWarning(Exception exception, string? details = null);

        /// <summary>
        /// Logs an error message, which is more critical than a <see cref="LogWarning(string, string?)"/>.
        /// Indicates that a serious error occurred but the program can still recover and execution can continue.
        /// </summary>
        void LogError(string message, string? details = null);

        /// <summary>
        /// Logs an error exception message, which is a serious error but not a catastrofic one.
        /// The program can continue execution.
        /// </summary>
        void LogError(Exception exception, string? details = null);

        /// <summary>
        /// Logs a critical message, which is the most severe error that can occur in a program.
        /// Instead of compromising the data, the application should <see cref="Environment.Exit(int)"/>
        /// </summary>
        void LogCritical(string message, string? details = null);

        /// <summary>
        /// Logs a critical exception message, which is the most severe error that could occur in a program.
        /// Instead of compromising the data, the application should <see cref="Environment.Exit(int)"/>
        /// </summary>
        void LogCritical(Exception exception, string? details = null);

        /// <summary>
        /// Copies the log file to the specified path.
        /// </summary>
        void CopyLogFile(string path);
    }

    /// <summary>
    /// Describes severity of the logged event.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Detailed cerbosity message to allow debugging.
        /// </summary>
        Debug = 1,

        /// <summary>
        /// Information messages to get a better picture of program flow.
        /// </summary>
        Info,

        /// <summary>
        /// Indicates that something unexpected happened but the program can continue execution.
        /// </summary>
        Warning,

        /// <summary>
        /// Indicates a serious but not catastrofic error has happened.
        /// The application can continue execution.
        /// </summary>
        Error,

        /// <summary>
        /// Indicates a critical error has happened. The application <see cref="Environment.Exit(int)"/>.
        /// </summary>
        Critical
    }

    /// <summary>
    /// Handler for LogEventOcurred, which carries the entry's details in the event args.
    /// </summary>
    public delegate void LogEventOcurredHandler(object sender, LogEventOcurredEventArgs args);
}

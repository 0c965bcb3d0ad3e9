/*
 * Defines logging levels numbered 1000 to 1008, plus many alternate names that reuse four of those
 * values, so differently spelled level text parses to one of four numbers.
 */
namespace Zenletia.VBUMKernel.SolutionManagement
{
    public enum VBUCLoggingLevel
    {
        /// <summary>
        /// UNKNOWN, at 1000, and the four GUI_ levels have no alternate names.
        /// </summary>
        UNKNOWN = 1000,
        ERROR = 1001,
        WARNING = 1002,
        INFO = 1003,
        DEBUG = 1004,
        GUI_ERROR = 1005,
        GUI_WARNING = 1006,
        GUI_INFO = 1007,
        GUI_DEBUG = 1008,
        // Names the shell and the command line use; each stands for the level of the same value.
        [System.Xml.Serialization.XmlIgnore] Error = ERROR,
        [System.Xml.Serialization.XmlIgnore] Errors = ERROR,
        [System.Xml.Serialization.XmlIgnore] EXCEPTION = ERROR,
        [System.Xml.Serialization.XmlIgnore] Exception = ERROR,
        [System.Xml.Serialization.XmlIgnore] CRITICAL = ERROR,
        [System.Xml.Serialization.XmlIgnore] VBUC_ERROR = ERROR,
        [System.Xml.Serialization.XmlIgnore] LOGGINGLEVEL_ERROR = ERROR,
        [System.Xml.Serialization.XmlIgnore] TRACEERROR = ERROR,
        [System.Xml.Serialization.XmlIgnore] Raw = ERROR,
        /// <summary>
        /// Alert and the other names in this group reuse 1002, so Enum.Parse of "Alert" gives
        /// WARNING.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] Warning = WARNING,
        [System.Xml.Serialization.XmlIgnore] VBUC_WARNING = WARNING,
        [System.Xml.Serialization.XmlIgnore] LOGGINGLEVEL_WARNING = WARNING,
        [System.Xml.Serialization.XmlIgnore] TRACEWARNING = WARNING,
        [System.Xml.Serialization.XmlIgnore] Alert = WARNING,
        /// <summary>
        /// Names that differ only in case, such as Info and INFO, are distinct members but hold the
        /// same value. A case-insensitive Enum.Parse therefore gets 1003 whichever one it matches.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] Info = INFO,
        [System.Xml.Serialization.XmlIgnore] Information = INFO,
        [System.Xml.Serialization.XmlIgnore] INFORMATION = INFO,
        [System.Xml.Serialization.XmlIgnore] INFORMATIVE = INFO,
        [System.Xml.Serialization.XmlIgnore] TRACEINFORMATION = INFO,
        [System.Xml.Serialization.XmlIgnore] Message = INFO,
        [System.Xml.Serialization.XmlIgnore] Success = INFO,
        [System.Xml.Serialization.XmlIgnore] Changed = INFO,
        [System.Xml.Serialization.XmlIgnore] Cli = INFO,
        [System.Xml.Serialization.XmlIgnore] VBUMLIFECYCLEMESSAGES = INFO,
        [System.Xml.Serialization.XmlIgnore] PROGRESS = INFO,
        [System.Xml.Serialization.XmlIgnore] Runnning = INFO,
        /// <summary>
        /// Seven names map to DEBUG, so Enum.Parse of "Verbose" returns 1004.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] Debug = DEBUG,
        [System.Xml.Serialization.XmlIgnore] VERBOSE = DEBUG,
        [System.Xml.Serialization.XmlIgnore] Verbose = DEBUG,
        [System.Xml.Serialization.XmlIgnore] VerboseDebug = DEBUG,
        [System.Xml.Serialization.XmlIgnore] VBUC_VERBOSE = DEBUG,
        [System.Xml.Serialization.XmlIgnore] LOGGINGLEVEL_TRACE = DEBUG,
        [System.Xml.Serialization.XmlIgnore] Detailed = DEBUG,
    }
}

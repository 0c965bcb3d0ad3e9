namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Values start at 1000; each GUI_ member sits exactly four above its plain counterpart.
    /// </summary>
    public enum VBUCLoggingLevel
    {
        UNKNOWN = 1000,
        ERROR = 1001,
        WARNING = 1002,
        INFO = 1003,
        DEBUG = 1004,
        GUI_ERROR = 1005,
        GUI_WARNING = 1006,
        GUI_INFO = 1007,
        GUI_DEBUG = 1008,
    }
}

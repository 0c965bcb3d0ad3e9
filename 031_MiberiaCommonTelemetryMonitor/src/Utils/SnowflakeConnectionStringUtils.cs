using System.Text.RegularExpressions;

namespace Miberia.Common.TelemetryMonitor.Utils;

/// <summary>
/// Helpers for building Snowflake connection strings acceptable to the native driver.
/// </summary>
internal static class SnowflakeConnectionStringUtils
{
    // Matches a "database=" key only when it is the connection string's first key or follows a ';',
    // allowing whitespace before the key and before the '='.
    static readonly Regex DatabaseKeyPattern = new Regex(@"(?<=^|;)\s*database\s*=", RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// Rewrites <c>database=</c> connection properties to the <c>db=</c> key used by the native driver.
    /// </summary>
    internal static string NormalizeForNativeDriver(string connectionString)
    {
        // Only the key is replaced, e.g. "user=a; Database = X" becomes "user=a;db= X"; leading
        // whitespace before the key is consumed.
        return DatabaseKeyPattern.Replace(connectionString, "db=");
    }
}

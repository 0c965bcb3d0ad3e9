namespace com.pridalin.freedom.util
{
    /// <summary> Regular Expression Utilities</summary>
    public class REUtils
    {
        /// <summary>
        /// Scape specific Perl Regular Expression characters. Need for
        /// functions that make dinamic RE and need to take strings as arguments.
        /// Initially, it only Scape the dot.
        /// </summary>
        /// <param name="regexp">Original Perl Regular Expression</param>
        /// <returns>Perl Regular Expression with scaped chars.</returns>
        public static string scapeRegExpString(string regexp)
        {
            // Only "." is escaped: "a.b" becomes "a\.b". Other regex characters pass through
            // unchanged.
            return Utils.replaceString(regexp, ".", "\\.");
        }
    }
}

namespace Miberia.Mapping {
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Common Library
    /// </summary>
    internal class Common {
        /// <summary>
        /// Read all the Lines of a file (enumerator)
        /// </summary>
        /// <param name="path">Path for the file</param>
        /// <returns>String enumerator</returns>
        public static IEnumerable<string> ReadLines(string path) {
            // The lines are read lazily, so the file stays open until enumeration ends;
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing.
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 0x1000, FileOptions.SequentialScan)) {
                using (var temp = new StreamReader(file, Encoding.UTF8)) {
                    string line;
                    while ((line = temp.ReadLine()) != null) {
                        yield return line;
                    }
                }
            }
        }
    }
}

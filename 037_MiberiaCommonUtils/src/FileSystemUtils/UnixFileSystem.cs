/*
 * Unix file-system checks. Write access is probed by briefly creating a randomly named file in an
 * existing directory, or a directory under the nearest existing ancestor. Read access is probed by
 * listing entries. Path length is measured in encoded bytes, syntax is checked by regex, and paths
 * compare case-sensitively. Each instance owns one Random used to name probe files.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Miberia.Common.Utils.FileSystemUtils
{
    [ExcludeFromCodeCoverage]
    public class UnixFileSystem : FileSystem
    {
        /// <summary>
        /// Compared against byte counts from PathExceedsMaxLength, not character counts.
        /// </summary>
        private static readonly int MaxPathLengthInBytes = 4096;
        private const int MaxRandomDummyNumber = 1000000;
        private readonly Random randomNumberGenerator;
        /// <summary>
        /// Matches "/" alone, or a path starting with "/", "." or "..", then non-empty segments
        /// free of "/" and NUL, with an optional trailing slash. Example: "./a/b/" matches; "a/b"
        /// and "/a//b" do not.
        /// </summary>
        private readonly Regex validPathPattern = new Regex(@"^\/$|(^(?=\/)|^\.|^\.\.)(\/(?=[^/\0])[^/\0]+)*\/?$");

        public UnixFileSystem()
        {
            this.randomNumberGenerator = new Random();
        }

        public override bool CanWriteToPath(string path)
        {
            // An existing directory gets a file probe; anything else gets a directory probe.
            return this.DirectoryExists(path) ? this.TryCreateAndDeleteFileInDirectory(path) : this.TryCreateAndDeleteDirectory(path);
        }

        private bool TryCreateAndDeleteFileInDirectory(string directoryPath)
        {
            try
            {
                // Generate path to file that SHOULD NOT exist
                string dummyFilePath = GenerateRandomDummyFilePath(directoryPath);
                int countTries = 0;
                int maxNumberOfTries = 10;

                // A name is redrawn up to ten times. If every draw collides, the method returns
                // true without creating a file.
                while (File.Exists(dummyFilePath))
                {
                    dummyFilePath = GenerateRandomDummyFilePath(directoryPath);
                    countTries++;

                    if (countTries >= maxNumberOfTries)
                    {
                        return true;
                    }
                }

                File.Create(dummyFilePath);
                File.Delete(dummyFilePath);

                return true;
            }
            catch
            {
                return false;
            }
        }

        private string GenerateRandomDummyFilePath(string directoryPath)
        {
            // Next gives 0 through 999999, producing names such as "dummy42.dummy".
            int randomNumber = this.randomNumberGenerator.Next(MaxRandomDummyNumber);
            string fileName = $"dummy{randomNumber}.dummy";
            return Path.Combine(directoryPath, fileName);
        }

        private bool TryCreateAndDeleteDirectory(string directoryPath)
        {
            // The method climbs upward until it finds a parent that exists. Example: with only
            // "/srv" present, "/srv/new/a" recurses to "/srv/new", which is then created and
            // deleted.
            string parentDirectory = Directory.GetParent(directoryPath).FullName;

            if (!this.DirectoryExists(parentDirectory))
            {
                return this.TryCreateAndDeleteDirectory(parentDirectory);
            }

            try
            {
                Directory.CreateDirectory(directoryPath);
                Directory.Delete(directoryPath);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public override bool CanReadPath(string path)
        {
            // A path that is not an existing directory falls back to the write check.
            return this.DirectoryExists(path) ? this.TryReadDirectoryContent(path) : this.CanWriteToPath(path);
        }

        private bool TryReadDirectoryContent(string directoryPath)
        {
            try
            {
                // Any forces real enumeration so permission errors surface; the result itself is
                // discarded.
                Directory.EnumerateFileSystemEntries(directoryPath).Any();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override bool PathExceedsMaxLength(string path)
        {
            // Any character above 255 switches to UTF-16 at two bytes per char; otherwise ASCII
            // counts one byte per char. Example: a 2100-char path with one CJK character counts
            // 4200 bytes, which exceeds 4096.
            return PathHasUnicodeChars(path) ?
                Encoding.Unicode.GetByteCount(path) > MaxPathLengthInBytes : 
                Encoding.ASCII.GetByteCount(path) > MaxPathLengthInBytes;
        }

        public override bool PathHasCorrectSyntax(string path)
        {
            return this.validPathPattern.IsMatch(path);
        }

        public override bool ArePathsEqual(string pathA, string pathB)
        {
            // Ordinal comparison keeps "/A" and "/a" distinct. Unlike the base, no exception is
            // caught here.
            return string.Equals(Path.GetFullPath(pathA), Path.GetFullPath(pathB), StringComparison.Ordinal);
        }

        private static bool PathHasUnicodeChars(string path)
        {
            return path.ToCharArray().Any(ch => ch > byte.MaxValue);
        }
    }
}

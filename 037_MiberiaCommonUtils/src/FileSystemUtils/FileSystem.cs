/*
 * Abstract IFileSystem base that wraps System.IO calls and leaves syntax, length, read and write
 * checks to platform subclasses. CreateInstance picks the subclass from the running OS.
 * IsValidPath chains the character, length and syntax checks. The private recursive
 * EnumerateAllFiles feeds the public EnumerateFiles overloads and FolderContainsExtension. It
 * reports unreadable directories through an optional callback and goes on with the rest of the
 * walk. The class holds no instance state.
 */
using Miberia.Common.Utils.FileSystemUtils.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Miberia.Common.Utils.FileSystemUtils
{
    public abstract class FileSystem : IFileSystem
    {
        public const string AnyExtension = ".*";

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public void DeleteDirectory(string path, bool recursive = false)
        {
            // With recursive false, Directory.Delete throws when the directory is not empty.
            Directory.Delete(path, recursive);
        }

        public bool FileExists(string file)
        {
            return File.Exists(file);
        }

        public static FileSystem CreateInstance()
        {
            // macOS and Linux get UnixFileSystem; any other platform gets WindowsFileSystem.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ||
                RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                return new UnixFileSystem();
            }
            else
            {
                return new WindowsFileSystem();
            }
        }

        public virtual bool IsNetworkPath(string path)
        {
            try
            {
                // Uri throws on relative paths and the catch turns that into false. IsUnc is true
                // for forms such as "\\server\share".
                var uri = new Uri(path);
                return uri.IsUnc;
            }
            catch
            {
                return false;
            }
        }

        public virtual bool IsValidPath(string path)
        {
            // Short-circuit order: a path with invalid characters or excess length never reaches
            // the subclass syntax regex.
            return !this.PathHasInvalidChars(path) && !this.PathExceedsMaxLength(path) && this.PathHasCorrectSyntax(path);
        }

        public virtual bool ArePathsEqual(string pathA, string pathB)
        {
            try
            {
                // GetFullPath resolves ".." and relative parts against the current directory, so
                // "C:\a\..\b" equals "c:\B" here. Null input raises ArgumentNullException, which
                // the catch below also takes, so the result is false.
                return string.Equals(Path.GetFullPath(pathA), Path.GetFullPath(pathB), StringComparison.OrdinalIgnoreCase);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public string GetExtension(string filePath)
        {
            string extension = Path.GetExtension(filePath);
            // Example: "dir/x.txt" gives "txt". No extension gives an empty string, and null comes
            // back only for null input.
            return extension?.TrimStart('.');
        }

        public string ReadAllText(string file)
        {
            return File.ReadAllText(file);
        }

        public bool DirectoryExists(string directory)
        {
            return Directory.Exists(directory);
        }

        public bool PathIsFolder(string path)
        {
            try
            {
                // GetAttributes throws for a missing path, so a path that does not exist reports
                // false.
                FileAttributes attr = File.GetAttributes(path);
                return attr.HasFlag(FileAttributes.Directory);
            }
            catch
            {
                return false;
            }
        }

        public abstract bool PathHasCorrectSyntax(string path);

        public abstract bool PathExceedsMaxLength(string path);

        public abstract bool CanReadPath(string path);

        public abstract bool CanWriteToPath(string path);

        public virtual bool IsDirectoryEmpty(string path)
        {
            // A directory that does not exist counts as empty.
            return !Directory.Exists(path) || !Directory.EnumerateFileSystemEntries(path).Any();
        }

        public bool FileHasExtension(string path, IEnumerable<string> extensions)
        {
            return this.FileHasExtension(new FileInfo(path), extensions);
        }

        public bool FileHasExtension(FileInfo fileInfo, IEnumerable<string> extensions)
        {
            try
            {
                // FileInfo.Extension keeps its dot, so entries must look like ".txt". The match
                // ignores case. This differs from EnumerateFiles(path, extension), which wants
                // "txt" without the dot.
                return extensions.Contains(fileInfo.Extension, StringComparer.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual bool PathHasInvalidChars(string path)
        {
            // Null or empty paths are not flagged here; the length and syntax checks decide for
            // them.
            return !string.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidPathChars()) >= 0;
        }

        public bool FolderContainsExtension(string path, IEnumerable<string> extensions)
        {
            // SelectMany defers descending into subdirectories, so Any can stop at the first match
            // before deeper folders are listed.
            return this.EnumerateAllFiles(path).Any(file => this.FileHasExtension(file, extensions));
        }

        public IEnumerable<string> EnumerateFiles(string path, Action<string, Exception> errorHandler = null)
        {
            return this.EnumerateAllFiles(path, errorHandler);
        }

        public IEnumerable<string> EnumerateFiles(string path, string extension, Action<string, Exception> errorHandler = null)
        {
            if (string.IsNullOrEmpty(extension))
            {
                // An empty string also raises ArgumentNullException here.
                throw new ArgumentNullException(string.Empty, "A file extension must be provided");
            }

            // The comparison is exact and case-sensitive on the dotless extension. Example:
            // "a.TXT" yields "TXT", which does not match "txt".
            return this.EnumerateAllFiles(path, errorHandler).Where(filePath => this.GetExtension(filePath) == extension);
        }

        public IEnumerable<string> ReadLines(string file)
        {
            // This is an iterator, so the file opens only when enumeration starts. It closes when
            // enumeration ends or the enumerator is disposed.
            using (StreamReader srFile = new StreamReader(file))
            {
                string line;
                while ((line = srFile.ReadLine()) != null)
                {
                    yield return line;
                }
            }
        }

        public TextWriter CreateText(string filePath)
        {
            // FileMode.Create truncates an existing file, and FileShare.None blocks other opens
            // until the caller disposes the returned writer.
            return new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None));
        }

        private IEnumerable<string> EnumerateAllFiles(string path, Action<string, Exception> errorHandler = null)
        {
            try
            {
                IEnumerable<string> files = Directory.EnumerateFiles(path);
                IEnumerable<string> dirs = Directory.EnumerateDirectories(path);
                // Each subdirectory is walked by its own recursive call with its own try, so one
                // unreadable folder yields nothing without ending the walk of its siblings.
                return files.Concat(dirs.SelectMany(f => this.EnumerateAllFiles(f, errorHandler)));
            }
            catch (Exception exception)
            {
                // With no handler, the failure is dropped silently.
                errorHandler?.Invoke("There is a problem trying to get the files from the following directory: " + path + ".", exception);
                return Enumerable.Empty<string>();
            }
        }

        public bool TryCreateFolder(string path)
        {
            try
            {
                // The folder is created and then removed as a probe. A folder that already existed
                // is deleted if empty; a non-empty one makes Delete throw, so the result is false.
                Directory.CreateDirectory(path);

                bool created = Directory.Exists(path);
                Directory.Delete(path);

                return created;
            }
            catch
            {
                return false;
            }
        }
    }
}

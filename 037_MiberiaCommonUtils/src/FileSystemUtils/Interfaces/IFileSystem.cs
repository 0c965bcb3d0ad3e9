namespace Miberia.Common.Utils.FileSystemUtils.Interfaces;

/// <summary>
/// Abstracts file system access so callers can substitute it.
/// </summary>
public interface IFileSystem
{
    void CreateDirectory(string path);

    void DeleteDirectory(string path, bool recursive = false);

    bool FileExists(string file);

    bool PathHasCorrectSyntax(string path);

    bool IsNetworkPath(string path);

    bool IsValidPath(string path);

    /// <summary>
    /// Indicates if a path exceeds the standard length restrictions for Windows path, which is 256 characters.
    /// </summary>
    /// <param name="path">An absolute UNC path.</param>
    bool PathExceedsMaxLength(string path);

    /// <summary>
    /// Indicates if pathA and pathB point to the same location.
    /// </summary>
    bool ArePathsEqual(string pathA, string pathB);

    string ReadAllText(string file);

    bool DirectoryExists(string directory);

    bool PathIsFolder(string path);

    bool IsDirectoryEmpty(string path);

    bool FileHasExtension(string path, IEnumerable<string> extensions);

    bool FileHasExtension(FileInfo fileInfo, IEnumerable<string> extensions);

    /// <summary>
    /// Indicates whether the specified path string contains invalid characters.
    /// </summary>
    /// <param name="path">A path string.</param>
    bool PathHasInvalidChars(string path);

    bool FolderContainsExtension(string path, IEnumerable<string> extensions);

    string GetExtension(string filePath);

    /// <summary>
    /// The error handler receives the failing path and its exception, so enumeration can go on past
    /// entries it cannot read.
    /// </summary>
    IEnumerable<string> EnumerateFiles(string path, Action<string, Exception>? errorHandler = null);

    IEnumerable<string> EnumerateFiles(string path, string extension, Action<string, Exception>? errorHandler = null);

    IEnumerable<string> ReadLines(string file);

    TextWriter CreateText(string filePath);

    /// <summary>
    /// Determines whether the specified path is readable by the current user.
    /// </summary>
    bool CanReadPath(string path);

    /// <summary>
    /// Determines whether the specified path is writable by the current user.
    /// </summary>
    bool CanWriteToPath(string path);

    /// <summary>
    /// Attempts to create a folder at the specified path.
    /// </summary>
    bool TryCreateFolder(string path);
}

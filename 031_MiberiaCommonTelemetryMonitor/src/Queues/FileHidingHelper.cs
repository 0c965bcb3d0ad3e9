using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Miberia.Common.TelemetryMonitor.Queues;

/// <summary>
/// File-hiding logic for the telemetry queue backing stores.
///
/// * Windows  — <see cref="FileAttributes.Hidden"/> attribute.
/// * Other platforms — leading-dot filename.
/// </summary>
internal static class FileHidingHelper
{
    /// <summary>Returns <paramref name="filePath"/> with a leading dot on the filename.</summary>
    internal static string ToHiddenPath(string filePath)
    {
        // Returns null for a root path and empty for a bare file name; both give just the name.
        string? directoryPath = Path.GetDirectoryName(filePath);
        string fileName = Path.GetFileName(filePath);

        // Already-dotted names are left alone, so applying this twice changes nothing.
        if(!fileName.StartsWith(".", StringComparison.Ordinal))
        {
            fileName = "." + fileName;
        }

        // For example "q/data.db" becomes "q/.data.db", and "data.db" becomes ".data.db".
        return directoryPath is not null && directoryPath.Length > 0
                   ? Path.Combine(directoryPath, fileName)
                   : fileName;
    }

    /// <summary>
    /// Sets the Windows <see cref="FileAttributes.Hidden"/> attribute on an existing file.
    /// No-op on non-Windows platforms and when the file does not exist.
    /// </summary>
    internal static void SetHiddenAttribute(string filePath)
    {
        if(!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            return;
        }

        // A missing file is ignored, so this must be called after the file is created.
        if(!File.Exists(filePath))
        {
            return;
        }

        FileAttributes attributes = File.GetAttributes(filePath);

        // Existing attributes are kept; only Hidden is added.
        if((attributes & FileAttributes.Hidden) == 0)
        {
            File.SetAttributes(filePath, attributes | FileAttributes.Hidden);
        }
    }
}

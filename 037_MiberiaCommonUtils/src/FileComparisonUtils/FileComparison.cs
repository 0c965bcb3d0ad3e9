/*
 * Checks that every non-excluded file in an output directory tree has a file with identical text
 * at the same relative path in an expected tree. CompareDirectories lists both trees and returns
 * false early when the output holds fewer files. It then walks each output file and passes it,
 * together with its counterpart or null, to CompareFiles. That method reads both files whole and
 * compares them case-sensitively. The first mismatch ends the walk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Miberia.Common.Utils.FileComparisonUtils
{
    public static class FileComparison
    {
        public static bool CompareDirectories(string outputFilesDirectory, string expectedFilesDirectory, ISet<string> exclusionsList)
        {
            // The "*.*" pattern with AllDirectories returns the full path of every file at any
            // depth.
            string[] outputFiles = Directory.GetFiles(outputFilesDirectory, "*.*", SearchOption.AllDirectories);
            List<string> expectedFiles = Directory.GetFiles(expectedFilesDirectory, "*.*", SearchOption.AllDirectories).ToList();

            // The counts include excluded files, since exclusions are applied only in the loop
            // below.
            if (outputFiles.Length < expectedFiles.Count)
            {
                return false;
            }

            foreach (var file in outputFiles)
            {
                string fileName = Path.GetFileName(file);

                // Exclusions match by bare file name, so a listed name is skipped at any depth.
                if (!exclusionsList.Contains(fileName))
                {
                    // The expected file at the same path relative to its root is used. No hit
                    // yields null, which counts as a mismatch.
                    string relativePath = file.Substring(outputFilesDirectory.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                    // Example: root "/out" and file "/out/a/b.txt" give "a/b.txt", which matches
                    // "/exp/a/b.txt" under root "/exp". Find is a linear scan, so the total work
                    // grows as output count times expected count.
                    string expectedFile = expectedFiles.Find(x => x.Substring(expectedFilesDirectory.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) == relativePath);

                    if (!CompareFiles(file, expectedFile))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static bool CompareFiles(string outputFile, string expectedFile)
        {
            // A null path on either side gives false instead of an exception.
            if (expectedFile != null && outputFile != null)
            {
                string outputFileContent = File.ReadAllText(outputFile);
                string expectedFileContent = File.ReadAllText(expectedFile);

                // string.Equals is ordinal here, so differences in case or line endings count as a
                // mismatch.
                if (!outputFileContent.Equals(expectedFileContent))
                {
                    return false;
                }

                return true;
            }

            return false;
        }
    }
}

// Stand-in for the coclass VBUpgradeEngineClass of the native upgrade engine VBU.exe (COM type library
// VBUpgradeEngineLib). It is not that engine and translates nothing: it reads the .vbp it is given,
// lists the project's source files, asks the status callback's LicenseAllowToMigrateThisFile for each
// one, reports each file (NotifyFileProgress), the total progress and UpgradeComplete, writes the output
// project file (without sources) when asked to generate a project outside an assessment, and writes its
// log. A project it cannot read fails with the engine's HRESULT, as a COMException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace VBUpgradeEngineLib
{
    public class VBUpgradeEngineClass : IVBUpgradeEngine
    {
        // HRESULTs of the engine (the shell maps them to messages).
        private const int E_VBU_INVALIDPROJECT = unchecked((int)0x8004000B);
        private const int E_VBU_ERROR_READING_FILE = unchecked((int)0x8004000C);
        private const int E_VBU_INVALID_PATH_FILENAME = unchecked((int)0x8004000D);

        // Levels of LogMessage (the kernel's VBUCLoggingLevel values).
        private const int LevelError = 1001;
        private const int LevelInfo = 1003;

        // File status codes of NotifyFileProgress (SourceFileUpgrade.SetStatus).
        private const int Preprocessed = 0;
        private const int PreprocessSkipped = 3;
        private const int UpgradeSkipped = 5;
        private const int ConversionSkip = 8;

        private static readonly string[] SourceKeys = { "Form", "Module", "Class", "UserControl", "Designer", "PropertyPage", "UserDocument" };

        private volatile bool processing;
        private volatile bool cancelled;

        public void UpgradeProject(string vbpProject, string outProject, string outPath, string solutionFile,
            string solutionOutputPath, IVBUpgradePropertyBag options, IVBUpgradeStatus status, string logFile)
        {
            processing = true;
            cancelled = false;
            using (StreamWriter log = OpenLog(logFile))
            {
                try
                {
                    log.WriteLine("{0:s} UpgradeProject {1} -> {2}", DateTime.Now, vbpProject, outPath);
                    bool preprocess = IsTrue(ReadOption(options, "PreProcess"));
                    List<string> files = ReadProject(vbpProject, log);
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (cancelled)
                        {
                            log.WriteLine("Cancelled");
                            status.UpgradeCancelled("Upgrade cancelled");
                            return;
                        }
                        string file = files[i];
                        bool allowed = status.LicenseAllowToMigrateThisFile(file) != 0;
                        string target = Path.Combine(outPath ?? "", Path.GetFileName(file));
                        status.LogMessage((allowed ? "processing " : "not allowed by the licence: ") + file, allowed ? LevelInfo : LevelError);
                        log.WriteLine("{0}\t{1}", allowed ? "read" : "refused", file);
                        int code = preprocess ? (allowed ? Preprocessed : PreprocessSkipped) : (allowed ? ConversionSkip : UpgradeSkipped);
                        status.NotifyFileProgress(file, target, code);
                        status.UpdateTotalProgress(100f * (i + 1) / files.Count);
                    }
                    if (files.Count == 0)
                        status.UpdateTotalProgress(100f);
                    string outName = string.IsNullOrEmpty(outProject) ? Path.GetFileNameWithoutExtension(vbpProject) : outProject;
                    string outProjectFile = Path.Combine(outPath ?? "", outName + (IsTrue(ReadOption(options, "GenerateCS")) ? ".csproj" : ".vbproj"));
                    if (IsTrue(ReadOption(options, "GenerateProject")) && !IsTrue(ReadOption(options, "AssessmentActive")))
                        WriteProjectFile(outProjectFile, outName);
                    log.WriteLine("Done: {0} files", files.Count);
                    status.UpgradeComplete("", outProjectFile);
                }
                catch (COMException e)
                {
                    log.WriteLine("Failed 0x{0:X8}: {1}", e.ErrorCode, e.Message);
                    throw;
                }
                finally
                {
                    processing = false;
                }
            }
        }

        public void Cancel()
        {
            cancelled = true;
        }

        public int IsProcessing()
        {
            return processing ? 1 : 0;
        }

        /// <summary>Source files of a .vbp (Form=, Module=Name; file, ...), as absolute paths.</summary>
        private static List<string> ReadProject(string vbpProject, StreamWriter log)
        {
            if (string.IsNullOrEmpty(vbpProject) || !File.Exists(vbpProject))
                throw new COMException("Project file not found: " + vbpProject, E_VBU_INVALID_PATH_FILENAME);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(vbpProject);
            }
            catch (Exception e)
            {
                throw new COMException("Error reading " + vbpProject + ": " + e.Message, E_VBU_ERROR_READING_FILE);
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(vbpProject));
            bool hasType = false;
            List<string> files = new List<string>();
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                if (key.Equals("Type", StringComparison.OrdinalIgnoreCase))
                    hasType = true;
                else if (Array.IndexOf(SourceKeys, key) >= 0)
                {
                    string[] tokens = value.Split(';');
                    string rel = tokens[tokens.Length - 1].Trim().Replace('\\', Path.DirectorySeparatorChar);
                    string file = Path.GetFullPath(Path.Combine(dir, rel));
                    if (!File.Exists(file))
                    {
                        log.WriteLine("missing\t{0}", file);
                        throw new COMException("Error reading " + file, E_VBU_ERROR_READING_FILE);
                    }
                    files.Add(file);
                }
            }
            if (!hasType)
                throw new COMException("Not a Visual Basic 6 project: " + vbpProject, E_VBU_INVALIDPROJECT);
            return files;
        }

        /// <summary>The output project, with no sources since nothing is translated.</summary>
        private static void WriteProjectFile(string path, string name)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path,
                "<Project ToolsVersion=\"15.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\r\n" +
                "  <PropertyGroup>\r\n    <AssemblyName>" + name + "</AssemblyName>\r\n  </PropertyGroup>\r\n" +
                "</Project>\r\n");
        }

        private static object ReadOption(IVBUpgradePropertyBag options, string name)
        {
            object value = null;
            if (options != null)
                options.Read(name, ref value, null);
            return value;
        }

        private static bool IsTrue(object value)
        {
            return value is string && ((string)value).Equals("TRUE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The log named by the caller, else _vbu&lt;process id&gt;.txt in the temp folder.</summary>
        private static StreamWriter OpenLog(string logFile)
        {
            string path = string.IsNullOrEmpty(logFile)
                ? Path.Combine(Path.GetTempPath(), "_vbu" + System.Diagnostics.Process.GetCurrentProcess().Id + ".txt")
                : logFile;
            // Engines of projects upgraded in parallel share the default log.
            return new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)) { AutoFlush = true };
        }
    }
}

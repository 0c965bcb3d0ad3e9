using System.Collections.Generic;
using System.IO;

namespace Zenletia.VBUpgrade
{
    #region Log file collector
    /// <summary>
    /// Class helps to collect all the logfiles and compress them in a .vbl file.
    /// </summary>
    public class LogFileCollector
    {
        private string errorMsg = string.Empty;
        string tempPath;
        string appPath;
        string solutionPath;
        List<string> _logFilesList;
        List<string> _logFilesFound;

        #region Properties
        /// <summary>
        /// Returns true if there are log files to be searched for.
        /// </summary>
        private bool HasFileToSearchFor
        {
            // Files are removed from the list once found, so this becomes false when all patterns
            // have matches.
            get { return _logFilesList.Count > 0; }
        }

        /// <summary>
        /// Returns true if there is an app path specified.
        /// </summary>
        private bool SearchOnApplicationPath
        {
            get { return !string.IsNullOrEmpty(appPath); }
        }

        /// <summary>
        /// Returns true if there is as solution path specified.
        /// </summary>
        private bool SearchOnSolutionPath
        {
            get { return !string.IsNullOrEmpty(solutionPath); }
        }

        /// <summary>
        /// Returns the last error that occured.
        /// </summary>
        public string LastError
        {
            get { return errorMsg; }
        }
        #endregion

        #region Ctors
        /// <summary>
        /// Initializes a new instance of the LogFileCollector class that collects logfiles for the application, in its temp, application and solution folder.
        /// </summary>
        /// <param name="tmpPath">Temp folder used by Analyzer.</param>
        /// <param name="appPath">Application source folder.</param>
        /// <param name="solutionPath">Solution folder.</param>
        public LogFileCollector(string tmpPath, string appPath, string solutionPath)
        {
            this.tempPath = tmpPath;
            this.appPath = appPath;
            this.solutionPath = solutionPath;
            this._logFilesList = new List<string>();
            this._logFilesFound = new List<string>();
            // Each instance begins with the same fixed set of file patterns.
            this.InitFileList();
        }

        /// <summary>
        /// Initializes a new instance of the LogFileCollector class that collects logfiles for the application, in its temp and solution folder.
        /// </summary>
        /// <param name="tmpPath">Temp folder used by Analyzer.</param>
        /// <param name="solutionPath">Solution folder.</param>
        public LogFileCollector(string tmpPath, string solutionPath)
        {
            this.tempPath = tmpPath;
            this.appPath = string.Empty;
            this.solutionPath = solutionPath;
            this._logFilesList = new List<string>();
            this._logFilesFound = new List<string>();
            this.InitFileList();
        }

        /// <summary>
        /// Initializes a new instance of the LogFileCollector class that collects logfiles for the application, in its temp folder.
        /// </summary>
        /// <param name="tmpPath">Temp folder used by Analyzer.</param>
        public LogFileCollector(string tmpPath)
        {
            this.tempPath = tmpPath;
            this.appPath = string.Empty;
            this.solutionPath = string.Empty;
            this._logFilesList = new List<string>();
            this._logFilesFound = new List<string>();
            this.InitFileList();
        } 
        #endregion
        
        /// <summary>
        /// Search and collect log files previouysly added to this object.
        /// </summary>
        /// <param name="filename">name of the zip file.</param>
        /// <returns>True if everhing went fine.</returns>
        public bool CreateZipFile(string filename)
        {
            // Searching runs on each call; a second call will not find patterns already matched,
            // but files found before stay in the list.
            this.FindLogFiles();
            return Zenletia.VBUpgrade.Utils.CreateZipFile(filename, _logFilesFound, "VBUC-Support-Files", "VBUC LogFileCollector", true);
        }

        #region Search Methods

        /// <summary>
        /// Traverses the directories searching for the log files.
        /// </summary>
        private void FindLogFiles()
        {
            // Order matters: solution, then application, then temp; a pattern found in an earlier
            // folder is not looked for in later ones.
            if (HasFileToSearchFor && SearchOnSolutionPath && Directory.Exists(solutionPath))
                SearchFiles(solutionPath);
            if (HasFileToSearchFor && SearchOnApplicationPath && Directory.Exists(appPath))
                SearchFiles(appPath);
            if (HasFileToSearchFor && Directory.Exists(tempPath))
                SearchFiles(tempPath);
        }

        /// <summary>
        /// Search for files listed in logFilesList done with the path specified and moves it to logFilesFound.
        /// </summary>
        /// <param name="path">path folder to begin search</param>
        private void SearchFiles(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            List<string> foundFiles = new List<string>();

            foreach (string file in _logFilesList)
            {
                try
                {
                    // Searches subfolders too, so one pattern can add many files; errors such as
                    // denied access are ignored for that pattern.
                    FileInfo[] filesFound = di.GetFiles(file, SearchOption.AllDirectories);
                    foreach (FileInfo fi in filesFound)
                    {
                        _logFilesFound.Add(fi.FullName.ToString());
                        foundFiles.Add(file);
                    }
                }
                catch { }
            }

            // Removal happens after the loop because the list is being enumerated above.
            foreach (string file in foundFiles)
                this._logFilesList.Remove(file);
        } 
        #endregion

        #region Init
        /// <summary>
        /// Fills fileList with all the files the logfilecollector will collect-
        /// </summary>
        private void InitFileList()
        {
            _logFilesList.Add("VBUCMiniDump*.info");
            _logFilesList.Add("vbuc_exceptions.log");
            _logFilesList.Add("_vbu*.txt");
            _logFilesList.Add("VBUMLOGFILE*.log");
            _logFilesList.Add("VBUMLOGFILE.loginit");
            _logFilesList.Add("VBUC_LogFile.log");
            _logFilesList.Add("VBUC_ResUtil.log");
        } 
        #endregion

        /// <summary>
        /// Add a file to the zip package.
        /// </summary>
        /// <param name="extraFile">Full path to the file.</param>
        public void AddFile(string extraFile)
        {
            // The path is added as given, with no existence check.
            _logFilesFound.Add(extraFile);
        }
    } 
    #endregion
}

using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Events;
using System.Threading;
using Miberia.VBUC.DLLExtractor;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// This is the Log location on the client development machine
    /// where all logging information for VBU MIgrator gets placed.
    /// </summary>
    public sealed class Logger
    {


        /// <summary>
        /// The singleton is created lazily without a lock; CloseLog sets it back to null, so the
        /// next access builds a new Logger.
        /// </summary>
        static private Logger instance = null;

        /// <summary>
        /// This is the base filename of the log file.
        /// </summary>
        private const string LOGFILENAME = "VBUMLOGFILE";

        /// <summary>
        /// This is the file extension of the log file.
        /// </summary>
        private const string LOGFILENAME_EXT = ".log";

        // StreamWriter for writing to
        private System.IO.StreamWriter theLog = null;

        /// <summary>
        /// Full Path of where the log file is stored.
        /// </summary>
        private String logFullPath = "";

        /// <summary>
        /// This is the currrent logging level.  Any logging call
        /// that is above this level can be ignored and thus
        /// not logged.
        /// </summary>
        private VBUCLoggingLevel currentLevel = VBUCLoggingLevel.DEBUG;
        
        /// <summary>
        /// Names of important VBUC logging levels;
        /// These are used
        /// when converting an VBUCLogging to a user-friendly string name
        /// in the log.
        /// </summary>
        private Dictionary<VBUCLoggingLevel, string> LoggingLevelNames;

        #region Mutex
        /// <summary>
        /// Named system mutex, so separate processes using this logger also take turns writing.
        /// </summary>
        private const string MUTEX_LOGFILE_NAME = "LOGGER_MUTEX_FOR_LOGFILE";
        private static Mutex _mutexLogFile = null;
        private static Mutex MutexLogFile
        {
            get
            {
                if (_mutexLogFile == null)
                {
                    try
                    {
                        // Opens the mutex if another process has already created it; otherwise a
                        // new one is created, not owned, under the same name.
                        _mutexLogFile = Mutex.OpenExisting(MUTEX_LOGFILE_NAME);
                    }
                    catch
                    {
                        _mutexLogFile = new Mutex(false, MUTEX_LOGFILE_NAME);
                    }
                }
                return _mutexLogFile;
            }
        }
        #endregion



        /// <summary>
        /// This private method is used to set up the
        /// Logging Levels and simple names to map
        /// the levels to for printing to the log files.
        /// </summary>
        private Logger()
        {

            LoggingLevelNames = new Dictionary<VBUCLoggingLevel, string>();

            // Four-character tags keep the level column aligned in the log; the GUI tags are six
            // characters.
            LoggingLevelNames.Add(VBUCLoggingLevel.DEBUG, "DBUG");
            LoggingLevelNames.Add(VBUCLoggingLevel.INFO, "INFO");
            LoggingLevelNames.Add(VBUCLoggingLevel.WARNING, "WARN");
            LoggingLevelNames.Add(VBUCLoggingLevel.ERROR, "ERR ");
            LoggingLevelNames.Add(VBUCLoggingLevel.UNKNOWN, "????");

            LoggingLevelNames.Add(VBUCLoggingLevel.GUI_DEBUG, "G-DBUG");
            LoggingLevelNames.Add(VBUCLoggingLevel.GUI_INFO, "G-INFO");
            LoggingLevelNames.Add(VBUCLoggingLevel.GUI_WARNING, "G-WARN");
            LoggingLevelNames.Add(VBUCLoggingLevel.GUI_ERROR, "G-ERR ");

        }//end - Logging constructor


        /// <summary>
        /// This method sets the current logging level
        /// for new log entries.   This can be used
        /// to set the log level to a lower level
        /// to retrieve more log information.
        /// </summary>
        public void SetLoggingLevel(VBUCLoggingLevel level)
        {  
                currentLevel = level;
        }



        /// <summary>
        /// This sets up the log location on the client development PC
        /// for VBUpgrade Migrator to record Log Entries.
        /// </summary>
        public void SetLogLocation(string newPath)
        {


            try
            {

                // Make sure path has ending "/" or "\"
                if (!newPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    newPath = newPath + Path.DirectorySeparatorChar.ToString();

                // Closes any earlier writer first, so switching location never leaves two open
                // writers.
                if (theLog != null)
                    theLog.Close();
                theLog = null;

                logFullPath = GetNewStreamFileName(newPath);
                theLog =
                    new StreamWriter(logFullPath,
                           /* Open for Append */ true, Encoding.Default);


            }
            catch (Exception lex)
            {
                // On failure theLog may stay null; AddEntry will then retry from the temp folder.
                System.Console.WriteLine(lex.Message);
            }
        }


        /// <summary>
        /// This looks for a non-existing file in the specified path.
        /// </summary>
        /// <param name="basePath">The path where to search</param>
        /// <returns>A new valid path file name.</returns>
        private
        static
        string GetNewStreamFileName(string basePath)
        {
            string fullPathName = "";

            if (!string.IsNullOrEmpty(basePath))
            {
                fullPathName = basePath;
            }
            else
            {
                // An empty base path falls back to the executable's folder, but the Equals below
                // is still called on basePath, so a null path throws there.
                fullPathName = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) +
                    Path.DirectorySeparatorChar;
            }

            string extension = LOGFILENAME_EXT;

            // The temp-folder fallback gets the extension ".loginit" so it does not collide with a
            // log the caller chose.
            if (basePath.Equals(Path.GetTempPath(), StringComparison.OrdinalIgnoreCase))
                extension += "init";

            // Example: "C:\logs\" gives "C:\logs\VBUMLOGFILE.log"; later tries give
            // VBUMLOGFILE001.log, VBUMLOGFILE002.log, and so on.
            string fileName = fullPathName + LOGFILENAME + extension;


            bool bComplete = false;
            Int32 logCount = 0;
            // Takes the first name that is either free or writable. An existing writable file is
            // truncated and given a fresh header, so the previous run's log is overwritten.
            do
            {
                if (File.Exists(fileName) == true)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(fileName);

                        if ((fi.Attributes & FileAttributes.ReadOnly)
                            != FileAttributes.ReadOnly)
                        {
                            using (StreamWriter testLogWriter = new StreamWriter(fileName, false, Encoding.Default))
                            {
                                // Write header information to file for this log file.
                                testLogWriter.WriteLine("VBUC FullVersion  : " + Zenletia.VBUpgrade.Utils.GetVersionTag() + "\r\n");

                                // Log a log entry that the worker is starting
                                testLogWriter.WriteLine(DateTime.Now.ToString("[MM/dd/yyyy HH:mm:ss:fff] ") + "New Log Entry\r\n");

                                testLogWriter.Close();
                                bComplete = true;
                            }
                        }
                        else
                        {
                            // A read-only file is skipped in favour of the next numbered name.
                            logCount++;
                            fileName = fullPathName + LOGFILENAME + logCount.ToString("000") + extension;
                        }
                    }
                    catch (Exception)
                    {


                        //It was not possible to create the temp log file.
                        logCount++;
                        fileName = fullPathName + LOGFILENAME + logCount.ToString("000") + extension;

                    }

                }
                else
                    bComplete = true;

            } while (bComplete == false);

            return fileName;
        }//END - GetNewStreamFileName


        /// <summary>
        /// This returns the path location of logging file inside of a application specific folder on the client's PC.
        /// </summary>
        public string GetLogLocation()
        {
            return logFullPath;
        }


        /// <summary>
        /// This returns true if a Log file has been created
        /// on the client development PC for VBUpgrade Migrator
        /// to record Log Entries.  Otherwise, return false.
        /// </summary>
        public bool Initialized
        {
            get
            {
                if(theLog == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }


        /// <summary>
        /// This method uses the reflection to express which is the last method called from where the exception happened until the potential escape point (Try-catch block ) 
        /// </summary>
        /// <param name="ex"></param>
        public void AddEntry(Exception ex)
        {
            // This method's own name, used to drop its frames from the captured stack.
            string currMethod = MethodBase.GetCurrentMethod().Name;
            string strLocalTargetSite = "";
            
            if (ex.TargetSite != null)
            {
                strLocalTargetSite = "\t" + ex.TargetSite.ToString() + "\r\n";
               
            }

            // Captures the stack of the logging call, not the exception's throw path; the throw
            // path still comes from ex.ToString().
            string[] stackTrace = (from st in new StackTrace().GetFrames()
                                  where st.GetMethod().Name != currMethod
                                  select string.Format("\t{0}", st.GetMethod())).ToArray();

            string stackTraceInMessage = strLocalTargetSite + string.Join("\r\n", stackTrace);

            string dataElements = "";
            if(ex.Data != null && ex.Data.Keys.Count > 0)
            {
                // Section rulers come out 99 or 100 characters wide, with the title padded on the
                // left by dashes.
                dataElements = "Data".PadLeft(15, '-').PadRight(99, '-') + "\r\n";
                var dataValues = from dataElementKey in ex.Data.Keys.Cast<object>()
                                let dataElementValue = ex.Data[dataElementKey]
                                select new { type = (dataElementValue ?? new object()).GetType(), key = dataElementKey, value = dataElementValue ?? "null"};

                foreach(var dataValue in dataValues)
                {
                    string type = dataValue.type.ToString();                   
                    dataElements += string.Format("\t{0} {1} = \"{2}\"\r\n", type, dataValue.key, dataValue.value);
                }
                
            }

            string title = "CallStack".PadLeft(14, '-').PadRight(100, '-');
            string stackTraceTitle = "StackTrace".PadLeft(15, '-').PadRight(99, '-');



            // Passes the sections as format arguments, so braces inside them are not read as
            // format placeholders.
            AddEntry(VBUCLoggingLevel.ERROR, "\r\n{0}\r\n{1}\r\n{2}\r\n{3}\r\n\t{4}\r\n", title, stackTraceInMessage,dataElements, stackTraceTitle, ex.ToString());
        }//End - AddEntry

        /// <summary>
        /// This method writes a formatted entry to the log.
        /// </summary>
        public void AddEntry(VBUCLoggingLevel level, string sLogEntry, params Object[] parameters)
        {
            try
            {
                // The mutex is taken before the filter check, so every return path still passes
                // through finally, which releases it.
                MutexLogFile.WaitOne();
                // Levels above currentLevel are dropped only up to GUI_ERROR; levels beyond
                // GUI_ERROR are always written.
                if (level > currentLevel
                    && level <= VBUCLoggingLevel.GUI_ERROR) return;
                if (theLog == null)
                {
                    String toTmpDir = Path.GetTempPath();
                    // The first entry before any SetLogLocation call opens the log in the temp
                    // folder.
                    SetLogLocation(toTmpDir);
                }

                if (theLog != null)
                {
                    // string.Format is used only when parameters are given, so text with literal
                    // braces logged without arguments does not throw a FormatException.
                    if (!string.IsNullOrEmpty(sLogEntry) && parameters != null && parameters.Length > 0)
                    {
                        // Levels past GUI_ERROR have no name in LoggingLevelNames, so the tag is
                        // written only up to GUI_ERROR, which keeps the lookup from throwing.
                        if (level <= VBUCLoggingLevel.GUI_ERROR)
                        {
                            // The below if/then block is to insure that
                            // GUI logging entries are not actually recorded.
                            theLog.Write(string.Format("[{0}] ", LoggingLevelNames[level]));
                        }

                        theLog.Write(DateTime.Now.ToString("[MM/dd/yyyy HH:mm:ss:fff] "));
                        theLog.WriteLine(string.Format(sLogEntry, parameters));
                    }
                    else if (!string.IsNullOrEmpty(sLogEntry))
                    {
                        if (level <= VBUCLoggingLevel.GUI_ERROR)
                        {
                            // The below if/then block is to insure that
                            // GUI logging entries are not actually recorded.
                            theLog.Write(string.Format("[{0}] ", LoggingLevelNames[level]));
                        }

                        theLog.Write(DateTime.Now.ToString("[MM/dd/yyyy HH:mm:ss:fff] "));
                        theLog.WriteLine(sLogEntry);
                    }
                    else
                    {
                        theLog.WriteLine(string.Empty);
                    }

                    // Flushed on every entry so other processes and the text editor can see it
                    // right away.
                    theLog.Flush();

                    // Subscribers and the connector run while the mutex is still held, so they
                    // must not block on this log from another thread.
                    RaiseEvent(sLogEntry);
                    Zenletia.VBUMKernel.SolutionManagement.VBUCConnector.VBUCConnectorManager.getInstance().ConvertLogForGILogger(level,
                        parameters != null && parameters.Length > 0 ? string.Format(sLogEntry, parameters) : sLogEntry);
                }
            }
            catch (Exception lex)
            {
                System.Console.WriteLine(lex.Message);
            }
            finally
            {
                // Runs on every path, so the mutex is never left held.
                MutexLogFile.ReleaseMutex();
            }
        }//End - AddEntry

        /// <summary>
        ///  Call the AddEntry with enabled level.
        /// </summary>
        /// <param name="entry"></param>
        public void AddEntry(VBUCLoggingLevel level, string sLogEntry, ICollection<KeyValuePair<string, string>> attrs )
        {
            // Key/value pairs are added as "  { k: v }". No parameters are passed on, so braces in
            // them are written literally.
            StringBuilder logLine = new StringBuilder(sLogEntry);
            if (attrs != null)
            {
                logLine.Append("  { ");
                foreach (KeyValuePair<string, string> entry in attrs)
                {
                    logLine.Append(entry.Key + ": " + entry.Value + " ");
                }
                logLine.Append("}");
            }

            AddEntry(level, logLine.ToString());
        }


        /// <summary>
        /// This is the private Logger instance.  This is used to
        /// properly instantiate only a single version of this class.
        /// </summary>
        /// <returns>The Logger object</returns>
        public static Logger Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Logger();
                }
                return instance;
            }
        }


        #region Event Handler
        /// <summary>
        /// Occurs when a new log entry has been added.
        /// </summary>
        public event LogEntryAddedEventHandler LogEntryAddedHandler;
        private void RaiseEvent(string logEntry)
        {
            if (LogEntryAddedHandler != null)
                LogEntryAddedHandler(this, new LogEntryEventArgs(logEntry));
        }
        #endregion


        /// <summary>
        /// This method will open the log file using the notepad application.
        /// </summary>
        public void OpenLogInWindow()
        {

            try
            {
                // Falls back to the shell's default program for the file if Notepad cannot be
                // started.
                Process.Start("notepad.exe", logFullPath);
            }
            catch
            {

                try
                {
                    Process.Start(logFullPath);

                }
                catch
                {
                    Console.WriteLine("could not open log file");
                }
            }


        }


        /// <summary>
        /// This method closes the stream to the writer but does not close the log file.
        /// </summary>
        public void CloseLog()
        {
            // The writer is closed but not set to null, and the instance is dropped; the next
            // Instance call creates a fresh Logger with a new file.
            if (theLog != null)
            {
                theLog.Close();

            }

            instance = null;

        }


    }//End - class Logging
}//End - namespace VBUMKernel

/*
 * Runs an external tool that updates the project files of an upgraded solution, then reports
 * success or failure to the caller. Execute builds the solution path and two command-line
 * arguments from the VBUpgradeSolution, finds the tool under Tools next to the running assembly,
 * writes Nuget.Config beside the solution, starts the tool hidden and waits for it. Any failure
 * inside the try becomes a false result with its text in ErrorMessage. One shared instance is
 * reached through DefaultInstance.
 */
using System;
using System.Diagnostics;
using System.IO;
using Zenletia.VBUMShell.Properties;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class ProjectFilesUpdater : PostMigrationAction
    {
        #region Attributes
        /// <summary>
        /// Shared instance, created on first read of DefaultInstance and returned by every later
        /// read.
        /// </summary>
        static ProjectFilesUpdater _defInstance;
        /// <summary>
        /// Used both as the tool's folder name under Tools and as its executable name.
        /// </summary>
        private const string projectFiles_UpdaterName = "ProjectFiles_Updater";
        #endregion
        public bool Enabled { get; set;}
        public String ErrorMessage { get; set; }

        public String Title { get; set; }
        public String ExecutionMessage { get; set; }
        #region Contructor
        /// <summary>
        /// Private, so the only instance comes from DefaultInstance, which leaves Enabled at its
        /// default of false.
        /// </summary>
        private ProjectFilesUpdater(string title, bool enabled = false)
        {
            this.Title = title;
            this.Enabled = enabled;
        }
        public static ProjectFilesUpdater DefaultInstance
        {
            get {
                if (_defInstance == null) { _defInstance = new ProjectFilesUpdater("Project Files Updater"); }
                return _defInstance;      
            } 
        }
        #endregion

        public bool Execute(VBUpgradeSolution upgradeSolution)
        {
            var operationResult = true;

            // The solution is expected at OutputPath\Upgraded\<Name>.sln.
            var solutionPath = Path.Combine(upgradeSolution.OutputPath, "Upgraded", string.Format("{0}.sln",upgradeSolution.Name));

            // The helper argument is "False" outside NuGet mode and "True <NugetVersion>" in it.
            var nugetInt = (upgradeSolution.HelpersIntegrationMode == VBUMKernel.SolutionManagement.HelpersIntegrationMode.NuGet);
            var helperIntegration = nugetInt.ToString();
            if (nugetInt)
            {
                if (upgradeSolution.NugetVersion != null)
                {
                    helperIntegration = string.Format("True {0}", upgradeSolution.NugetVersion);
                }
                else { throw new Exception("Nuget version is null and it must be specified"); }
            }
            // Gives "True <framework value>" when newDotNETMode is set, otherwise "False".
            var newDotnetFWversionArg = upgradeSolution.newDotNETMode? string.Format("True {0}", VBUpgradeSolution.GetNETFrameworkForProjectFile(upgradeSolution.NETFrameworkVersion)) : "False";
            
            try
            {
                String localExecPath = null;
                

                // CodeBase is a file URI; UriBuilder.Path gives its path part and
                // UnescapeDataString turns escapes such as %20 back into spaces.
                string folder = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                string thepPath = Uri.UnescapeDataString(new UriBuilder(folder).Path);


                var projectFileUpdaterExecution = new ProcessStartInfo();
                localExecPath = Path.Combine(Path.GetDirectoryName(thepPath), "Tools", projectFiles_UpdaterName, projectFiles_UpdaterName + ".exe");
                // Both the tool and the solution must exist, otherwise the FileNotFoundException
                // below is caught and reported.
                if (File.Exists(localExecPath) && File.Exists(solutionPath))
                {
                    projectFileUpdaterExecution.FileName = localExecPath;
                    projectFileUpdaterExecution.CreateNoWindow = true;
                    projectFileUpdaterExecution.WindowStyle = ProcessWindowStyle.Hidden;
                    // Only the solution path is quoted; each "True ..." value adds a second token,
                    // so the tool normally gets three to five arguments.
                    projectFileUpdaterExecution.Arguments = string.Format("\"{0}\" {1} {2}", solutionPath, newDotnetFWversionArg, helperIntegration);


                    var solutionDirectory = Path.GetDirectoryName(solutionPath);

                    var content = Properties.Resources.NugetConfigContent;
                    // Written before the Windows version check, so the config is in place even
                    // when the tool has to be run by hand on another machine.
                    File.WriteAllText(Path.Combine(solutionDirectory, "Nuget.Config"), content);

                    // On Vista or earlier the tool is not started; the thrown text tells the user
                    // how to run it elsewhere and ends up in ErrorMessage.
                    if (VBUpgradeSolution.IsWindowsVistaOrPrevious())
                    {
                        throw new Exception(String.Format("{0}{1}{2}{3}",
                                                            String.Format("{0}{1}", "Tool to update project files cannot be executed on this version of Windows.", Environment.NewLine),
                                                            String.Format("{0}{1}{2}{3}", "\t\t\t\t ", "Copy to a newer version of Windows both the migrated source code folder and the executable file located at: ", localExecPath, Environment.NewLine),
                                                            String.Format("{0}{1}{2}", "\t\t\t\t ", "and run the following command using a command prompt with administrator privileges to complete the current migration:", Environment.NewLine),
                                                            String.Format("{0}\">{1} \"{2}\" {3} {4}\"{5}", "\t\t\t\t ", Path.GetFileName(localExecPath), "<path/to/migrated/solution.sln>", newDotnetFWversionArg, helperIntegration,Environment.NewLine)));
                    }

                    // Set before the process starts, so it is filled in even if the run then
                    // fails.
                    this.ExecutionMessage = string.Format("Action {0} - Located at: {1} - Called with arguments: {2}", this.Title, localExecPath, projectFileUpdaterExecution.Arguments);
                    Process theProcess = Process.Start(projectFileUpdaterExecution);
                    // Blocks the caller until the tool exits.
                    theProcess.WaitForExit();

                    if (theProcess.ExitCode != 0)
                    {
                        throw new Exception(string.Format("ERROR: Something went wrong and caused the tool to exit with code: {0}", theProcess.ExitCode));
                    }
                    
                }
                else
                {
                    throw new FileNotFoundException(string.Format("One of the following files {0}, {1} was not found", localExecPath, solutionPath));
                }
            }
            catch (Exception ex)
            {
                operationResult = false;
                // ErrorMessage is only written here, so after a success it keeps any text from an
                // earlier failed call.
                this.ErrorMessage = ex.Message;
            }
            return operationResult;
        }

    }
}

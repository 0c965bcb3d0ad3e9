using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// This post migration action class renames the project files to match the platform suffix.
    /// </summary>
    public class NewDotNETFilesRenamer : PostMigrationAction
    {
        static private NewDotNETFilesRenamer _defInstance = null;
        public bool Enabled { get; set;}
        public string ErrorMessage { get; set; }
        public string Title { get; set; }
        public string ExecutionMessage { get; set; }

        /// <summary>
        /// List of files that the helper projects dependencies might reference
        /// Key: project file default name, Value: project name with the corresponding platform suffix
        /// </summary>
        private Dictionary<string, string> helpersRenames = new Dictionary<string, string>();
        /// <summary>
        /// Starts with a newline so the accumulated execution message begins on its own line when
        /// shown after other text.
        /// </summary>
        private StringBuilder messageBuilder = new StringBuilder(Environment.NewLine);

        private NewDotNETFilesRenamer(String title, bool enabled = false)
        {
            this.Title = title;
            this.Enabled = enabled;
        }
        public static NewDotNETFilesRenamer DefaultInstance
        {
            get
            {
                if (_defInstance == null)
                    _defInstance = new NewDotNETFilesRenamer("New .NET Project Files Renamer", false);
                return _defInstance;
            }
        }
        /// <summary>
        /// Appends a new log to the message builder used to show details for the execution of this action
        /// </summary>
        /// <param name="newMessage">message to append to the messageBuilder</param>
        private void AppendMessage(string newMessage)
        {
            this.messageBuilder.Append("\t\t\t\t ");
            this.messageBuilder.Append(newMessage);
            this.messageBuilder.Append(Environment.NewLine);
        }
        /// <summary>
        /// Calls the renamer method for both the helper project files and the main solution/project files.  Helper projs must be processed first and main
        /// project/solution files will then use the helper paths to adjust references
        /// </summary>
        /// <param name="upgradeSolution">upgrade solution data to find the projects</param>
        /// <returns>true on success, false if any errors ocurred</returns>
        public bool Execute(VBUpgradeSolution upgradeSolution)
        {
            // Accumulated with &= so one failing file marks the whole run as failed while the
            // remaining files are still processed.
            bool returnFlag = true;
            //Clear the dictionary just in case there's more than 1 call to this
            this.helpersRenames.Clear();
            //process helper dll project files first
            DirectoryInfo upgradSupportLocation = new DirectoryInfo(Path.Combine(upgradeSolution.OutputPath , "UpgradeSupport"));
            // Without an UpgradeSupport folder no renames are recorded, so the second pass below
            // rewrites nothing and only rewrites each file unchanged.
            if (upgradSupportLocation.Exists)
            {
                AppendMessage("Renaming helpers project files to match current selected platform");
                // The pattern matches any extension ending in "proj", such as .csproj and .vbproj,
                // in every subfolder.
                foreach (var projFile in upgradSupportLocation.EnumerateFiles("*.*proj", SearchOption.AllDirectories))
                {
                    //Currently only Helpers project files contain the platform in the file name
                    string newFileName = projFile.Name.Replace(".NetCore", "");
                    // Example: "Helpers.NetCore.csproj" becomes "Helpers.csproj"; a name without
                    // either suffix is left as is.
                    newFileName = newFileName.Replace(".NetStandard", "");
                    //Fix the helper projs using this method, it needs the flag to look for the correct references
                    returnFlag &= this.RenameContentReferences(projFile.FullName, true);
                    //Save the rename to the dictionary, keyed by project name without extension
                    this.helpersRenames.Add(Path.GetFileNameWithoutExtension(projFile.Name), Path.GetFileNameWithoutExtension(newFileName));
                    // The content is fixed before the move, while the file still sits at its
                    // original full path.
                    projFile.MoveTo(Path.Combine(projFile.DirectoryName, newFileName));
                    AppendMessage(String.Format("{0} renamed", newFileName));
                }
            }
            //now look for all other project files and references to helpers and rename the references if necessary
            AppendMessage("Renaming project/solution files to match current selected platform");
            // Runs after the helper pass because it replaces the old helper names recorded in
            // helpersRenames with the new ones.
            foreach (var projOrSlnFile in new string[] { "*.*proj", "*.sln" }.SelectMany(f =>
                            Directory.EnumerateFiles(Path.Combine(upgradeSolution.OutputPath, "Upgraded"), f, SearchOption.AllDirectories)))

            {
                //if the file is a project file then update all references to helper projects if necessary, doesn't fix the names of project files references
                //if the file is a solution file then update all project names to include the platform name
                returnFlag &= this.RenameContentReferences(projOrSlnFile, false);
                // Logged even when the rewrite of this file failed; the failure shows up only in
                // ErrorMessage and the final flag.
                AppendMessage(String.Format("References in {0} renamed", projOrSlnFile));
            }

            // Written once at the end, so ExecutionMessage keeps only the log up to the last
            // Execute call, and the builder keeps growing across calls.
            AppendMessage(returnFlag ? "All files have been sucessfully renamed" : "One or more files could not be renamed.");
            this.ExecutionMessage = this.messageBuilder.ToString();
            return returnFlag;
        }
        
        /// <summary>
        /// Reads the files and updates references to helper projects if necessary, in either a project or solution file
        /// </summary>
        /// <param name="projectFileFullName">fulll path for the project file to edit</param>
        /// <param name="isHelperProjectFile">flag to specify the files content is already configured and only needs to add the platform suffix to the file name itself (ONLY for helper project files, do not use this for solution or generic project refs)</param>
        /// <returns>TRUE on success navigating project file</returns>
        public bool RenameContentReferences(string projectFileFullName, bool isHelperProjectFile)
        {
            //return value
            bool returnFlag = true;
            try
            {
                // Helper project files only need the platform suffixes removed from their own
                // text.
                if (isHelperProjectFile)
                {
                    //need to make sure the new references inside of the actual Core project don't conatin the platform at the end of the reference
                    //We can assume that the only difference between these the net core/standard references and the previously generated references is the platform.
                    //so specifically look for "Core" temp content here, we already have a path built up
                    string fileContent = File.ReadAllText(projectFileFullName);
                    //We know the " should be expected from the pattern
                    fileContent = fileContent.Replace(".NetCore", "");
                    // Every occurrence anywhere in the file is removed, not just the ones inside
                    // reference paths.
                    fileContent = fileContent.Replace(".NetStandard", "");
                    File.WriteAllText(projectFileFullName, fileContent);
                }
                else
                {
                    //other files could all be solutions or normal project files already in a dot net format (NOT .Net Core or Standard)
                    //have to pattern match the file name after a " to remove the suffix from the path, this is a bit trickier for safety sake
                    //I don't want to replace the project names/paths in the main project files that will contain the text "Core" in the name
                    string fileContent = File.ReadAllText(projectFileFullName, Encoding.UTF8);

                    // Plain substring replacement: a helper's old name that also appears inside
                    // some other text is replaced there too.
                    foreach (KeyValuePair<string, string> reference in this.helpersRenames)
                    {
                        fileContent = fileContent.Replace(reference.Key, reference.Value);
                    }
                    // Written back as UTF-8 even if the file used another encoding before.
                    File.WriteAllText(projectFileFullName, fileContent, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // Errors are appended, one per line, so ErrorMessage collects every failing file
                // across calls and is never cleared here.
                this.ErrorMessage += String.Format("{0}, Error processing file: {1}. Reason: {2}", Environment.NewLine, projectFileFullName, ex.Message);
                returnFlag = false;
            }
            return returnFlag;
        }
    }
}

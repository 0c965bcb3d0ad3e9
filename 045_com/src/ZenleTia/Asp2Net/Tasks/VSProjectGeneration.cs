#region
using System;
using System.IO;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using ZenleTia.Asp2Net.Kernel;
using System.DirectoryServices;
using System.Globalization;
using Zenletia.VBUpgrade;
using ZenleTia.Asp2Net.VB;
#endregion

namespace ZenleTia.Asp2Net.Tasks
{
    /// <summary>
    /// Class that implements VB7Proj generation.
    /// </summary>
    public class VSProjectGeneration : AbstractTask
    {
        /// <summary>
        /// These are return codes of ConfigureWebApp; 0 alone means success.
        /// </summary>
        public int Success = 0;
        public int Virtual_Directory_Not_Unique = 1;
        public int Error_Creating_WebInfo = 2;
        public int Error_Creating_VDir = 3;
        public int Target_Path_Invalid = 4;
        public int IIS_Not_Running = 5;


        /// <summary>
        /// Task that generates a VB7 project.
        /// </summary>
        /// <param name="mSystem">Migration system reference.</param>
        /// <param name="tResources">Task revourses referece. Provides access to the options passed to AspUpgradeTask.</param>
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString ( "TASK_INIT_VB7PROJ_GENERATION", (string)Context.Instance().GetMigrationProperty ( "PROJECT_NAME" ) ) ));

            VB7Project finalProject = new VB7Project();
            // "7.10.3077" is the default used when no product-version option is given.
            finalProject.ProductVersion = tResources.Options.getOption("product-version", "7.10.3077");
            
            finalProject.generateWebConfig();

            if (UpgradeOptionsWrapper.Instance().IsFeatureEnabled("ASP/ASPMarkup/MaintainMarkup"))
                finalProject.generatePackagesConfig();

            // The option matches "true" in any case. A failure here is logged as EWI 1019 and
            // echoed to the console, but project generation still goes on.
            if (tResources.Options.getOption("generate-virtual-dir", "false").ToLower().Equals("true"))
                if (this.ConfigureWebApp((string)Context.Instance().GetMigrationProperty("OUTPUT_DIR") + @"\", finalProject.ProjectName) != Success)
                {
                    EWIMsg error = Context.Instance().GetEWI(1019);
                    Context.Instance().Log.Log(error, (string[])null);
                    Console.Out.WriteLine(error.GetMsg());
                }   

            // STATUS may be missing, and then no completion notice is sent.
            IStatus status = (IStatus)Context.Instance().GetMigrationProperty("STATUS");
            if (status != null)
                status.UpgradeComplete("", (string)Context.Instance().GetMigrationProperty("OUTPUT_DIR") + "\\" + finalProject.ProjectName);

        }

        public int ConfigureWebApp(string UpgradeTargetDirectory, string UpgradedProjectFileName)
        {   
            // The property is cleared first so that an early return leaves no stale name; it is
            // set only once the target directory is known to exist.
            Context.Instance().AddMigrationProperty("VIRTUALDIR", "");
            // When the name already ends in ".net" (any case) no suffix is added, so "Shop"
            // becomes "Shop.Net" and "Shop.NET" stays as is.
            string resolvedVRootName = UpgradedProjectFileName + (UpgradedProjectFileName.ToLower().EndsWith(".net") ? "" : ".Net");

            // Make sure there's an active "Local Web Server" object in this machine
            try
            {
                if (!DirectoryEntry.Exists(@"IIS://localhost/W3svc/1/Root"))
                    return IIS_Not_Running;
            }
            catch
            {
                return IIS_Not_Running;
            }

            string machine = "localhost";
            int ISS_RUNNING_STATE = 2;

            // Is there any existing virtual dir which corresponds to the one we want to create???
            DirectoryEntry rootWebEntry = new DirectoryEntry(@"IIS://" + machine + "/W3svc/1/Root");
            bool bCreateVDir = true; //it defaults to True (we need to create it)            
            foreach (DirectoryEntry child in rootWebEntry.Children)
            {
                // The name compare ignores case and the path compare is lower-cased, so a virtual
                // directory whose name and path both match is reused as is and none is created.
                if (string.Compare(child.Name, resolvedVRootName, true, CultureInfo.CurrentCulture) == 0)                    // Hit!                        
                    if (child.Properties["Path"][0].ToString().ToLower().Equals(UpgradeTargetDirectory.ToLower()))          // Does this VDir point to right direcotry???
                    {
                        bCreateVDir = false;                                                                                // Yes!!! We do NOT need to create one!!!
                        break;
                    }
                    else                                                                                                    // No match!!!         
                        resolvedVRootName = GetVRoot(UpgradedProjectFileName);                                              // update name to make it unique                    
            }

            // webUrl is built here but is not used later in this method.
            string webUrl = "http://" + machine + "/" + resolvedVRootName + "/" + UpgradedProjectFileName + VB7Project.VB_PROJ_EXT;

            // Make sure IIS is currently running
            DirectoryEntry d = new DirectoryEntry("IIS://" + machine + "/W3SVC/1");

            try
            {
                // ServerState is read as an int and compared with ISS_RUNNING_STATE (2); any other
                // value means the site is not serving. A missing or unreadable value counts as a
                // failure to create the virtual directory, not as IIS being stopped.
                int state = (int)d.Properties["ServerState"][0];
                if (state != ISS_RUNNING_STATE)
                    return IIS_Not_Running;
            }
            catch
            {
                return Error_Creating_VDir;
            }

            // Does Target Directory exist???
            if (!Directory.Exists(UpgradeTargetDirectory))
            {


                try
                {
                    Directory.CreateDirectory(UpgradeTargetDirectory);
                }
                catch
                {
                    return Target_Path_Invalid;
                }
            }

            Context.Instance().AddMigrationProperty("VIRTUALDIR", resolvedVRootName);

            if (bCreateVDir)
                try
                {
                    // Path has to be committed before AppCreate2 runs, so the new entry is
                    // committed once before the call and once more after it.
                    DirectoryEntry vDirEntry = rootWebEntry.Children.Add(resolvedVRootName, "IIsWebVirtualDir");

                    vDirEntry.Properties["Path"][0] = UpgradeTargetDirectory;
                    vDirEntry.Properties["AppFriendlyName"][0] = resolvedVRootName;
                    vDirEntry.CommitChanges();
                    // The argument 2 is passed unchanged to AppCreate2.
                    vDirEntry.Invoke("AppCreate2", new object[] { 2 });
                    vDirEntry.CommitChanges();
                }
                catch
                {
                    return Error_Creating_VDir;
                }

            // Delete .webInfo files!!!
            string webInfoFilePath = Path.Combine(UpgradeTargetDirectory, UpgradedProjectFileName + VB7Project.VB_PROJ_EXT + ".WebInfo");
            // Failing to delete the .WebInfo file is ignored and does not change the result code.
            if (File.Exists(webInfoFilePath))
                try
                {
                    File.Delete(webInfoFilePath);
                }
                catch { }

            return Success;
        }
        /// <summary>
        /// Finds an available virtual directory under the Project Name's context.
        /// </summary>
        /// <param name="ProjectName">Name of the project to the virtual directory.</param>
        /// <returns>A string containing the virtual directory that might be used for a new web application using the given project name.</returns>
        public string GetVRoot(string ProjectName)
        {
            string machine = "localhost";
            string resolvedVRootName = ProjectName + (ProjectName.ToLower().EndsWith(".net") ? "" : ".Net");
            string oldVRootName = resolvedVRootName;
            int indexLoop = 1;    //    it will be concatenated to the virtual root if there is a name clash
            // Is there any existing virtual dir which corresponds to the one we want to create???
            bool match = false;
            DirectoryEntry rootWebEntry;

            try
            {
                string path = @"IIS://" + machine + "/W3svc/1/Root";
                // An empty string means the IIS root could not be found or read.
                if (!DirectoryEntry.Exists(path))
                    return "";
            }
            catch
            {
                return "";
            }

            rootWebEntry = new DirectoryEntry(@"IIS://" + machine + "/W3svc/1/Root");
            while (!match)
            {
                match = true;
                foreach (DirectoryEntry child in rootWebEntry.Children)
                {
                    if (string.Compare(child.Name, resolvedVRootName, true, CultureInfo.CurrentCulture) == 0)
                    {
                        // The counter goes between the project name and the ".Net" suffix, so
                        // "Shop" tries "Shop1.Net", then "Shop2.Net", and so on. After any rename
                        // the full child list is scanned again from the start.
                        resolvedVRootName = ProjectName + indexLoop.ToString() + (ProjectName.ToLower().EndsWith(".net") ? "" : ".Net");
                        indexLoop++;
                        match = false;
                        break;
                    }
                }
            }
            // The rename is logged as EWI 1017 with the old and the new name.
            if (!oldVRootName.Equals(resolvedVRootName))
            {
                EWIMsg error = Context.Instance().GetEWI(1017);
                Context.Instance().Log.Log(error, new string[] { oldVRootName, resolvedVRootName });
            }
            return resolvedVRootName;
        }
        
    }
}

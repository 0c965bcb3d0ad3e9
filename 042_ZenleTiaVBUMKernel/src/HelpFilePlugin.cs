namespace ZenleTia.VBUMKernel
{
    using Zenletia.VBUMKernel.Interfaces;
    using Zenletia.VBUMKernel.SolutionManagement;

    /// <summary>
    /// HelpFilePlugin
    /// </summary>
    /// <remarks>
    /// Contains the logic to set the HelpFile property to an
    /// upgraded project. It the project uses the help file 
    /// property but the value is empty or not set, this property
    /// will set that value to an empty string.
    /// This is an example plugin.
    /// </remarks>
    public class HelpFilePlugin : IPlugin, ICodeReviewPlugin
    {
        #region Public Methods
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the HelpFilePlugin class.
        /// </summary>
        public HelpFilePlugin()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initialize this instance.
        /// </summary>
        /// <remarks>
        /// This method is executed at the beginning of every process,
        /// its recommended to write here all the initialization lines
        /// necessary for the plugin execution.
        /// </remarks>
        public void Initialize()
        {
            //This is not needed in this plugin, nothing to initialize.
        }

        /// <summary>
        /// Performs application-defined tasks associated with
        /// freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        /// <remarks>
        /// This method is executed at the end of every process,
        /// its recommended to write here all the finalize lines
        /// necessary to free resources in memory.
        /// </remarks>
        public void Dispose()
        {
            //This is not needed in this plugin, nothing to dispose.
        }

        /// <summary>
        /// Initialize the file.
        /// </summary>
        /// <param name="file">
        /// The Source File to Process.
        /// </param>
        /// <remarks>
        /// This method is executed for every file to process, use it
        /// to clean all the global variables to prepare the plugin
        /// for a new file.
        /// </remarks>
        public void InitFile(SourceFileBasic file)
        {
            //This is not needed in this plugin, nothing to initialize.
        }

        /// <summary>
        /// Process a Source File line.
        /// </summary>
        /// <param name="line">
        /// Source file line.
        /// </param>
        /// <param name="pathSourceFile">
        /// Path to source file.
        /// </param>
        /// <param name="lineNumber">
        /// Line number of source file.
        /// </param>
        /// <param name="project">
        /// Current project that includes the source file.
        /// </param>
        /// <remarks>
        /// This method contains the logic to modify VB6 source code.
        /// Use this method is you want to modify the source code
        /// and then modify the upgraded file to fit your needs.
        /// </remarks>
        public void ProcessLine(string line, string pathSourceFile, int lineNumber, TUpgradeProject project)
        {
            // Only VB projects carry a HelpFile setting; other project types and null or empty
            // lines are ignored.
            if (project is DRARIFENProject && !string.IsNullOrEmpty(line))
            {
                // Lowering the local copy makes the matches below case-insensitive, so ".HelpFile"
                // and ".HELPFILE" both count; the caller's string is not changed.
                line = line.ToLower();
                // This cheap check lets most lines skip the three member tests below.
                if (line.Contains("help"))
                {
                    // Each token includes the leading dot so only member access matches; a line
                    // that merely mentions help, such as a comment, is skipped.
                    if (line.Contains(".helpcontextid") 
                        || line.Contains(".helpfile")
                        || line.Contains(".showhelp"))
                    {
                        // The type was checked above, so this cast always yields a DRARIFENProject.
                        DRARIFENProject vbProject = project as DRARIFENProject;
                        // A null setting or the "-empty-" marker, matched ignoring case, becomes
                        // an empty string; any other value, including one already set to "", is
                        // left alone, so repeated matches on later lines change nothing.
                        if (vbProject.HelpFile == null || string.Compare(vbProject.HelpFile, "-empty-", true) == 0)
                        {
                            vbProject.HelpFile = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether this plugin extends code review.
        /// </summary>
        /// <returns>True if plugin extends code review, false if not.</returns>
        public bool ExtendsCodeReview()
        {
            // Returning true has the line processing run as part of code review.
            return true;
        }

        /// <summary>
        /// Determines whether this plugin extends interface.
        /// </summary>
        /// <returns>True if plugin extends interface, false if not.</returns>
        public bool ExtendsInterface()
        {
            // This plugin adds nothing to the user interface.
            return false;
        }
        #endregion
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            // This fixed name identifies the plugin to the host.
            get { return "HelpFilePlugin"; }
        }
        #endregion
    }
}

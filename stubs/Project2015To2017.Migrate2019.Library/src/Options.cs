// Stand-in for the option classes of the Project2015To2017.Migrate2019.Library package (not that library):
// only the members ProjectFiles_Updater sets, each read by the stand-in's migration.
using System.Collections.Generic;

namespace Project2015To2017
{
    public class ConversionOptions
    {
        /// <summary>
        /// Frameworks written to the converted project; null keeps the project's own framework.
        /// </summary>
        public IReadOnlyList<string> TargetFrameworks { get; set; }

        /// <summary>
        /// False skips projects of a special project type (those that declare ProjectTypeGuids).
        /// </summary>
        public bool ForceOnUnsupportedProjects { get; set; }

        /// <summary>
        /// Properties\AssemblyInfo.cs is left as it is; the stand-in never moves it into the project.
        /// </summary>
        public bool KeepAssemblyInfo { get; set; } = true;
    }
}

namespace Project2015To2017.Writing
{
    public class ProjectWriteOptions
    {
        /// <summary>
        /// True copies the legacy file to "&lt;file&gt;.old" before it is overwritten.
        /// </summary>
        public bool MakeBackups { get; set; } = true;
    }
}

namespace Project2015To2017.Analysis
{
    /// <summary>
    /// The stand-in runs no analysis after the migration; the options are accepted as the library's are.
    /// </summary>
    public class AnalysisOptions
    {
    }
}

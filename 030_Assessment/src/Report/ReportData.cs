using System;
using System.Reflection;
using System.Diagnostics;
using System.Xml.Serialization;

using Assessment.Report;

namespace Assessment.Report
{
	/// <summary>
	/// Represents a container for the assessment report.
	/// </summary>

	[XmlRoot("AssessmentReport", Namespace = "", IsNullable = false)]
	public class ReportData
	{

        /// <summary>
        /// The project list starts empty and is never null unless a caller assigns null through the
        /// Projects setter.
        /// </summary>
        private ProjectDataCollection _projects = new ProjectDataCollection();
        private string version = "";

		/// <summary>
		/// Releases all resources used.
		/// </summary>

		public void Dispose()
		{
			// dispose of data stores

			_projects.Dispose();
		}

        /// <summary>
        /// Gets or sets the version attribute of the AssessmentReport XML report file.
        /// </summary>
        [XmlAttribute("version")]
        public string Version
        {
            get
            {
                // An empty or null version is filled once from the file version of the executing
                // assembly, so an explicit SetVersion value always takes precedence.
                if (string.IsNullOrEmpty(version))
                {
                    string path = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                    path = path.Replace("file:///", "");
                    FileVersionInfo vi = FileVersionInfo.GetVersionInfo(path);
                    // The version info is read a second time here; the vi local is not used.
                    version = FileVersionInfo.GetVersionInfo(path).FileVersion;
                }
                return version;
            }
            set
            {
                version = value;
            }
        }

		/// <summary>
		/// Gets or sets a list of projects for the solution.
		/// </summary>

		[
		XmlArray( "projects" ),
		XmlArrayItem( typeof( ProjectData ), ElementName = "project" )
		]
		public ProjectDataCollection Projects
		{
			get
			{
				return this._projects;
			}

			set
			{
				this._projects = value;
			}
		}
	}
}

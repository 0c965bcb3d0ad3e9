/*
 * Holds one project's data for XML serialization: its location and type as attributes, plus
 * collections of members, module-level methods, libraries and issues. Both constructors create
 * every collection, so each getter returns a non-null collection until a setter assigns one. The
 * XmlArrayItem lists decide which element name each concrete item type is written under, so any
 * new item type placed in a collection has to be listed there as well. ProjectDataCollection keys
 * projects by Location.
 */
using System;
using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a project.
	/// </summary>
	[XmlRoot("project")]public class ProjectData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ProjectData()
        {
            // The default constructor serves deserialization; MemberData's default constructor
            // leaves the name empty, and the Name getter then reports it as "~Unknown".
            projectLocation = string.Empty;
            projectType = string.Empty;
            projectMembers = new MemberDataCollection();
            projectMethods = new MemberDataCollection();
            projectLibraries = new MemberDataCollection();
            projectIssues = new IssueDataCollection();
        }
		
		/// <summary>
		/// Alternate constructor.
		/// </summary>
        public ProjectData(string name, string location, string type) : base(name)
        {
			// Location and type are stored as given, null included; a null Location is rejected
			// only when the project is added to a ProjectDataCollection.
			projectLocation = location;
			projectType = type;
            // Each instance gets its own fresh, empty collections, so two projects never share
            // one.
            projectMembers = new MemberDataCollection();
            projectMethods = new MemberDataCollection();
            projectLibraries = new MemberDataCollection();
            projectIssues = new IssueDataCollection();
        }
		
		//=========================================================================

        /// <summary>
        /// Accesors for Location.
        /// </summary>
		/// 
        /// <value>
        /// Returns projectLocation
        /// </value>
        [XmlAttribute("location")] public string Location
        {
            // This value is the key used when the project is added to a ProjectDataCollection.
            get
            {
                return projectLocation;
            }
            set
            {
                projectLocation = value;
            }
        }

        /// <summary>
        /// Accesors for Members.
        /// </summary>
		/// 
        /// <value>
        /// Returns projectMembers
        /// </value>
		[XmlArrayItem(typeof(ModuleData), ElementName="module")]
		[XmlArrayItem(typeof(FormData), ElementName="form")]
		[XmlArrayItem(typeof(ClassData), ElementName="class")]
		[XmlArrayItem(typeof(VariableData), ElementName="variable")]
		[XmlArrayItem(typeof(EnumData), ElementName="enum")]
		[XmlArrayItem(typeof(UnsupportedData), ElementName="unsupported")]
		[XmlArrayItem(typeof(WebClassData), ElementName="webclass")]
		[XmlArrayItem(typeof(DesignerData), ElementName="designer")]
	    [XmlArrayItem(typeof(TypeData), ElementName="type")]
        [XmlArrayItem(typeof(UserControlData), ElementName="usercontrol")]
		[XmlArray("members")]public MemberDataCollection Members
        {
            // Items are written under the element name that matches their runtime type, for
            // example a ModuleData as module; MemberDataCollection keys them by Name.
            get
            {
                return projectMembers;
            }
            set
            {
                projectMembers = value;
            }
        }

        
        /// <summary>
        /// Accesors for Methods.
        /// <code> <b>NOTE:</b> Methods part of projectMethods contains only
        /// Methods declared at Module Level</code>
        /// </summary>
		/// 
        /// <value>
        /// Returns projectMethods
        /// </value>
		[XmlArrayItem(typeof(ReferencedMethodData), ElementName="method")]
		[XmlArrayItem(typeof(ReferencedExternalMethodData), ElementName = "externalmethod")]
		[XmlArray("methods")]public MemberDataCollection Methods
        {
            // A ReferencedExternalMethodData is written as externalmethod, and other
            // ReferencedMethodData items as method.
            get
            {
                return projectMethods;
            }
            set
            {
                projectMethods = value;
            }
        }

		/// <summary>
		/// Accesors for Libraries.
		/// </summary>
		/// 
		/// <value>
		/// Returns projectLibraries
		/// </value>
		[XmlArrayItem(typeof(LibraryData), ElementName="library")]
		[XmlArray("libraries")]public MemberDataCollection Libraries
        {
            // Each LibraryData item is written as a library element.
            get
            {
                return projectLibraries;
            }
            set
            {
                projectLibraries = value;
            }
        }

		/// <summary>
		/// Accesors for Issues.
		/// </summary>
		/// 
		/// <value>
		/// Returns projectIssues
		/// </value>
		[XmlArrayItem(typeof(IssueData), ElementName="issue")]
		[XmlArray("issues")]public IssueDataCollection Issues
        {
            // Unlike the other three collections, this is an IssueDataCollection, keyed by issue
            // Id rather than by Name.
            get
            {
                return projectIssues;
            }
            set
            {
                projectIssues = value;
            }
        }

        /// <summary>
        /// Accesors for Type.
        /// </summary>
		/// 
        /// <value>
        /// Returns projectType
        /// </value>
        [XmlAttribute("type")] public string Type
        {
            // Written as the type attribute and stored without any check.
            get
            {
                return projectType;
            }
            set
            {
                projectType = value;
            }
        }

		//=========================================================================

		#region "Implementation"
		
		private string projectType;
		/// <summary>
		/// Backing fields for the properties above; the setters replace them without null checks.
		/// </summary>
		private MemberDataCollection projectLibraries;
		private MemberDataCollection projectMembers;
		private MemberDataCollection projectMethods;
		private IssueDataCollection projectIssues;
		private string projectLocation;

		#endregion
	}
}

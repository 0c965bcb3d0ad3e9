/*
 * XML-serializable description of a project that collects shared files: the name, output path and
 * GUID are attributes, and each VBSharedFile is written as a VBSharedFile element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Zenletia.VBUMKernel.SolutionManagement
{
	/// <summary>
	/// Represents a project where shared files will be mapped.
	/// </summary>
    public class VBSharedFilesProject
	{
        #region Propertites
        [XmlElement("VBSharedFile")]
        public List<VBSharedFile> SharedFiles
		{
			set
			{
				sharedFiles = value;
			}
			get
			{
				return sharedFiles;
			}
		}

		[XmlAttribute]
		public string ProjectName
		{
			set
			{
				projectName = value;
			}
			get
			{
				return projectName;
			}
		}

		[XmlAttribute]
		public System.Guid ProjectGuid
		{
			set
			{
				projectGuid = value;
			}
			get
			{
				return projectGuid;
			}
		}

		[XmlAttribute]
		public string OutputPath
		{
			set
			{
				outputPath = value;
			}
			get
			{
				return outputPath;
			}
		}
        #endregion Propertites

        #region Private members
        /// <summary>
        /// Starts empty, so files can be added after either constructor and an XML document without
        /// file elements still yields a list.
        /// </summary>
        private System.Collections.Generic.List<VBSharedFile> sharedFiles = new System.Collections.Generic.List<VBSharedFile>();
        /// <summary>
        /// Guid.Empty unless set by the two-argument constructor, the setter or deserialization.
        /// </summary>
        private System.Guid projectGuid;

        #endregion Private members

        #region Constructors
        /// <summary>
        /// Parameterless constructor used by XmlSerializer; it leaves projectGuid empty.
        /// </summary>
        public VBSharedFilesProject() : base()
		{
		}

		public VBSharedFilesProject(string projectName, string outputPath)
		{
			this.projectName = projectName;
            this.outputPath = outputPath;
            // A new GUID is generated on every construction, so two projects with the same name
            // and path still get different ids.
            this.projectGuid = System.Guid.NewGuid();
		}
		#endregion Constructors

        #region Private Members
        /// <summary>
        /// Start as empty strings rather than null, so they are never null after the default
        /// constructor.
        /// </summary>
        private string projectName = "";
        private string outputPath = "";
        #endregion Private Members
    }
}

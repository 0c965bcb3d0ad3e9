/*
 * Serializable record of one source file shared by several projects: the file name as an XML
 * attribute, the names of the projects that use it as repeated SourceProject elements, and a line
 * count kept only in memory.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Zenletia.VBUMKernel.SolutionManagement;
namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class VBSharedFile
	{
        #region Propertites
        /// <summary>
        /// Not serialized, so a deserialized instance reads 0 until the count is set again.
        /// </summary>
        [XmlIgnore]
        public int LinesOfCode
        {
            get
            {
                return linesOfCode;
            }
            set
            {
                linesOfCode = value;
            }
        }
        [XmlElement("SourceProject")]
		public System.Collections.Generic.List<string> SourceProjects
		{
			get
			{
				return sourceProjects;
			}
			set
			{
				sourceProjects = value;
			}
		}

		[XmlAttribute]
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

        #endregion Propertites

        #region Private members
        /// <summary>
        /// Stays null when the first two constructors are used and no list is assigned.
        /// </summary>
        private System.Collections.Generic.List<string> sourceProjects;
		private string fileName;
        private int linesOfCode;

        #endregion Private members

        #region Constructors

        public VBSharedFile()
        {
        }

        public VBSharedFile(string fileName)
        {
            this.fileName = fileName;
        }

        public VBSharedFile(string fileName, List<string> sourceProjects, int linesOfCode)
        {
            this.fileName = fileName;
            // The caller's list is stored by reference, so later changes made to it also appear
            // here.
            this.sourceProjects = sourceProjects;
            this.LinesOfCode = linesOfCode;
        }
        #endregion Constructors

    }
}

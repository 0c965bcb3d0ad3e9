/*
 * Holds one source location of a dynamic reference (file, class id, line and column, all kept as
 * strings and written as XML attributes) and formats it as a fixed-width row; resolved references
 * collect these in their DynamicReferences list.
 */
using System.Xml.Serialization;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class TDynamicReference : IReference
    {
        private string sourceFile;
        private string classId;
        private string lineNumber;
        private string columnNumber;

        [XmlAttribute("SourceFile")]
        public string SourceFile
        {
            get { return sourceFile; }
            set { sourceFile = value; }
        }
        [XmlAttribute("ClassId")]
        public string ClassId
        {
            get { return classId; }
            set { classId = value; }
        }
        [XmlAttribute("LineNumber")]
        public string LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }
        [XmlAttribute("ColumnNumber")]
        public string ColumnNumber
        {
            get { return columnNumber; }
            set { columnNumber = value; }
        }

        /// <summary>
        /// Every field starts as an empty string, so GetTreeNodeInfo can read Length on a new
        /// instance.
        /// </summary>
        public TDynamicReference()
        {
            sourceFile = "";
            classId = "";
            lineNumber = "";
            columnNumber = "";
        }

        /// <summary>
        /// Long values are cut to their column width: a 70-character path keeps its last 62
        /// characters behind "...", giving 65, and a class id over 45 keeps its first 42 plus
        /// "...". Line and column are not cut, and an exception in the checks leaves the values
        /// untruncated.
        /// </summary>
        public string GetTreeNodeInfo()
        {
            string file = SourceFile;
            string clsId = ClassId;

            try
            {
                if (SourceFile.Length > 65)
                {
                    file = "..." + SourceFile.Substring(SourceFile.Length - 62, 62); //65
                }
                if (ClassId.Length > 45)
                {
                    clsId = ClassId.Substring(0, 42) + "...";
                }
            }
            catch { }

            return string.Format("{0,-65} {1,-45} {2,20} {3,10}", file, clsId, lineNumber, columnNumber);
        }

    }

}

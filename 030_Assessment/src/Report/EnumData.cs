/*
 * Describes an enum by name, with its members held in a VariableDataCollection that both
 * constructors create, so Members is non-null until a setter assigns null.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("enum")]
    public class EnumData : MemberData
    {
        private VariableDataCollection enumMembers;

        public EnumData()
        {
            this.enumMembers = new VariableDataCollection();
        }

        public EnumData(string name) : base(name)
        {
            this.enumMembers = new VariableDataCollection();
        }

        /// <summary>
        /// XmlSerializer writes the collection as a members element holding one variable element
        /// per item.
        /// </summary>
        [XmlArray("members")]
        [XmlArrayItem(typeof(VariableData), ElementName = "variable")]
        public VariableDataCollection Members
        {
            get
            {
                return this.enumMembers;
            }
            set
            {
                this.enumMembers = value;
            }
        }
    }
}

/*
 * Records a function member and its return type, written as the returntype attribute.
 */
using System.Xml.Serialization;

namespace Assessment.Report
{
    [XmlRoot("function")]
    public class FunctionData : CodeMemberData
    {
        private string functionReturnType;

        public FunctionData()
        {
            this.functionReturnType = string.Empty;
        }
        public FunctionData(string name, string type) : base(name)
        {
            // Unlike the parameterless constructor, which starts with an empty string, this stores
            // the type as given, null included.
            this.functionReturnType = type;
        }

        [XmlAttribute("returntype")]
        public string ReturnType
        {
            get
            {
                return this.functionReturnType;
            }
            set
            {
                this.functionReturnType = value;
            }
        }
    }
}

using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a param array.
	/// </summary>
	[XmlRoot("param-array")]public class ParameterArrayData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ParameterArrayData() : base() {}

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public ParameterArrayData(string name) : base(name) {}
	}
}

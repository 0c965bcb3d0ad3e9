using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a parameter.
	/// </summary>
	[XmlRoot("parameter")]public class ParameterData : VariableData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ParameterData() : base() {}

		/// <summary>
		/// Alternate constructor.
		/// </summary>
        public ParameterData(string name, string type) : base(name, type) {}
	}
}

using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a referenced member.
	/// </summary>
	[XmlRoot("externalmethod")]
	public class ReferencedExternalMethodData : ReferencedMethodData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ReferencedExternalMethodData() : base() {}

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public ReferencedExternalMethodData(string name) : base(name) {}
	}
}

using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for an implements member.
	/// </summary>
	[XmlRoot("implements")]public class ImplementsData : MemberData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ImplementsData() : base() { }
		
		/// <summary>
		/// Overloaded constructor.
		/// </summary>
        public ImplementsData(string name) : base(name) { }
	}
}

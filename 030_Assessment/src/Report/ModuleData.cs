using System.Xml.Serialization;

namespace Assessment.Report
{
	/// <summary>
	/// Represents serializable data for a module.
	/// </summary>
	[XmlRoot("module")]public class ModuleData : SupportedFileData
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
        public ModuleData() : base() {}

		/// <summary>
		/// Alternate constructor.
		/// </summary>
        public ModuleData(string name, string location, bool found) : 
            base(name, location, found)
        {}
	}
}

/*
 * Serialized as "class", this is a supported file entry that adds nothing to SupportedFileData.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("class")]
	public class ClassData : SupportedFileData
	{
		public ClassData() : base()
		{
		}
		public ClassData(string name, string location, bool found) : base(name, location, found)
		{
		}
	}
}

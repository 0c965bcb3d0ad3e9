/*
 * Variable entry serialized as "com-variable", carrying only the name and type of VariableData.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("com-variable")]
	public class ComVariableData : VariableData
	{
		public ComVariableData() : base()
		{
		}
		public ComVariableData(string name, string type) : base(name, type)
		{
		}
	}
}

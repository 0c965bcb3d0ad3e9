/*
 * Serializable variable entry for an array that adds "base" and "size" as text attributes. Both
 * read "0" unless the four-argument constructor supplies them.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("array")]
	public class ArrayData : VariableData
	{
		private string arrayBase;
		private string arraySize;
		public ArrayData() : base()
		{
			arrayBase = "0";
			arraySize = "0";
		}
		public ArrayData(string name, string type, string @base, string size) : base(name, type)
		{
			arrayBase = "0";
			arraySize = "0";
			this.arrayBase = @base;
			this.arraySize = size;
		}
		[XmlAttribute("base")]
		public string Base
		{
			get
			{
				return arrayBase;
			}
			set
			{
				arrayBase = value;
			}
		}
		[XmlAttribute("size")]
		public string Size
		{
			get
			{
				return arraySize;
			}
			set
			{
				arraySize = value;
			}
		}
	}
}

/*
 * Serialized as "data-binding", this describes one binding by a name from the base member and a
 * text value written as the "value" attribute, empty by default.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("data-binding")]
	public class BindingData : MemberData
	{
		private string bindingValue;

		public BindingData() : base()
		{
			bindingValue = string.Empty;
		}
		public BindingData(string name, string value) : base(name)
		{
			bindingValue = string.Empty;
			this.bindingValue = value;
		}

		#region Attributes
		#region Read/Write
		[XmlAttribute("value")]
		public string Value
		{
			get
			{
				return bindingValue.ToString();
			}
			set
			{
				bindingValue = value;
			}
		}
		#endregion
		#endregion
	}
}

/*
 * Variable entry for a control, serialized as "control" with a "count" attribute, a
 * "control-array" flag and a "data-bindings" list of BindingData.
 */
using System.Xml.Serialization;
namespace Assessment.Report
{
	[XmlRoot("control")]
	public class ControlData : VariableData
	{
		private bool controlArray;
		private BindingDataCollection controlBindings;
		private int controlsCount;
		public ControlData() : base()
		{
			controlBindings = new BindingDataCollection();
			// The parameterless constructor gives a count of 1 and a false array flag; the other
			// constructor stores the count and flag exactly as passed.
			controlsCount = 1;
		}
		public ControlData(string name, string type, bool controlArray, int count) : base(name, type)
		{
			controlBindings = new BindingDataCollection();
			this.controlArray = controlArray;
			controlsCount = count;
		}

		#region Attributes
		#region Read/Write
		[XmlArray("data-bindings"), XmlArrayItem(typeof(BindingData), ElementName = "data-binding")]
		public BindingDataCollection Bindings
		{
			get
			{
				return controlBindings;
			}
			set
			{
				controlBindings = value;
			}
		}
		[XmlAttribute("control-array")]
		public bool IsControlArray
		{
			get
			{
				return controlArray;
			}
			set
			{
				controlArray = value;
			}
		}
		[XmlAttribute("count")]
		public int Count
		{
			get
			{
				return controlsCount;
			}
			set
			{
				controlsCount = value;
			}
		}
		#endregion
		#endregion
	}
}

/*
 * XML-serializable settings: Settings holds one entry, written as a BinaryProps or a SettingEntry
 * element depending on its runtime type. Each entry carries an Active attribute, and BinaryProps
 * adds a list of File elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class Settings
	{
		/// <summary>
		/// The element name tells the serializer which of the two types to create when reading.
		/// </summary>
		[XmlElement("BinaryProps", typeof(BinaryProps))]
		[XmlElement("SettingEntry", typeof(SettingEntry))]
		public SettingEntry Item
		{
			get { return item; }
			set { item = value; }
		}
		private SettingEntry item;
	}

	public class BinaryProps : SettingEntry
	{
		private List<string> files = new List<string>();

		[XmlElement("File")]
		public List<string> Files
		{
			get { return files; }
			set { files = value; }
		}
	}

	public class SettingEntry
	{
		[XmlAttribute]
		public bool Active
		{
			get { return active; }
			set { active = value; }
		}
		private bool active;
	}
}

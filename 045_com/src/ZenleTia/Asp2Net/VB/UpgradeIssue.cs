using System;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// One issue of the Visual Basic upgrade log: its number, text, type and severity as written.
	/// </summary>
	public class UpgradeIssue
	{
		private string number = "";
		private string description = "";
		private string type = "";
		private string severity = "";

		public string Number { get { return number; } set { number = value; } }
		public string Description { get { return description; } set { description = value; } }
		public string Type { get { return type; } set { type = value; } }
		public string Severity { get { return severity; } set { severity = value; } }
	}
}

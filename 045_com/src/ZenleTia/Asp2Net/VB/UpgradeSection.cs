/*
 * Named section whose Issues property returns its own list, so callers fill it in place.
 */
using System.Collections;

namespace ZenleTia.Asp2Net.VB
{
	public class UpgradeSection
	{
		private string name = "";
		private System.Collections.ArrayList sectionIssueList = new System.Collections.ArrayList();

		public UpgradeSection()
		{
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public ArrayList Issues
		{
			get
			{
				return this.sectionIssueList;
			}
		}
	}
}

/*
 * Holds one file's upgrade record: old path, new path, file type and upgrade status as strings,
 * plus lists of sections and issues. The default constructor leaves every string empty. Sections
 * and Issues return the live lists and have no setters, so callers add entries in place.
 */
using System.Collections;

namespace ZenleTia.Asp2Net.VB
{
	public class UpgradeFile
	{
		private string oldPath = "";
		private string newPath = "";
		private string fileType = "";
		private string upgraded = "";

		private System.Collections.ArrayList fileSectionList = new System.Collections.ArrayList();
		private System.Collections.ArrayList fileIssueList = new System.Collections.ArrayList();

		public UpgradeFile()
		{
		}

		public UpgradeFile(string oPath, string nPath, string fType, string upgradeStatus)
		{
			this.oldPath = oPath;
			this.newPath = nPath;
			this.fileType = fType;
			this.upgraded = upgradeStatus;
		}

		public string OldPath
		{
			get
			{
				return this.oldPath;
			}
			set
			{
				this.oldPath = value;
			}
		}

		public string NewPath
		{
			get
			{
				return this.newPath;
			}
			set
			{
				this.newPath = value;
			}
		}

		public string FileType
		{
			get
			{
				return this.fileType;
			}
			set
			{
				this.fileType = value;
			}
		}

		public string Upgraded
		{
			get
			{
				return this.upgraded;
			}
			set
			{
				this.upgraded = value;
			}
		}

		public ArrayList Sections
		{
			get
			{
				return this.fileSectionList;
			}
		}

		public ArrayList Issues
		{
			get
			{
				return this.fileIssueList;
			}
		}
	}
}

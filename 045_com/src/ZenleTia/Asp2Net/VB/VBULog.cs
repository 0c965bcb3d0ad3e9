using System;
using System.Collections;
using System.Xml;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// The Visual Basic upgrade log of the generated project, read from its XML:
	/// &lt;UpgradeLog&gt;&lt;GlobalIssues&gt;&lt;Issue Number Type Severity&gt;text&lt;/Issue&gt;...&lt;/GlobalIssues&gt;
	/// &lt;Files&gt;&lt;File OldPath NewPath FileType Upgraded&gt;&lt;Issue .../&gt;&lt;Section Name&gt;&lt;Issue .../&gt;
	/// &lt;/Section&gt;&lt;/File&gt;&lt;/Files&gt;&lt;/UpgradeLog&gt;. load throws when the file is not such a log.
	/// </summary>
	public class VBULog
	{
		private string path;
		private ArrayList globalIssues = new ArrayList();
		private ArrayList files = new ArrayList();

		public VBULog(string path)
		{
			this.path = path;
		}

		public IEnumerable GlobalIssues { get { return globalIssues; } }

		public IEnumerable Files { get { return files; } }

		public void load()
		{
			XmlDocument doc = new XmlDocument();
			// Load throws on a missing file or malformed XML before anything is cleared, so a
			// failed load keeps the previous results.
			doc.Load(path);
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "UpgradeLog")
				throw new XmlException("Not an upgrade log: " + path);
			// The lists are cleared only after the root check, so calling load again replaces them
			// instead of appending.
			globalIssues.Clear();
			files.Clear();
			// Relative paths select direct children only. An Issue outside GlobalIssues, or a File
			// outside Files, is skipped.
			foreach (XmlElement issue in doc.DocumentElement.SelectNodes("GlobalIssues/Issue"))
				globalIssues.Add(ReadIssue(issue));
			foreach (XmlElement file in doc.DocumentElement.SelectNodes("Files/File"))
			{
				// GetAttribute returns an empty string for an absent attribute, so every value is
				// set and never null. Upgraded is kept as text.
				UpgradeFile uf = new UpgradeFile(file.GetAttribute("OldPath"), file.GetAttribute("NewPath"),
					file.GetAttribute("FileType"), file.GetAttribute("Upgraded"));
				foreach (XmlElement issue in file.SelectNodes("Issue"))
					uf.Issues.Add(ReadIssue(issue));
				foreach (XmlElement section in file.SelectNodes("Section"))
				{
					UpgradeSection us = new UpgradeSection();
					us.Name = section.GetAttribute("Name");
					foreach (XmlElement issue in section.SelectNodes("Issue"))
						us.Issues.Add(ReadIssue(issue));
					uf.Sections.Add(us);
				}
				files.Add(uf);
			}
		}

		private static UpgradeIssue ReadIssue(XmlElement element)
		{
			UpgradeIssue issue = new UpgradeIssue();
			issue.Number = element.GetAttribute("Number");
			issue.Type = element.GetAttribute("Type");
			issue.Severity = element.GetAttribute("Severity");
			// InnerText joins all descendant text of the element; an empty Issue gives an empty
			// description.
			issue.Description = element.InnerText;
			return issue;
		}
	}
}

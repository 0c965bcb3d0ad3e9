using System;
using System.IO;
using System.Text;
using ZenleTia.Asp2Net.Kernel;

namespace ZenleTia.Asp2Net.VB
{
	/// <summary>
	/// The web project of the migrated site, in the output folder: its name is the migration's
	/// project name; it writes the site's web.config and packages.config.
	/// </summary>
	public class VB7Project
	{
		public const string VB_PROJ_EXT = ".vbproj";

		private string productVersion = "";
		private string projectName;
		private string directory;

		public VB7Project()
		{
			projectName = (string) Context.Instance().GetMigrationProperty("PROJECT_NAME");
			directory = (string) Context.Instance().GetMigrationProperty("OUTPUT_DIR");
		}

		public string ProductVersion
		{
			get { return productVersion; }
			set { productVersion = value; }
		}

		public string ProjectName
		{
			get { return projectName; }
			set { projectName = value; }
		}

		/// <summary>
		/// The compilation language follows GENERATE_CS.
		/// </summary>
		public void generateWebConfig()
		{
			object cs = Context.Instance().GetMigrationProperty("GENERATE_CS");
			string language = (cs is bool && (bool) cs) ? "c#" : "vb";
			StringBuilder config = new StringBuilder();
			config.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
			config.Append("<configuration>\r\n");
			config.Append("  <system.web>\r\n");
			config.Append("    <compilation defaultLanguage=\"" + language + "\" debug=\"true\" />\r\n");
			config.Append("    <customErrors mode=\"RemoteOnly\" />\r\n");
			config.Append("    <sessionState mode=\"InProc\" timeout=\"20\" />\r\n");
			config.Append("    <globalization requestEncoding=\"utf-8\" responseEncoding=\"utf-8\" />\r\n");
			config.Append("  </system.web>\r\n");
			config.Append("</configuration>\r\n");
			WriteFile("web.config", config.ToString());
		}

		/// <summary>
		/// The package list of a site that keeps its markup (no packages are named by the migration).
		/// </summary>
		public void generatePackagesConfig()
		{
			WriteFile("packages.config", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<packages>\r\n</packages>\r\n");
		}

		private void WriteFile(string name, string content)
		{
			System.IO.Directory.CreateDirectory(directory);
			File.WriteAllText(Path.Combine(directory, name), content, Encoding.UTF8);
		}
	}
}

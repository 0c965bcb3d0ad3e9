/*
 * Holds the one shared report tree plus the visiting context (current project, module and member
 * names) that the visitors read to decide where to record what they find. Instance creates the
 * report lazily under a lock. Dispose releases the data and clears the instance, so the next
 * Instance call starts a fresh, empty report. Save writes the tree as UTF-8 XML.
 */
using System;
using System.Text;
using System.Xml.Serialization;
namespace Assessment.Report
{
	public sealed class AssessmentReport
	{
		// This is a singleton that provides thread safety op-lock behavior
		private static readonly object padlock = new object();
		private bool IsDebugEnable;
		public const string MetricBlankLines = "blanks";
		public const string MetricCCBlocks = "ccblocks";
		public const string MetricCodeLines = "code";
		public const string MetricCommentLines = "comments";
		public const string MetricDefTypes = "deftypes";
		public const string MetricLayoutLines = "layout";
		public const string MetricNonStructure = "nonstructure";
		private bool _acceptIssues;
		private string _currentMemberName;

		private string _currentModuleName;

		private string _currentProjectName;

		private ReportData _data;

		private static AssessmentReport _instance;


		public static AssessmentReport Instance
		{
			get
			{
				// The lock makes the null check and the creation one step, so concurrent first
				// calls share a single instance.
				lock(padlock)
				{
					if(_instance == null)
					{
						_instance = new AssessmentReport();
						Console.WriteLine("CREATING ASSESSMENT REPORT");
					}
					return _instance;
				}
			}
		}
		public AssessmentReport()
		{
			IsDebugEnable = false;
			this._data = new ReportData();
			this._currentProjectName = string.Empty;
			this._currentModuleName = string.Empty;
			// Context names start empty rather than null, so a null check on CurrentMemberName
			// does not catch this initial state.
			this._currentMemberName = string.Empty;
		}
		public void Dispose()
		{
			this._data.Dispose();
			this._data = null;
			// Clearing the static field lets Instance build a new report; code still holding this
			// object now sees null Data.
			AssessmentReport._instance = null;
		}
		public void Save(string path)
		{
			string directory = System.IO.Path.GetDirectoryName(path);
			// A bare file name has no directory part, so nothing is created and the file is
			// written relative to the working directory.
			if(string.IsNullOrEmpty(directory) == false && System.IO.Directory.Exists(directory) == false)
			{
				System.IO.Directory.CreateDirectory(directory);
			}
			XmlSerializer serializer;
			XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace keeps the default xsi and xsd
			// declarations off the root element.
			xsn.Add(string.Empty, string.Empty);
			try
			{
				serializer = new XmlSerializer(typeof(ReportData));
			}
			catch(Exception Exc)
			{
				Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(Exc);
				Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
				Exception ex = Exc;
				// If a serializer can't be built for the report types, the failure surfaces as a
				// FormatException carrying only the original message.
				throw new FormatException(ex.Message);
			}
			if(serializer != null)
			{
				// Append is false, so an existing file at path is overwritten.
				using(System.IO.TextWriter writer = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8))
				{
					serializer.Serialize(writer, _data, xsn);
					writer.Flush();
					writer.Close();
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether we want the supported or unsupported output from the report.
		/// </summary>
		/// <value>
		/// true - Generate the supported xml report.
		/// false - Generate the unsupported xml report.
		/// </value>
		/// <remarks>
		/// A single report can only contain one of these values.  It's not both sides at the same time.
		/// </remarks>
		public bool AcceptIssues
		{
			get
			{
				return false;
			}
			set
			{
				this._acceptIssues = value;
			}
		}
		public string CurrentMemberName
		{
			get
			{
				return this._currentMemberName;
			}
			set
			{
				this._currentMemberName = value;
			}
		}
		public string CurrentModuleName
		{
			get
			{
				return this._currentModuleName;
			}
			set
			{
				this._currentModuleName = value;
			}
		}
		public string CurrentProjectName
		{
			get
			{
				return this._currentProjectName;
			}
			set
			{
				this._currentProjectName = value;
			}
		}
		public ReportData Data
		{
			get
			{
				return this._data;
			}
			set
			{
				this._data = value;
			}
		}
	}
}

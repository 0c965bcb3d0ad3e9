using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Zenletia.VBUMShell.SolutionManagement
{

	/// <summary>
	/// Type used for serializing a particular source file and its status
	/// </summary>
	public class StatusSourceFile
	{
		/// <summary>
		/// SourcePath is stored relative to the project's source path and is made absolute again on
		/// load.
		/// </summary>
		private String sourcePath = "";
		private float progress;
		/// <summary>
		/// Attribute for storing the source file progress (status)
		/// </summary>
		[XmlAttribute("Progress")]
		public float Progress
		{
			get { return progress; }
			set { progress = value; }
		}

		/// <summary>
		/// Attribute for storing the source file relative path
		/// </summary>
		[XmlAttribute("SourcePath")]
		public String SourcePath
		{
			get { return sourcePath; }
			set { sourcePath = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public StatusSourceFile()
		{
		}

		/// <summary>
		/// Source file constructor
		/// </summary>
		/// <param name="sourcePath"></param>
		/// <param name="progress"></param>
		public StatusSourceFile(String sourcePath, float progress)
		{
			SourcePath = sourcePath;
			Progress = progress;
		}
	}

	/// <summary>
	/// Type used for serializing a project and its status
	/// </summary>
	public class StatusFile
	{
        /// <summary>
        /// The name actually written is "&lt;projectName&gt;_status.xml", for example
        /// "App_status.xml" for App.vbp.
        /// </summary>
        public static string filename = "status.xml";
		public enum phase { preprocess, upgrade, full };

		private phase status;
		private String date;
		private String pcName;
		private VisualStudioVersion vsVersion;
		private TargetLanguage targetLanguage;
		private String osVersion;
		private String user;
		private String project;
		private float progress;
		private List<Warning> warnings = new List<Warning>();
		private List<StatusSourceFile> sourceFiles = new List<StatusSourceFile>();

		/// <summary>
		/// Attribute for storing the project source path
		/// </summary>
		[XmlAttribute("Project")]
		public String Project
		{
			get { return project; }
			set { project = value; }
		}

		/// <summary>
		/// Attribute for storing the current status
		/// </summary>
		[XmlAttribute("Phase")]
		public phase Status
		{
			get { return status; }
			set { status = value; }
		}

		/// <summary>
		/// Attribute storing the upgrade date
		/// </summary>
		[XmlAttribute("Date")]
		public String Date
		{
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Attribute containing the personal computer hostname activating the multiselect result
		/// </summary>
		[XmlAttribute("PCName")]
		public String PCName
		{
			get { return pcName; }
			set { pcName = value; }
		}

		/// <summary>
		/// Attribute containing the information of the Windows Operating System version 
		/// </summary>
		[XmlAttribute("OSVersion")]
		public String OSVersion
		{
			get { return osVersion; }
			set { osVersion = value; }
		}

		/// <summary>
		/// Attribute containing the Visual Studio version of the TProject
		/// </summary>
		[XmlAttribute("VSVersion")]
		public VisualStudioVersion VSVersion
		{
			get { return vsVersion; }
			set { vsVersion = value; }
		}

		/// <summary>
		/// Attribute containing the target language of the solution
		/// </summary>
		[XmlAttribute("TargetLanguage")]
		public TargetLanguage TargetLanguage
		{
			get { return targetLanguage; }
			set { targetLanguage = value; }
		}

		/// <summary>
		/// List of warnings of this project status
		/// </summary>
		[XmlElement("Warning")]
		public List<Warning> Warnings
		{
			get { return warnings; }
			set { warnings = value; }
		}

		/// <summary>
		/// List of source files inside this project
		/// Each source file has it own status,that is, all
		/// its corresponding warnings and program errors
		/// </summary>
		[XmlElement("SourceFiles")]
		public List<StatusSourceFile> SourceFiles
		{
			get { return sourceFiles; }
			set { sourceFiles = value; }
		}

		/// <summary>
		/// Attribute storing the project progress status
		/// </summary>
		[XmlElement("Progress")]
		public float Progress
		{
			get { return progress; }
			set { progress = value; }
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public StatusFile()
		{
		}

		/// <summary>
		/// Second constructor of this type
		/// </summary>
		/// <param name="theStatus"></param>
		/// <param name="theProject"></param>
		/// <param name="theWarnings"></param>
		/// <param name="path"></param>
		/// <param name="isAsp">Determines if the project is of type TASPProject</param>
		public StatusFile(phase theStatus, TUpgradeProject theProject, List<Warning> theWarnings, String path, bool isAsp, VisualStudioVersion version, TargetLanguage targetLang)
		{
			status = theStatus;
			warnings = theWarnings;

			// Queries WMI for the OS caption and version. If no result comes back, FirstOrDefault
			// returns null and the osVersion line below throws.
			ManagementObject groupsObject = null;
			string osWithoutWmi = null;
			try
			{
				groupsObject = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get().Cast<ManagementObject>().FirstOrDefault();
			}
			catch (NotImplementedException)
			{
				// Mono has no WMI: the runtime's own description of the OS is recorded instead.
				osWithoutWmi = Environment.OSVersion.VersionString;
			}
			date = DateTime.Now.ToString("G");
			pcName = Environment.MachineName;
			osVersion = osWithoutWmi ?? groupsObject.Properties["Caption"].Value.ToString() + " " + groupsObject.Properties["Version"].Value.ToString();
			user = Environment.UserName;
			project = theProject.Path;
			vsVersion = version;
			targetLanguage = targetLang;

            // The preprocess snapshot is taken only for DRARIFENProject. For full, or preprocess on
            // other project types, progress stays 0 and the file list stays empty.
            if (status.Equals(phase.preprocess) && theProject is DRARIFENProject)
            {
                progress = theProject.PreprocessProgress;
                foreach (SourceFileBasic file in theProject.SourceFilesSupported.Values)
                {
                    string relativePath = VBUpgrade.Utils.BuildRelativePath(theProject.SourcePath, file.Filename);
                    sourceFiles.Add(new StatusSourceFile(relativePath, file.PreprocessProgress));
                }
            }
            else if (status.Equals(phase.upgrade))
            {
                progress = theProject.UpgradeProgress;
                foreach (SourceFileBasic file in theProject.SourceFilesSupported.Values)
                {
                    string relativePath = VBUpgrade.Utils.BuildRelativePath(theProject.SourcePath, file.Filename);
                    sourceFiles.Add(new StatusSourceFile(relativePath, file.UpgradeProgress));
                }
            }

			// Non-ASP projects are saved only if the project file still exists on disk. ASP
			// projects are always saved.
			if (isAsp == false)
			{
				if (File.Exists(path))
				{					
					SaveToXml(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(project) + "_" + filename));
				}
				else
				{
					//Despite of the preprocess is sucessfull, in some cases the project has to be downgraded of V4 to V3 in this point and it will lost
					//all the warnings and messages generated. The error of file not found is created and the information could be lost
					Debug.WriteLine("The project was not found on disk, the status file was not created");
				}
			}
			else
			{
				SaveToXml(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(project) + "_" + filename));
			}

			Logger.Instance.AddEntry(VBUCLoggingLevel.VBUMLIFECYCLEMESSAGES, "Done creating status file for phase:" + Convert.ToString(status));
		}

		/// <summary>
		/// Allows saving the status of a project to XML
		/// </summary>
		/// <param name="path">The path to the destination file</param>
		private void SaveToXml(String path)
		{
			// Failures are logged and swallowed, so the caller cannot tell whether the file was
			// written.
			try
			{
				if (!Directory.Exists(Path.GetDirectoryName(path)))
					Directory.CreateDirectory(Path.GetDirectoryName(path));

				// UTF-16 output. If Serialize throws, Close is skipped and the file handle stays
				// open.
				XmlTextWriter theWriter = new XmlTextWriter(path, Encoding.Unicode);
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				// An empty prefix and namespace stop the serializer from adding xsi/xsd
				// declarations to the root element.
				ns.Add("", "");
				var xmler = new XmlSerializer(this.GetType());
				theWriter.Indentation = 4;
				theWriter.Formatting = Formatting.Indented;
				xmler.Serialize(theWriter, this, ns);
				theWriter.Flush();
				Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEINFORMATION, "XML status file saved in " + path);
				theWriter.Close();
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEERROR, "EXCEPTION saving status xml file: " + ex.Message);
			}
		}

		/// <summary>
		/// Allows loading the current status of a TUpgradeProject from a StatusFile
		/// </summary>
		/// <param name="theProject">The TUpgradeProject to which states belongs to</param>
		/// <param name="path">The path of the file from which read the states</param>
		public static StatusFile LoadFromXml(TUpgradeProject theProject, String path)
		{
			try
			{
				StatusFile Result = null;
				XmlDocument doc = new XmlDocument();
				// With no resolver, external entities and DTDs are not fetched while loading.
				doc.XmlResolver = null;
				doc.Load(path);

				XmlElement root = doc.DocumentElement;
				if (root != null)
				{
					// Warning elements are removed before deserializing, so loaded results always
					// have an empty Warnings list. SelectNodes returns a snapshot, so removing
					// nodes inside the loop is allowed.
					foreach (XmlNode node in root.SelectNodes("Warning"))
					{
						root.RemoveChild(node);
					}
				}
				XmlNodeReader reader = new XmlNodeReader(doc.DocumentElement);
				XmlSerializer deserializer = new XmlSerializer(typeof(StatusFile));
				Result = (StatusFile)deserializer.Deserialize(reader);
				reader.Close();

				if (Result != null)
				{ 
					if (Result.Status.Equals(phase.preprocess))
						theProject.PreprocessProgress = Result.Progress;
					else if (Result.Status.Equals(phase.upgrade))
						theProject.UpgradeProgress = Result.Progress;

					foreach (StatusSourceFile theSource in Result.SourceFiles)
					{
						String absOutputPath = VBUpgrade.Utils.BuildAbsolutePath(theProject.SourcePath, theSource.SourcePath);

						// Entries whose absolute path is not in the project's current file set are
						// silently skipped.
						if (theProject.SourceFilesSupported.ContainsKey(absOutputPath))
						{
							SourceFileBasic theSourceFile = theProject.SourceFilesSupported[absOutputPath];

							if (theSourceFile != null)
							{
								// The stored float progress is cast to a SourceStatus enum, so the
								// saved progress values are read back as status codes.
								if (Result.Status.Equals(phase.preprocess))
									theSourceFile.PreprocessStatus = (SourceStatus)theSource.Progress;
								else if (Result.Status.Equals(phase.upgrade))
									theSourceFile.UpgradeStatus = (SourceStatus)theSource.Progress;
							}
						}
					}
				}
				return Result;
			}
			catch (Exception ex)
			{
				// Any load or parse failure returns null. Callers treat null as an unreadable
				// status file.
				Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEERROR, "EXCEPTION loading status xml file: " + ex.Message);
				if (ex.InnerException != null)
					Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEERROR, "  " + ex.InnerException.ToString());
				return null;
			}
		}
	}
}

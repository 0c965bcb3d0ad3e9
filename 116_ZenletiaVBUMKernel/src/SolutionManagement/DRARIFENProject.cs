/*
 * Holds the settings of one Visual Basic project and fills them by reading its .vbp project file
 * as Key=Value lines. InspectProjectFile sends each recognised key to a helper. Reference and
 * Object lines become TExternalReference entries in References. Source file lines pass through
 * processSourceCodeFileLine to AddSourceFile, which sorts each path into the supported or
 * unsupported dictionary. Resource lines, and the .frx next to each form, go to ResourceFiles.
 * Relative paths are resolved against FullPath, which is the project file location under
 * SourcePath. XmlAttribute properties are serialized; the XmlIgnore ones are computed or rebuilt
 * by inspection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Zenletia.VBUMKernel.Interfaces;
using System.Xml.Serialization;
using Zenletia.VBUpgrade;
using System.Linq;


namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class DRARIFENProject : TUpgradeProject
    {
        #region Private members
        /// <summary>
        /// Last recorded write time of the project file, compared in UTC by NewerVersion; the
        /// default value means no time was recorded, and NewerVersion then never reports a change.
        /// </summary>
        private DateTime dateModified;
        private string preProcessPath = "";
        private string exeName = "";
        private string compatibleExe = "";
        /// <summary>
        /// Compared as an exact, case-sensitive string by isEqualGuid.
        /// </summary>
        private string referenceGuid = "";
        private string majorVersion = "";
        private string minorVersion = "";
        /// <summary>
        /// Empty until set or until the TargetGuid getter first generates one.
        /// </summary>
        private string targetGuid = "";

        /// <summary>
        /// Filled by AddResourceFile with existing files only; the list is not serialized and is
        /// rebuilt by InspectProjectFile.
        /// </summary>
        private List<FileInfo> resourceFiles = new List<FileInfo>();
        #endregion Private members

        #region Contructors
        public DRARIFENProject()
		{
		}
        #endregion Contructors

        #region NonStatic Methods
        /// <summary>
        /// Gets a value that indicates if the project has been alredy upgraded.
        /// </summary>
        /// <returns></returns>
        public virtual bool Upgraded()
        {
            // Returns false in this class; subclasses override it.
            return false;
        }
        #endregion NonStatic Methods

        #region Properties and Attributes

        #region Public properties
        /// <summary>
        /// The list of resource files (i.e. .frx, .pag) of the project.
        /// </summary>
        [XmlIgnore]
        public List<FileInfo> ResourceFiles
        {
            get
            {
                return resourceFiles;
            }
            set
            {
                resourceFiles = value;
            }
        }

        [XmlAttribute]
        public string ExeName
        {
            set
            {
                exeName = value;
                // Only this setter raises a change notification. InspectProjectFile writes the
                // exeName field directly, so parsing a project raises none.
                NotifyPropertyChanged(ExeNamePropertyName);
            }
            get
            {
                return exeName;
            }
        }

        [XmlIgnore]
        public override bool IsBinaryFileMissing
        {
            get
            {
                // A relative ExeName is looked up under SourcePath; for example, ExeName
                // "bin\app.exe" with SourcePath "C:\src" checks "C:\src\bin\app.exe".
                return !System.IO.File.Exists(System.IO.Path.IsPathRooted(ExeName) ? ExeName : System.IO.Path.Combine(SourcePath, ExeName));
            }
        }

        [XmlAttribute]
        public string PreProcessPath
        {
            set
            {
                preProcessPath = value;
            }
            get
            {
                return preProcessPath;
            }
        }

        [XmlAttribute]
        public string ReferenceGuid
        {
            get
            {
                return referenceGuid;
            }
            set
            {
                referenceGuid = value;
            }
        }

        [XmlAttribute]
        public string MajorVersion
        {
            get
            {
                return majorVersion;
            }
            set
            {
                majorVersion = value;
            }
        }

        [XmlAttribute]
        public string MinorVersion
        {
            get
            {
                return minorVersion;
            }
            set
            {
                minorVersion = value;
            }
        }

        [XmlAttribute]
        public DateTime DateModified
        {
            set
            {
                dateModified = value;
            }
            get
            {
                return dateModified;
            }
        }

        [XmlAttribute]
        public string TargetGuid
        {
            get
            {
                // Reading the property creates and stores a GUID when none is set, so the getter
                // changes state, and serializing writes a generated value.
                if (string.IsNullOrEmpty(targetGuid))
                    GenerateTargetGuid();
                return targetGuid;
            }
            set
            {
                targetGuid = value;
            }
        }

        [XmlIgnore]
        public string Version
        {
            get
            {
                // Joins the two version strings with a dot, so "1" and "0" give "1.0".
                return MajorVersion + '.' + MinorVersion;
            }
        }

        [XmlIgnore]
        public string FullPath
        {
            get
            {
                // Path is relative to SourcePath; if Path is rooted, Path.Combine returns Path
                // unchanged.
                return System.IO.Path.Combine(this.SourcePath, this.Path);
                    }
        }
        #endregion Public properties
        #endregion Properties and Attributes

        #region Non Static Methods

        public bool isEqualPath(TUpgradeProject other)
		{
			// Ordinal, case-sensitive comparison; other and other.Path must not be null.
			return other.Path.Equals(this.Path);
		}

        /// <summary>
        /// Extracts the properties of a VB project in the given absolute path and adds them to the current project.
        /// </summary>
        public void InspectProjectFile()
        {
            // A missing project file leaves every property as it was, exeName included.
            if (File.Exists(this.FullPath))
            {
                // Cleared so a name from an earlier inspection is not kept when the file has no
                // ExeName32 line.
                exeName = string.Empty;

                // Holds the Path32 folder, which is combined with the exe name after every line
                // has been read.
                string exeAlt = "";

				using (FileStream inspectfStream = new FileStream(this.FullPath, FileMode.Open, FileAccess.Read, FileShare.Read, 512))
				{
					// Encoding.Default reads the file with the system ANSI code page.
					StreamReader srReader = new StreamReader(inspectfStream, System.Text.Encoding.Default);

					// Read the all file till the end
					do
					{
						// The line is split at every '=' and only the first two pieces are used,
						// so a value that contains its own '=' is cut there; for example
						// Title="x=y" yields a value of "x with its opening quote.
						string[] tokens = srReader.ReadLine().Split("=".ToCharArray());
						if(tokens.Length >= 2)
						{
							// Keys are matched ignoring case here, while GetFilesFromProjectFile
							// matches source keys case-sensitively.
							if (tokens[0].Equals("Reference", StringComparison.InvariantCultureIgnoreCase))
							{
								this.processReferenceLine(tokens[1]);
							}
							else if (tokens[0].Equals("Type", StringComparison.InvariantCultureIgnoreCase))
							{
								this.Type = tokens[1];
							}
							else if (tokens[0].Equals("Object", StringComparison.InvariantCultureIgnoreCase))
							{
								this.processObjectReferenceLine(tokens[1]);
							}

							else if (tokens[0].Equals("Class", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("Module", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("UserControl", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("Form", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("Designer", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("PropertyPage", StringComparison.InvariantCultureIgnoreCase)
								|| tokens[0].Equals("UserDocument", StringComparison.InvariantCultureIgnoreCase))
							{
								// The raw key is passed on, and the switch in
								// processSourceCodeFileLine is case-sensitive, so a key such as
								// "form" is accepted here but stored as a Module.
								this.processSourceCodeFileLine(tokens[0], tokens[1]);
							}

							// This is the instruction to get the exe file name

							else if (tokens[0].Equals("ExeName32", StringComparison.InvariantCultureIgnoreCase))
							{
								// Quotes around the file name are removed; the folder part comes
								// from Path32 below.
								this.exeName = tokens[1].Replace("\"", "");
							}
							else if (tokens[0].Equals("CompatibleEXE32", StringComparison.InvariantCultureIgnoreCase))
							{
								this.compatibleExe = tokens[1].Replace("\"", "");
							}
							else if (tokens[0].Equals("Path32", StringComparison.InvariantCultureIgnoreCase))
							{
								exeAlt = tokens[1].Replace("\"", "");
							}
							else if (tokens[0].Equals(NamePropertyName, StringComparison.InvariantCultureIgnoreCase))
							{
								// NamePropertyName doubles as the .vbp key for the project name.
								this.Name = tokens[1].Replace("\"", "");
							}
							else if (tokens[0].Equals("MajorVer", StringComparison.InvariantCultureIgnoreCase))
							{
								this.MajorVersion = tokens[1];
							}
							else if (tokens[0].Equals("MinorVer", StringComparison.InvariantCultureIgnoreCase))
							{
								this.MinorVersion = tokens[1];
							}
							else if (tokens[0].Equals("HelpFile", StringComparison.InvariantCultureIgnoreCase))
							{
								string helpfile = tokens[1].Replace("\"", "");
								// An empty HelpFile value is stored as
								// TUpgradeProject.EMPTY_HELPFILE rather than as an empty string.
								if (helpfile.Length == 0)
									this.HelpFile = TUpgradeProject.EMPTY_HELPFILE;
								else
									this.HelpFile = helpfile;
							}
							else if (tokens[0].Equals("ResFile32", StringComparison.InvariantCultureIgnoreCase))
							{
								// The raw value, quotes included, is cleaned and resolved by
								// AddResourceFile.
								this.AddResourceFile(tokens[1]);
							}
						}
					} while (!srReader.EndOfStream);

					// The line Execuatble File in the .vbp file option is a sub section of the Path32 option
					if (!string.IsNullOrEmpty(exeName) && !string.IsNullOrEmpty(exeAlt) )
					{
						// Puts the Path32 folder in front of the exe name and adds a backslash
						// only when one is missing; "..\bin" and "app.exe" give "..\bin\app.exe".
						exeName = exeAlt + (exeAlt.EndsWith("\\") ? "" : "\\") + exeName;
					}
					if (!string.IsNullOrEmpty(exeName))
					{
						// Relative names are resolved by Utils.BuildAbsolutePath against the
						// project file path.
						exeName = Utils.BuildAbsolutePath(this.FullPath, exeName);
					}
					
                    // Keep the exe file name relative to allow the repository to be moved
                    if (exeName.Contains(SourcePath))
                    {
                        // Removes every occurrence of SourcePath, so "C:\src\bin\app.exe" with
                        // SourcePath "C:\src" becomes "\bin\app.exe", which IsBinaryFileMissing
                        // then combines with SourcePath again.
                        exeName = exeName.Replace(SourcePath, "");
                    }
                  
                }
            }
        }

        /// <summary>
        /// Strips quotes, resolves a relative path against the project file, and adds the file only
        /// if it exists. Any exception is swallowed, so a malformed path is simply skipped. Nothing
        /// checks for duplicates, so a file listed twice is added twice.
        /// </summary>
        private void AddResourceFile(string resourcePath)
        {
            try
            {
                resourcePath = resourcePath.Replace("\"", "");
                
                // build absolute path
                if (!System.IO.Path.IsPathRooted(resourcePath))
                    resourcePath = Utils.BuildAbsolutePath(System.IO.Path.Combine(this.SourcePath, this.Path), resourcePath);
                
                if (File.Exists(resourcePath))
                    ResourceFiles.Add(new FileInfo(resourcePath));
            }
            catch (Exception){ }
        }

        /// <summary>
        /// Extract all the c# or vb.net files declared in the project file.
        /// </summary>
        public void GetFilesFromProjectFile()
        {
            // Collects only the source file entries; unlike InspectProjectFile it does not reset
            // exeName, and it matches keys case-sensitively. Files already known are skipped by
            // AddSourceFile.
            if (File.Exists(this.FullPath))
            {
                using (FileStream inspectfStream = new FileStream(this.FullPath, FileMode.Open, FileAccess.Read, FileShare.Read, 512))
                {
                    StreamReader srReader = new StreamReader(inspectfStream, System.Text.Encoding.Default);

                    // Read the all file till the end
                    do
                    {
                        string[] tokens = srReader.ReadLine().Split("=".ToCharArray());
                        if (tokens.Length >= 2)
                        {
                            if (tokens[0].Equals("Class")
                                || tokens[0].Equals("Module")
                                || tokens[0].Equals("UserControl")
                                || tokens[0].Equals("Form")
                                || tokens[0].Equals("Designer")
                                || tokens[0].Equals("PropertyPage")
                                || tokens[0].Equals("UserDocument"))
                            {
                                this.processSourceCodeFileLine(tokens[0], tokens[1]);
                            }
                        }
                    } while (!srReader.EndOfStream);
                }
            }
        }
        /// <summary>
        /// A value starting with "*\A" is a project reference and is added by
        /// referenceOrObjectToVBP. Any other value is split at '#'. For example,
        /// "*\G{ID}#2.0#0#C:\x.dll#X Lib" gives field 0 as the GUID source, field 1 as the version,
        /// the second-to-last field as the file and field 4 as the friendly name. Values with fewer
        /// fields throw; the catch writes the message to the console and the reference is not
        /// added.
        /// </summary>
        private void processReferenceLine(string line)
        {
            try
            {
                if (line.StartsWith("*\\A"))
                {
                    TExternalReference foundReferenceOrObject = referenceOrObjectToVBP(line);
                    foundReferenceOrObject.RefType = "project-reference";
                }
                else
                {
                    TExternalReference extRef = new TExternalReference();
                    string[] refNameAndFile = line.Split("#".ToCharArray());

                    string fileForSubreference = string.Empty;
                    // The second-to-last field is used for the path, so the friendly name is
                    // expected to be the last field.
                    string pathWithoutSubReference = Utils.FixFileNamePath(refNameAndFile[refNameAndFile.Length - 2],
                    out fileForSubreference);

                    //Check also for Subreference in the path
                    extRef.AbsolutePath = Utils.BuildAbsolutePath(
                        System.IO.Path.Combine(this.SourcePath, this.Path), pathWithoutSubReference);
                    extRef.SubReference = fileForSubreference;

                    // The GUID is taken from the first '{' onward; for "*\G{ID}" this gives
                    // "{ID}".
                    extRef.Guid = refNameAndFile[0].Substring(refNameAndFile[0].IndexOf('{'));

                    extRef.MajorVersion = refNameAndFile[1].Contains(".") ? refNameAndFile[1].Split(".".ToCharArray())[0] : refNameAndFile[1];
                    // "2.0" gives major 2 and minor 0; a version without a dot keeps the whole
                    // field as major, and minor defaults to "0".
                    extRef.MinorVersion = refNameAndFile[1].Contains(".") ? refNameAndFile[1].Split(".".ToCharArray())[1] : "0";
                    extRef.FriendlyName = refNameAndFile[4];

                    // Complete missing information.
                    extRef.RefType = "reference";

                    this.References.Add(extRef);
                }
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Handles three Object line forms. "*\A" marks a project object. A value containing '{'
		/// has the form "{ID}#1.0#0; file.ocx": the part before ';' gives the GUID and version, and
		/// the trimmed part after it gives the file and the friendly name. Any other value is
		/// treated as a file and class pair and is resolved through GetProjectTypeLibGuidProgID.
		/// Exceptions are written to the console and the entry is dropped.
		/// </summary>
		private void processObjectReferenceLine(string line)
		{
			try
			{
				//line like '*\A[path-to-directory\project_name.vbp]'
				if (line.StartsWith("*\\A"))
				{
					TExternalReference extRef = referenceOrObjectToVBP(line);
					extRef.RefType = "project-object";
				}
				else if (line.Contains("{"))
				{
					string[] refNameAndFile = line.Split(";".ToCharArray());

					string[] refGuidMinorMajorReferenceName = refNameAndFile[0].Split("#".ToCharArray());
					TExternalReference extRef = new TExternalReference();
					string fileForReference = string.Empty;
					string pathWithoutSubReference = Utils.FixFileNamePath(refNameAndFile[1].Trim(),
					out fileForReference);
					// The path is resolved only when it contains a backslash; a bare file name
					// such as "x.ocx" is stored as written.
					extRef.AbsolutePath = (pathWithoutSubReference.Contains("\\") ? Utils.BuildAbsolutePath(
					System.IO.Path.Combine(this.SourcePath, this.Path), pathWithoutSubReference) :
					pathWithoutSubReference); //Check also for Subreference in the path

					extRef.Guid = refGuidMinorMajorReferenceName[0].Substring(refGuidMinorMajorReferenceName[0].IndexOf('{'));
					extRef.MajorVersion = refGuidMinorMajorReferenceName[1].Contains(".") ? refGuidMinorMajorReferenceName[1].Split(".".ToCharArray())[0] : refGuidMinorMajorReferenceName[1];
					// Unlike reference lines, a version without a dot uses the whole field as both
					// the major and the minor version.
					extRef.MinorVersion = refGuidMinorMajorReferenceName[1].Contains(".") ? refGuidMinorMajorReferenceName[1].Split(".".ToCharArray())[1] : refGuidMinorMajorReferenceName[1];
					extRef.FriendlyName = refNameAndFile[1].Trim();
					extRef.SubReference = fileForReference;

					extRef.RefType = "object";

					this.References.Add(extRef);

				}
				else
				{
					string[] refFileNameTypeAndLib = line.Split(";".ToCharArray());
					string guid, majorVersion, minorVersion, clsidModule;
					string progId = GetProjectTypeLibGuidProgID(refFileNameTypeAndLib[0],
						out guid, out majorVersion, out minorVersion, out clsidModule);

					// The entry is added only when a non-empty prog id is found; that id is stored
					// as the Guid, and the version and path are left blank.
					if (!string.IsNullOrEmpty(progId))
					{
						TExternalReference extRef = new TExternalReference();
						extRef.Guid = progId;

						extRef.MajorVersion = "";
						extRef.MinorVersion = "";

						extRef.FriendlyName = refFileNameTypeAndLib[1];
						extRef.AbsolutePath = "";
						extRef.RefType = "object";
						this.References.Add(extRef);
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

        /// <summary>
        /// Removes the "*\A" marker, resolves the remaining path against the project file, and adds
        /// the entry to References before returning it; callers then set RefType.
        /// </summary>
        private TExternalReference referenceOrObjectToVBP(string line)
        {
            TExternalReference extRef = new TExternalReference();
            line = line.Replace("*\\A", "");

            extRef.AbsolutePath = Utils.BuildAbsolutePath(System.IO.Path.Combine(this.SourcePath, this.Path), line);
            
            this.References.Add(extRef);
            return extRef;
        }

        /// <summary>
        /// Process the line the project that contains a file used by the project.
        /// </summary>
        /// <param name="line"></param>
        private void processSourceCodeFileLine(string type, string line)
        {
            // Module is the fallback for a type that matches no case, such as a key in different
            // letter case.
            SourceTypeFromVBProject fileType = SourceTypeFromVBProject.Module;
            switch (type)
            {
                case "Class":
                    fileType = SourceTypeFromVBProject.Class;
                    break;
                case "Module":
                    fileType = SourceTypeFromVBProject.Module;
                    break;
                case "UserControl":
                    fileType = SourceTypeFromVBProject.UserControl;
                    break;
                case "Form":
                    fileType = SourceTypeFromVBProject.Form;
                    break;
                case "Designer":
                    fileType = SourceTypeFromVBProject.Designer;
                    break;
                case "PropertyPage":
                    fileType = SourceTypeFromVBProject.PropertyPage;
                    break;
                case "UserDocument":
                    fileType = SourceTypeFromVBProject.UserDocument;
                    break;
            }

            //ProjClass;Name
            string[] tokens = line.Split(";".ToCharArray());
            // A "Name; file" value uses the part after ';', so "CMain; CMain.cls" gives
            // "CMain.cls"; otherwise the whole value is used. A value with three or more parts
            // also falls back to its first part.
            string filePath = Utils.BuildAbsolutePath(
                System.IO.Path.Combine(this.SourcePath, this.Path),
                tokens.Length == 2 ? tokens[1].Trim() : tokens[0].Trim());
            AddSourceFile(filePath, fileType);

            // A form's binary resource is expected beside it, with the same base name and the
            // extension .frx; for example "C:\p\Form1.frm" looks for "C:\p\Form1.frx".
            if (fileType == SourceTypeFromVBProject.Form)
            {
                //add the associated form binary resource file (.frx)
                string file = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath), System.IO.Path.GetFileNameWithoutExtension(filePath) + ".frx");
                if (File.Exists(file))
                    AddResourceFile(file);
            }
        }

        /// <summary>
        /// The full path is the key, and it is checked in both dictionaries, so a file is stored
        /// once. SourceFileBasic decides through Supported which dictionary receives it.
        /// </summary>
        protected virtual void AddSourceFile(string filePath, SourceTypeFromVBProject type)
        {
            if (!(this.SourceFilesSupported.ContainsKey(filePath)) && !(this.SourceFilesUnsupported.ContainsKey(filePath)))
            {
                SourceFileBasic file = new SourceFileBasic(filePath, type, this);
                if (file.Supported)
                    this.SourceFilesSupported.Add(filePath, file);
                else
                    this.SourceFilesUnsupported.Add(filePath, file);
            }
        }

		public bool isEqualGuid(DRARIFENProject other)
		{
			// Ordinal, case-sensitive comparison of ReferenceGuid; other must not be null.
			return other.ReferenceGuid.Equals(ReferenceGuid);
		}

		public override string ToString()
		{
			// Shows the executable's file name when one is known, otherwise the project Name.
			if (string.IsNullOrEmpty(exeName))
				return Name;
			return System.IO.Path.GetFileName(exeName);
		}

		/// <summary>
		/// Returns true only when a modified time is already recorded and the project file under
		/// sourcePath was written later, in UTC. It then stores the new time, so a second call
		/// returns false until the file changes again; for example, a stored 10:00 and a file
		/// written at 10:05 give true once.
		/// </summary>
		public bool NewerVersion(string sourcePath)
		{
			var vbproj = this;
			if (vbproj != null)
			{
				string file_path = System.IO.Path.Combine(sourcePath, Path);
				if (File.Exists(file_path))
				{
					FileInfo info = new FileInfo(file_path);
					var date = vbproj.DateModified;
					if (!date.Equals(default(DateTime)) && info.LastWriteTimeUtc > vbproj.DateModified)
					{
						vbproj.DateModified = info.LastWriteTimeUtc;
						Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO, "Refreshing project " + Path);
						return true;
					}
				}

			}
			return false;
		}

		/// <summary>
		/// Line counts are reset and then accumulated file by file, and the total is announced once
		/// at the end. An exception stops the loop, is logged, and skips the notification.
		/// </summary>
		public override void InspectSourceCodeFiles()
		{
			try
			{
				ResetLineCounts();

                foreach (SourceFileBasic sourceCodeFile in this.SourceFilesAll.Values)
                {
                    sourceCodeFile.InspectSourceCode(this);
                    CountCurrentFileLines(sourceCodeFile);
                }
                NotifyPropertyChanged(TotalCodeLinesPropertyName);
			}
			catch (Exception e)
			{
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR, "Exception inspecting source code files. " + e.Message);
			}
		}

        /// <summary>
        /// Returns false in this class; subclasses override it.
        /// </summary>
        public virtual bool Preprocessed(string outputPath, bool generateCS)
        {
            return false;
        }

        public void GenerateTargetGuid()
        {
            // The result is uppercase and wrapped in braces, like "{0F1A...}". It is stored
            // through the TargetGuid setter.
            this.TargetGuid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        }

        #endregion Non Static Methods
    }
}

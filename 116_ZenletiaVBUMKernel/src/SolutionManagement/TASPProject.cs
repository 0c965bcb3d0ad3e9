/*
 * An upgrade project made of ASP pages. It scans a directory tree for .asp files, keeps their
 * paths relative to SourcePath and Path in AspFiles (serialized as ASPFile elements), and creates
 * a SourceFileBasic entry for each supported file. InspectSourceCodeFiles rebuilds those entries
 * from AspFiles when the counts differ. It then runs ASPFileInspector on each file, stores the
 * results, and raises the total code lines change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class TASPProject : TUpgradeProject
	{
		private List<TASPFile> aspFiles = new List<TASPFile>();
		public TASPProject()
		{
		}

		public virtual bool Upgraded()
		{
			return false;
		}


		[XmlElement("ASPFile", typeof(TASPFile))]
		public List<TASPFile> AspFiles
		{
			get { return aspFiles; }
			set { aspFiles = value; }
		}

		public bool AddSourceFiles(DirectoryInfo dInfo)
		{
			return AddSourceFilesSupported(dInfo, new Dictionary<string, string>());
		}

		public bool AddSourceFilesSupported(DirectoryInfo dInfo, Dictionary<string, string> directoryProcessed)
		{
			// A three-letter extension pattern also matches longer extensions such as .aspx, so
			// the loop checks that the name really ends in ".asp".
			FileInfo[] filesfound = dInfo.GetFiles("*.asp", SearchOption.AllDirectories);
			bool hasASPFiles = false;
			foreach (FileInfo file in filesfound)
			{
				if (file.FullName.ToLower().EndsWith(".asp"))
				{
					hasASPFiles = true;
					if (!directoryProcessed.ContainsKey(file.DirectoryName))
					{
						directoryProcessed.Add(file.DirectoryName, "");
					}
					TASPFile aspFile = new TASPFile();
					// Removing the combined prefix leaves the path starting with a separator,
					// which the plain concatenation in InspectSourceCodeFiles depends on.
					aspFile.FilePath = file.FullName.Replace(System.IO.Path.Combine(SourcePath, Path), "");
					AspFiles.Add(aspFile);
					AddSourceFileSupported(file);
				}
			}
			return hasASPFiles;
		}



		public virtual void AddSourceFileSupported(FileInfo fileName)
		{
			if (!SourceFilesSupported.ContainsKey(fileName.FullName))
			{
				var sourceFileItem = new SourceFileBasic(fileName.FullName, SourceTypeFromVBProject.Asp, this);
				if (sourceFileItem.Supported)
				{
					SourceFilesSupported.Add(fileName.FullName, sourceFileItem);
				}
			}
		}

		public override void InspectSourceCodeFiles()
		{
			ResetLineCounts();
			// The entries are rebuilt from the serialized paths when their number differs from
			// AspFiles, for example after the project is loaded from XML.
			if (SourceFilesSupported.Count != AspFiles.Count)
			{
				SourceFilesSupported.Clear();
				SourceFilesUnsupported.Clear();
				foreach (TASPFile fileName in AspFiles)
				{
					string fileFullName = System.IO.Path.Combine(SourcePath, Path);
					fileFullName = fileFullName + fileName.FilePath;
					this.AddSourceFileSupported(new FileInfo(fileFullName));
				}
			}
			foreach (var aspsourcefile_item in this.SourceFilesSupported.Values)
			{
				ASPFileInspector scriptinspector = new ASPFileInspector(aspsourcefile_item.Filename, this);
				scriptinspector.CountLines();
				// One-line inline handlers are added to the totals of their language.
				aspsourcefile_item.SetASPCodeLinesInfo(scriptinspector.vbScriptLines + scriptinspector.oneLineVBScript,
					scriptinspector.blankLines,
					scriptinspector.commentLines,
					scriptinspector.jScriptLines + scriptinspector.oneLineJScript,
					scriptinspector.htmlLines);
				CountCurrentFileLines(aspsourcefile_item);
				scriptinspector = null;
			}
			this.NotifyPropertyChanged(TotalCodeLinesPropertyName);
		}
	}
}

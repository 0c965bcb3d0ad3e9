/*
 * ASP project that stores each source file as a SourceFileUpgrade, so upgrade status can be set
 * per file. Progress reports arrive through NotifyFileProgress, which updates the file's status
 * and recomputes the project's mean progress. Upgraded reads the saved status file to restore
 * state, and DeletePreviousStatusFile and ResetUpgradeStatus clear it.
 */
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.IO;
using System.Windows;

namespace Zenletia.VBUMShell.SolutionManagement
{
	public class TASPUpgradeProject : TASPProject
	{
		/// <summary>
		/// We have to creates the SourceFiles with special object type to allows the access to the extra information 
		/// like status and warnings only in this project type and don't increase the memory consume in projects that doesn't upgrade. 
		/// </summary>
		public override void AddSourceFileSupported(FileInfo fileName)
		{
			// Keyed by the full path, so NotifyFileProgress must be given full paths to find a
			// file.
			this.SourceFilesSupported.Add(fileName.FullName, new SourceFileUpgrade(fileName.FullName, SourceTypeFromVBProject.ASP, this));
		}

		public string GetUpgradeStatusFilePath(String outputPath)
		{
			// OutputPath and the file name are joined by string concatenation.
			return System.IO.Path.Combine(outputPath, OutputPath) + System.IO.Path.GetFileNameWithoutExtension(Path) + "_" + StatusFile.filename;
		}

		public override void DeletePreviousStatusFile(String solutionOutputPath)
		{
			// Progress and the done flag are cleared below whether or not a file was found.
			String theFilePath = GetUpgradeStatusFilePath(solutionOutputPath);

			if (File.Exists(theFilePath))
			{
				File.Delete(theFilePath);
				UpgradeDone = false;
				Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEINFORMATION, "Previous status file " + theFilePath + " deleted.");
			}
			else
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEINFORMATION, "Previous status file " + theFilePath + " not found!");
			}

			UpgradeProgress = 0f;
			UpgradeDone = false;
		}

		public void UpdateProgressValues()
		{
			// Mean of UpgradeProgress over supported files only, e.g. files at 100, 50 and 0 give
			// 50.
			float progress = 0;
			int SupportedFiles = 0;

			foreach (SourceFileBasic theSOurceFile in SourceFilesSupported.Values)
			{
				if (theSOurceFile.Supported)
				{
					SupportedFiles++;
					progress = progress + theSOurceFile.UpgradeProgress;
				}
			}
			UpgradeProgress = progress / SupportedFiles;
		}

		public void NotifyFileProgress(string sourceFile, string targetFile, int status)
		{
            try
            {                
                // Unknown paths, and entries that are not SourceFileUpgrade, are skipped without
                // notice.
                if (this.SourceFilesSupported.ContainsKey(sourceFile))
				    {
                    SourceFileBasic theSourceFile = this.SourceFilesSupported[sourceFile];
                    if (theSourceFile is SourceFileUpgrade)
                    {
                        SourceFileUpgrade theSourceFileUpgrade = theSourceFile as SourceFileUpgrade;
                        if (theSourceFileUpgrade != null)
                        {
                            // The int status is mapped to a SourceStatus for the current step,
                            // then project progress is recomputed.
                            theSourceFileUpgrade.SetStatus(CurrentStep, status, targetFile);
                            UpdateProgressValues();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEERROR, "Exception updating file status: " + ex.Message);
            }
		}

		public override bool Upgraded(String outputPath, bool generateCS, bool resetUpgProgress)
		{
			// Unlike GetUpgradeStatusFilePath, this joins the name with Path.Combine.
			String filePath = System.IO.Path.Combine(System.IO.Path.Combine(outputPath, OutputPath), statusFileName());

			if (File.Exists(filePath))
			{
                // On success LoadFromXml has already written saved progress and per-file statuses
                // into this project.
                StatusFile statusFile = StatusFile.LoadFromXml(this, filePath);
                if (statusFile != null)
                {
                    UpgradeDone = true;
                    LastUpgradedTarget = statusFile.TargetLanguage;
                    LastUpgradedVSVersion = statusFile.VSVersion;
                    return true;
                }
                else
                {
                    // An unreadable file resets state like a missing file, but also logs a
                    // warning.
                    ResetUpgradeStatus(resetUpgProgress);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.TRACEWARNING, "Status file could not be read. (" + filePath + ")");
                }
			}
			else
			{
				ResetUpgradeStatus(resetUpgProgress);
				return false;
			}
            return false;
		}

		public void ResetUpgradeStatus(bool resetUpgProgress)
		{
			// When the flag is false nothing changes; otherwise each file's UpgradeStatus goes to
			// the enum's zero value.
			if (resetUpgProgress)
			{
				UpgradeDone = false;
				UpgradeProgress = 0;

				foreach (SourceFileBasic theSourceFile in SourceFilesSupported.Values)
				{
					theSourceFile.UpgradeStatus = 0;
				}
			}
		}

		public String statusFileName()
		{
			return System.IO.Path.GetFileNameWithoutExtension(Path) + "_" + StatusFile.filename;
		}

		public TASPUpgradeProject()
		{
		}
	}
}

/*
 * Tracks a VB project through its preprocess and upgrade phases, and decides whether each phase
 * has already run by reading a per-project XML status file under the output directory. Source
 * files are sorted into supported and unsupported maps when they are registered. Per-file
 * notifications set a file's status for the current step, and the project's progress is then
 * recomputed as the average of its supported files. The status file name is the project file name
 * without extension, then "_", then StatusFile.filename.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.IO;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class DRARIFENUpgradeProject : DRARIFENProject
    {
        public DRARIFENUpgradeProject():base(){
        }

        /// <summary>
        /// Registers each path once. A path already in either map is ignored, so a duplicate keeps
        /// its first classification. The new SourceFileUpgrade's Supported flag decides which map
        /// receives it.
        /// </summary>
        protected override void AddSourceFile(string filePath, SourceTypeFromVBProject type)
        {
            if (!SourceFilesSupported.ContainsKey(filePath) && !SourceFilesUnsupported.ContainsKey(filePath))
            {
                SourceFileUpgrade f = new SourceFileUpgrade(filePath, type, this);
                if (f.Supported)
                    SourceFilesSupported.Add(filePath, f);
                else SourceFilesUnsupported.Add(filePath, f);
            }
        }

        /// <summary>
        /// Returns true only when the status file exists and parses, names this project, is in the
        /// preprocess phase, has a generated project file beside it, and records progress of at
        /// least 1. In that case the stored progress is kept. Every other path, including an
        /// exception, sets the preprocess status to false and 0.
        /// </summary>
        public override bool Preprocessed(String outputPath, bool generateCS)
        {
            try
            {
                // For a project file named App, this is outputPath/PreProcessPath/App_ followed by
                // StatusFile.filename.
                String preprocessPath = System.IO.Path.Combine(System.IO.Path.Combine(outputPath, PreProcessPath), statusFileName());
                if (File.Exists(preprocessPath))
                {
                    StatusFile status = StatusFile.LoadFromXml(this, preprocessPath);
                    if (status != null)
                    {
                        // The expected output is App.csproj when generateCS is true and App.vbproj
                        // otherwise, in the status file's own directory.
                        if (status.Project.Equals(this.Path) && status.Status.Equals(StatusFile.phase.preprocess) &&
                           (File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(preprocessPath), System.IO.Path.GetFileNameWithoutExtension(this.Path) + (generateCS ? ".csproj" : ".vbproj"))) && status.Progress >= 1))
                        {
                            SetPreprocessStatus(true, status.Progress);
                            return true;
                        }
                    }
                    else
                    {
                        // A null result from LoadFromXml is treated as an unreadable file.
                        Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_ERROR, "Status file could not be read. (" + preprocessPath + ")");
                        SetPreprocessStatus(false, 0);
                        return false;
                    }
                }
                else
                {
                    SetPreprocessStatus(false, 0);
                    return false;
                }

            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so control falls through to the reset
                // below.
                Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_ERROR, "Error setting preprocess status " + e.Message);
            }
            SetPreprocessStatus(false, 0);
            return false;
        }

        public string GetPreprocessStatusFilePath(String outputPath)
        {
            // The file name is concatenated directly after the combined directory, with no
            // separator inserted by Path.Combine.
            return System.IO.Path.Combine(outputPath, PreProcessPath) + System.IO.Path.GetFileNameWithoutExtension(this.Path) + "_" + StatusFile.filename;
        }

        public string GetUpgradeStatusFilePath(String outputPath)
        {
            return System.IO.Path.Combine(outputPath, OutputPath) + System.IO.Path.GetFileNameWithoutExtension(this.Path) + "_" + StatusFile.filename;
        }

        /// <summary>
        /// Deletes the upgrade-phase status file if it exists. Progress and the done flag are reset
        /// whether or not the file was found.
        /// </summary>
        public override void DeletePreviousStatusFile(String solutionOutputPath)
        {
            String filePath = GetUpgradeStatusFilePath(solutionOutputPath);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
                UpgradeDone = false;
                Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_TRACE, "Previous status file " + filePath + " deleted.");
            }
            else
                Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_TRACE, "Previous status file " + filePath + " not found!");
            UpgradeProgress = 0;
            UpgradeDone = false;
        }
        
        /// <summary>
        /// On a match, the status file's phase must be upgrade, and the stored target language and
        /// VS version are copied onto the project. A missing or unreadable file calls
        /// ResetUpgradeStatus. A readable file that doesn't match returns false without any reset.
        /// </summary>
        public override bool Upgraded(string outputPath, bool generateCS, bool resetUpgProgress)
        {
            String upgradePath = System.IO.Path.Combine(System.IO.Path.Combine(outputPath, OutputPath), statusFileName());
            if (File.Exists(upgradePath))
            {
                StatusFile status = StatusFile.LoadFromXml(this, upgradePath);
                if (status != null)
                {
                    if (status.Project.Equals(this.Path) && status.Status.Equals(StatusFile.phase.upgrade) &&
                        File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(upgradePath), System.IO.Path.GetFileNameWithoutExtension(this.Path) + (generateCS ? ".csproj" : ".vbproj"))))
                    {
                        UpgradeDone = true;
                        LastUpgradedTarget = status.TargetLanguage;
                        LastUpgradedVSVersion = status.VSVersion;
                        return true;
                    }
                }
                else
                {
                    ResetUpgradeStatus(resetUpgProgress);
                    Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_WARNING, "Status file could not be read. (" + upgradePath + ")");
                }
            }
            else
            {
                ResetUpgradeStatus(resetUpgProgress);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the flag is false. Otherwise it also marks every supported file
        /// NOT_PROCESSED, so per-file progress starts over.
        /// </summary>
        public void ResetUpgradeStatus(bool resetUpgProgress)
        {
            if (resetUpgProgress)
            {
                UpgradeDone = false;
                UpgradeProgress = 0;
                foreach (SourceFileBasic f in SourceFilesSupported.Values)
                {
                    f.UpgradeStatus = SourceStatus.NOT_PROCESSED;
                }
            }
        }

        public string statusFileName()
        {
            return System.IO.Path.GetFileNameWithoutExtension(this.Path) + "_" + StatusFile.filename;
        }
        
        /// <summary>
        /// Recalculates project's progress based on its files' individual progress
        /// </summary>
        public void UpdateProgressValues()
        {
            // Only the Preprocess and Upgrade steps recompute a value. Any other step leaves both
            // progress values unchanged.
            if (CurrentStep.Equals(UpgradeStep.Preprocess))
            {
                float progress = 0.0f;
                int els = 0;
                foreach (SourceFileBasic f in base.SourceFilesSupported.Values)
                {
                    if (f.Supported)
                    {
                        els++;
                        progress += f.PreprocessProgress;
                    }
                }
                // Example: two supported files at 100 and 50 give 150 / 2 = 75.
                PreprocessProgress = progress / els; //we need to get 100 if all individual progresses were 100. 
            }
            else if (CurrentStep.Equals(UpgradeStep.Upgrade))
            {
                float progress = 0.0f;
                int els = 0;
                foreach (SourceFileBasic f in SourceFilesSupported.Values)
                {
                    if (f.Supported)
                    {
                        els++;
                        progress += f.UpgradeProgress;
                    }
                }
                UpgradeProgress = progress / els;
            }
        }

        /// <summary>
        /// Ignores paths not in the supported map and entries that aren't SourceFileUpgrade. The
        /// integer status is applied under CurrentStep, and any exception is logged and swallowed.
        /// </summary>
        public void NotifyFileProgress(string sourceFile, string targetFile, int status)
        {
            try
            {
                if (SourceFilesSupported.ContainsKey(sourceFile))
                {
                    SourceFileBasic f = SourceFilesSupported[sourceFile];
                    if (f is SourceFileUpgrade)
                    {
                        SourceFileUpgrade fUpg = f as SourceFileUpgrade;
                        if (fUpg != null)
                        {
                            fUpg.SetStatus(CurrentStep, status, targetFile);
                            // The project total is recomputed after every file update, so it
                            // always reflects the latest notification.
                            UpdateProgressValues();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.LOGGINGLEVEL_ERROR, "Exception updating file status: " + e.Message);
            }
        }


    }
}

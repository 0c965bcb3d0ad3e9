using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Xml.Serialization;

namespace Zenletia.VBUMShell.SolutionManagement
{
	/// <summary>
	/// Source file variant that tracks preprocess and upgrade status, created only for projects
	/// that are upgraded.
	/// </summary>
	public class SourceFileUpgrade : SourceFileBasic
	{
		public SourceFileUpgrade(string name, SourceTypeFromVBProject sourceType, TUpgradeProject parentProject)
            : base(name, sourceType, parentProject)
		{
		}

		/// <summary>
		/// This method set the status code of the object (How it was preprocessed, and how it was upgraded). 
		/// </summary>
		/// <param name="CurrentStep">Steps can be either Preprocess (0) or Upgrade (1)</param>
		/// <param name="status">Status code to be set on the object</param>
		public void SetStatus(UpgradeStep CurrentStep, SourceStatus status)
		{
			// Any step other than preprocess or upgrade is ignored and changes no status.
			if (CurrentStep.Equals(UpgradeStep.preprocess))
				PreprocessStatus = status;
			else if (CurrentStep.Equals(UpgradeStep.upgrade))
				UpgradeStatus = status;
		}

		/// <summary>
		/// This method set the status of the object deducing the appropiate status from the number of warnings of the error codes
		/// </summary>
		/// <param name="CurrentStep">Steps can be either Preprocess (0) or Upgrade (1)</param>
		/// <param name="status">Warnings Number or Error code</param>
		public void SetStatus(UpgradeStep CurrentStep, int status, string targetFile)
		{
			// Maps numeric codes reported during processing to statuses. Codes outside 0–13 map to
			// UpgradeUnknown.
			switch (status)
			{
				case 0:
					SetStatus(CurrentStep, SourceStatus.Preprocessed);
					break;
				case 1:
					SetStatus(CurrentStep, SourceStatus.PreprocessedWithWarnings);
					break;
				case 2:
					SetStatus(CurrentStep, SourceStatus.PreprocessFail);
					break;
				case 3:
					SetStatus(CurrentStep, SourceStatus.PreprocessSkipped);
					break;
				case 4:
					SetStatus(CurrentStep, SourceStatus.UpgradeFail);
					break;
				case 5:
					SetStatus(CurrentStep, SourceStatus.UpgradeSkipped);
					break;
				case 6:
					SetStatus(CurrentStep, SourceStatus.UpgradedWithWarnings);
					break;
				case 7:
					SetStatus(CurrentStep, SourceStatus.ConversionFail);
					break;
				case 8:
					SetStatus(CurrentStep, SourceStatus.ConversionSkip);
					break;
				case 9:
					SetStatus(CurrentStep, SourceStatus.Converted);
					break;
				case 10:
					SetStatus(CurrentStep, SourceStatus.ConvertedWithWarnings);
					break;
				case 11:
					SetStatus(CurrentStep, SourceStatus.GenerationFail);
					break;
				case 12:
					SetStatus(CurrentStep, SourceStatus.Generated);
					break;
				case 13:
                    FileInfo f = new FileInfo(targetFile);
                    // .resx files and files already marked Upgraded are skipped. This keeps a
                    // repeated code 13 from counting effective lines into the licence metadata
                    // twice.
                    if (f.Extension.ToLower() != ".resx" && UpgradeStatus != SourceStatus.Upgraded) { 
					    LicenseDetails.Instance.UpdateMetadata(LineCounts.GetEffectiveLines());
					    SetStatus(CurrentStep, SourceStatus.Upgraded);
                    }    
					break;
				default:
					SetStatus(CurrentStep, SourceStatus.UpgradeUnknown);
					break;
			}
		}		
	}
}

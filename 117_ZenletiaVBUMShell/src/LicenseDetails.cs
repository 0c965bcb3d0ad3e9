/*
 * Wraps the license engine in a lazily created singleton that exposes license facts such as dates,
 * company, line limits, enabled features and fingerprint. It also turns the engine's numeric error
 * code into user messages, wizard reasons and view-model status. The engine validates once when
 * the instance is created. Refresh restarts it, re-runs the validity check into currentErrorCode
 * and calls RefreshStatus, which maps that code to a LicenseWizardReason and LicenseState on
 * LicenseViewModel and raises LicenseRefreshEvent. ValidateLicenseInfo reports license problems to
 * the log and, if asked, the console, while ValidateLicensing checks one upgrade solution and
 * opens the warning dialog and activation wizard on failure. Several getters and
 * ValidMaxLinesPerSolution overwrite currentErrorCode as they run, so the order of reads changes
 * what RefreshStatus later reports.
 */
namespace Zenletia.VBUMShell
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Zenletia.VBUC;
    using Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms;
    using FingerprintLib;
    using Zenletia.VBUMShell.ViewModel;
    using Zenletia.VBUMShell.SolutionManagement;
    using VBUMKernel.SolutionManagement;

    public class LicenseDetails
    {
        /// <summary>
        /// Shared engine instance taken in the constructor; every license property below is a
        /// lookup into it.
        /// </summary>
        private LicenseValidator validator;
        /// <summary>
        /// Last error code, filled by CheckValidity in Refresh and then overwritten by some reads
        /// and checks: 3 from RemainingLines, 4 from RemainingDays, 8 from ValidMaxLinesPerSolution
        /// and 6 in ValidateLicensing. RefreshStatus reads it.
        /// </summary>
        private int currentErrorCode;
        private static LicenseDetails instance;
        private int solutionLines;
        /// <summary>
        /// Reason used by the warning dialog and the view model; ValidateLicensing sets it and
        /// RefreshStatus recomputes it from the error code.
        /// </summary>
        private LicenseWizardReason reason;

        /// <summary>
        /// Private, so the only instance comes from Instance; the engine's validation runs once
        /// here, and later checks go through Refresh.
        /// </summary>
        private LicenseDetails()
        {
            // Instantiate the license engine
            this.validator = LicenseValidator.Instance;
            // Proceed to check the validation determining the type of license 
            // it could be: trial, OEM or commercial.
            this.validator.CheckValidation();
        }

        /// <summary>
        /// Created on first access, which also triggers the engine's initial validation.
        /// </summary>
        public static LicenseDetails Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LicenseDetails();
                }
                return instance;
            }
        }

        /// <summary>
        /// Returns the engine's validity result; its error code lands in currentErrorCode, and
        /// RefreshStatus(false) then pushes the matching reason and state to the view model without
        /// setting the popup flag.
        /// </summary>
        public bool Refresh()
        {
            this.Restart();
            // Evaluates the license by checking the expiration date for temporary or restricted features. 
            // Also determines if the maximum number of lines was reached
            bool bValidLicense = this.validator.CheckValidity(out currentErrorCode, true);
            // From here refresh message for license status.
            RefreshStatus(false);

            return bValidLicense;
        }

        public void Restart()
        {
            this.validator.Restart();
        }

        /// <summary>
        /// Returns 
        /// VBUC_E_LICENSE_FILE_MISSING  =0, 
        /// VBUC_E_CORRUPT_LICENSE_FILE  =1, 
        /// VBUC_E_CORRUPT_LICENSE_INFORMATION =2, 
        /// VBUC_E_NO_REMAINING_LINES =3, 
        /// VBUC_E_EXPIRATION_DATE =4, 
        /// VBUC_E_EARLYDATE =5
        /// </summary>
        public int ErrorCode
        {
            get
            {
                return this.currentErrorCode;
            }
        }

        public bool NeedsFingerprint
        {
            get
            {
                return Convert.ToBoolean(this.validator.FeatureEnabled("NeedFingerPrint", true));
            }
        }

        /// <summary>
        /// Null when the license holds no FingerPrint value or when decoding fails; the stored
        /// value is base64 text of a serialized Fingerprint.
        /// </summary>
        public Fingerprint Fingerprint
        {
            get
            {
                string fingerprint;
                Fingerprint deserializedFingerprint = null;

                try
                {
                    this.validator.StringValueForFeature("FingerPrint", out fingerprint);
                    if (!string.IsNullOrEmpty(fingerprint))
                    {
                        deserializedFingerprint = Fingerprint.DeserializeFromStream(new System.IO.MemoryStream(Convert.FromBase64String(fingerprint)));
                    }
                }
                catch (Exception e)
                {
                    // Bad base64 or a failed deserialization is logged here and not rethrown, so
                    // callers such as Description simply see null.
                    Logger.Instance.AddEntry(Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.Error, "Error loading finger print from license: " + e.ToString());
                }

                return deserializedFingerprint;
            }
        }
        
            
        
        public string Company
        {
            get
            {
                string company;
                this.validator.StringValueForFeature("Company", out company);
                return company;
            }
        }

        /// <summary>
        /// Retrieve start date from simple license
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                DateTime startDate;

                this.validator.DatetimeValueForFeature("StartDate", out startDate);

                return startDate;
            }
        }

        /// <summary>
        /// Retrieve expiration date
        /// </summary>
        public DateTime ExpirationDate
        {
            get
            {
                DateTime dtValue;

                this.validator.DatetimeValueForFeature("EndDate", out dtValue);

                return dtValue;
            }
        }
                
        /// <summary>
        /// This retrieve the license ID
        /// </summary>
        public string LicenseID
        {
            get
            {
                string strValue;

                this.validator.StringValueForFeature("LicenseID", out strValue);

                return strValue.ToString();
            }
        }

        /// <summary>
        /// Returns license type
        /// </summary>
        public bool Trial
        {
            get
            {
                return this.validator.FeatureEnabled("Trial");
            }
        }
                
        public bool LicenseFileAccepted
        {
            // Reads the engine's own code, not currentErrorCode; 6 is the same value
            // ValidateLicensing treats as a usable license.
            get { return this.validator.CodeError == 6; }
        }
                
        public bool CSharpEnabled
        {
            get { return this.validator.FeatureEnabled("C#"); }
        }
                
        public bool ASPEnabled
        {
            get { return this.validator.FeatureEnabled("ASP"); }
        }
                
        public bool UnlimitedLinesEnabled
        {
            get { return this.validator.FeatureEnabled("UnlimitedLines"); }
        }
                
        /// <summary>
        /// Returns -1 when the license has no readable Lines value; RemainingLines and
        /// ValidateLicensing read -1 as no line limit.
        /// </summary>
        public int MaxLines
        {
            get
            {
                int maxLines;
                
                bool tryGetValue = this.validator.IntValueForFeature("Lines", out maxLines);

                if (tryGetValue)
                {
                    return maxLines;
                }
                else
                {
                    return -1;
                }
            }
        }
                
        public int RemainingLines
        {
            get
            {
                int nMax = this.MaxLines;
                int registeredLines;
                int remainingLines = -1;

                if (nMax != -1)
                {
                    bool tryGetValue = this.validator.IntValueForRegFeature("Lines", out registeredLines);

                    if (tryGetValue)
                    {
                        remainingLines = this.MaxLines - registeredLines;

                        if (remainingLines == 0)
                        {
                            this.currentErrorCode = 3;
                        }
                    }
                }

                return remainingLines;
            }
        }

        public DateTime DateRegistered
        {
            get
            {
                DateTime datetimeRegistered = new DateTime(0);
                this.validator.DatetimeValueForRegFeature("DateRegistered", out datetimeRegistered);
                return datetimeRegistered;
            }
        }

        public DateTime LastDayUsed
        {
            get
            {
                DateTime lastDayUsed = new DateTime(0);
                this.validator.DatetimeValueForRegFeature("LastUsed", out lastDayUsed);
                return lastDayUsed;
            }
        }
        
        /// <summary>
        /// Returns whole days until EndDate rounded up, or -1 when there is no EndDate. For
        /// example, 2.3 days left gives 3, while 2.5 days past gives -2 and sets ErrorCode to 4.
        /// </summary>
        public int RemainingDays
        {
            get
            {
                int nRemainingDays = -1;
                DateTime dtValue;

                if (this.validator.DatetimeValueForFeature("EndDate", out dtValue))
                {
                    nRemainingDays = Convert.ToInt32(Math.Ceiling((dtValue - DateTime.Now).TotalDays));

                    if (nRemainingDays < 0)
                    {
                        this.currentErrorCode = 4;
                    }
                }

                return nRemainingDays;
            }
        }

        /// <summary>
        /// Builds a flat string map of license facts plus the caller's message and the view model's
        /// current state. Reading RemainingDays and RemainingLines here can change ErrorCode as
        /// described on those properties.
        /// </summary>
        public Dictionary<string, string> GetLicenseAttributes(string message)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("Message", message);
            dict.Add("LicenseStatus", LicenseViewModel.Instance.LicenseCurrentState.ToString());
            dict.Add("IsTrial", LicenseDetails.Instance.Trial.ToString());
            dict.Add("StartDate", LicenseDetails.Instance.StartDate.ToString());
            dict.Add("ExpirationDate", LicenseDetails.Instance.ExpirationDate.ToString());
            dict.Add("RemainingDays", LicenseDetails.Instance.RemainingDays.ToString());
            dict.Add("DateRegistered",LicenseDetails.Instance.DateRegistered.ToString());
            dict.Add("Company", LicenseDetails.Instance.Company.ToString());
            dict.Add("LicenseId", LicenseDetails.Instance.LicenseID.ToString());
            dict.Add("UnlimitedLinesEnabled", LicenseDetails.Instance.UnlimitedLinesEnabled.ToString());
            dict.Add("MaxLines", LicenseDetails.Instance.MaxLines.ToString());
            dict.Add("MaxLinesPerSolution", LicenseDetails.Instance.MaxLinesPerSolution.ToString());
            dict.Add("RemainingLines", LicenseDetails.Instance.RemainingLines.ToString());
            
            return dict;
        }

        /// <summary>
        /// Per-solution line cap from the LinesPerProject value, or -1 when the license has none,
        /// meaning no cap.
        /// </summary>
        public int MaxLinesPerSolution
        {
            get
            {
                int nValue;
                
                bool bResult = this.validator.IntValueForFeature("LinesPerProject", out nValue);
                
                if (bResult)
                {
                    return nValue;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// True when no per-solution cap exists or when lines fits within it. With a cap of 50000,
        /// 50000 passes, while 50001 fails and sets ErrorCode to 8, which RefreshStatus maps to
        /// LicenseLinesPerSolution. The engine metadata update with 0 runs before the cap is read.
        /// </summary>
        public bool ValidMaxLinesPerSolution(int lines)
        {
            this.UpdateMetadata(0);
            bool bResult = (this.MaxLinesPerSolution != -1 && lines <= this.MaxLinesPerSolution) || this.MaxLinesPerSolution == -1;
            
            if (!bResult)
            {
                this.currentErrorCode = 8;
            }

            return bResult;
        }

        /// <summary>
        /// Days-left notice from the engine, or -1 when it reports none; ValidateLicenseInfo shows
        /// the "today" text for 0.
        /// </summary>
        public int NotifyDaysBefore
        {
            get
            {
                int nValue;
                bool bResult = this.validator.NotifyDaysLeft(out nValue);
                
                if (bResult)
                {
                    return nValue;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Here we are trying to get the license expose-ed properties
        /// </summary>
        public bool ValidateLicenseInfo(bool isConsole, ref bool cSharpEnabled, ref bool aspEnabled)
        {
            // Returns false with a message for any failed check or exception, and true otherwise.
            // cSharpEnabled and aspEnabled are only ever set to true here, so a caller's incoming
            // true stays when the license lacks the feature.
            try
            {
                if (!this.Refresh())
                {
                    string strStatusResults = Zenletia.StringResources.CmdLineStrings.InvalidLicense;

                    // The documented codes 0 to 5 get their own text; any other code gets a
                    // generic file-error text.
                    switch (this.currentErrorCode)
                    {
                        case 0:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.NoLicenseFileWasFound;
                            break;
                        case 1:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.TheLicenseFileIsInvalid;
                            break;
                        case 2:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.TheLicenseInformationIsInconsistent;
                            break;
                        case 3:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.TheLicenseHasNoRemainingLines;
                            break;
                        case 4:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.TheLicenseHasExpired;
                            break;
                        case 5:
                            // The not-yet-valid case counts the days until StartDate, rounded up;
                            // 3.2 days ahead is reported as 4.
                            TimeSpan daysLeft = this.StartDate - DateTime.Now;
                            int nRemainingDays = Convert.ToInt32(Math.Ceiling(daysLeft.TotalDays));
                            strStatusResults = string.Format(Zenletia.StringResources.CmdLineStrings.TheLicenseIsNotValidYetItWillBeValidIn, nRemainingDays);
                            break;
                        default:
                            strStatusResults = Zenletia.StringResources.CmdLineStrings.ThereIsAnErrorWithTheLicenseFile;
                            break;
                    }
                    
                    // Every failure except the not-yet-valid case also gets the contact-support
                    // line.
                    if (this.currentErrorCode != 5)
                    {
                        strStatusResults += "\n" + Zenletia.StringResources.CmdLineStrings.PleaseContactSupportZenletiaComToObtainAValidLicense;
                    }

                    Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, strStatusResults);

                    if (isConsole)
                    { 
                        Console.WriteLine(strStatusResults);
                    }
                    
                    return false ;
                }

                // On success, collect the trial and expiry notices, log each one, then log them
                // together and echo them to the console.
                StringBuilder strLicenseMessages = new StringBuilder();
                
                if (this.Trial)
                {
                    string strMessage = Zenletia.StringResources.CmdLineStrings.TheCurrentLicenseIsATrialVersionOfVBUC;
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, strMessage);
                    strLicenseMessages.AppendLine(strMessage);
                }

                // -1 means no expiry notice is due; 0 uses the "today" text instead of a day
                // count.
                if (this.NotifyDaysBefore != -1)
                {
                    string strMessage = string.Empty;
                    
                    if (this.NotifyDaysBefore != 0)
                    {
                        strMessage = string.Format(Zenletia.StringResources.CmdLineStrings.TheLicenseWillExpire, this.NotifyDaysBefore);
                    }
                    else
                    {
                        strMessage = Zenletia.StringResources.CmdLineStrings.Today;
                    }

                    Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, strMessage);
                    strLicenseMessages.AppendLine(strMessage);
                }
                
                if (this.CSharpEnabled)
                {
                    cSharpEnabled = true;
                }

                if (this.ASPEnabled)
                {
                    aspEnabled = true;
                }

                // The ASP notice appears when ASP is on, from the license or the caller's incoming
                // value, and AspInstallPath returns nothing.
                if (string.IsNullOrEmpty(VBUpgrade.Utils.AspInstallPath()) && aspEnabled)
                {
                    strLicenseMessages.AppendLine(Zenletia.StringResources.CmdLineStrings.YourLicenseSupportsASP);
                }

                if (strLicenseMessages.Length > 0)
                {
                    Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, Zenletia.StringResources.CmdLineStrings.LicenseIssues + strLicenseMessages.ToString());

                    if (isConsole)
                    { 
                        System.Console.WriteLine(strLicenseMessages.ToString());
                    }
                }
            }
            catch (Exception licenseException)
            {
                // Any exception raised during the checks ends here. The user sees an error dialog
                // outside console mode or console text in it, and both the message and the
                // exception text are logged.
                string strMessage = Zenletia.StringResources.CmdLineStrings.NoValidLicenseFileWasFound;
                
                if (isConsole)
                {
                    Console.WriteLine(strMessage);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(strMessage, global::Zenletia.StringResources.CmdLineStrings.InvalidLicense, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                Logger.Instance.AddEntry(VBUCLoggingLevel.Error, strMessage);
                Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Exception in license file " + licenseException.Message);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Passes data to the engine and drops the remaining-lines count it reports, returning only
        /// the engine's success flag.
        /// </summary>
        public bool UpdateMetadata(int data)
        {
            int nRemainingLines;
            return this.validator.UpdateMetadata(data, out nRemainingLines);
        }

        /// <summary>
        /// Only an accepted license (engine code 6) gets the detailed report; otherwise the report
        /// is a single contact message.
        /// </summary>
        public string Description()
        {
            StringBuilder strMsj = new StringBuilder();
            
            if (this.LicenseFileAccepted)
            {
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LicenseDetails);

                if (Trial)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.TrialVersion);
                }

                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.Company + "\t" + this.Company);
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LicenseID + "\t" + this.LicenseID);
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.StartDate + "\t" + StartDate.ToString());
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.ExpirationDate + "\t" + ExpirationDate.ToString());
                
                // A RemainingDays of -1 (no EndDate) prints neither line, and other negative
                // values print the expired notice. Reading RemainingDays can also set ErrorCode to
                // 4.
                if (this.RemainingDays >= 0)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.RemainingDays + "\t" + this.RemainingDays.ToString());
                }
                else if (this.RemainingDays != -1)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LicenseExpired);
                }

                if (UnlimitedLinesEnabled)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LinesLimitUnlimited);
                }
                else
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LinesLimit + "\t" + this.MaxLines.ToString());
                }

                int maxLinesPerSolution = this.MaxLinesPerSolution;

                if (maxLinesPerSolution != -1)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.LimitPerSolution + "\t" + maxLinesPerSolution.ToString());
                }

                // A zero-tick DateTime counts as not recorded, so those registry dates are left
                // out of the report.
                DateTime noDay = new DateTime(0);
                
                if (this.LastDayUsed != noDay)
                {
                    strMsj.AppendLine(string.Format("Last Day Used:\t{0}", this.LastDayUsed));
                }
                
                if (this.DateRegistered != noDay)
                {
                    strMsj.AppendLine(string.Format("Registered on:\t{0}", this.DateRegistered));
                }

                // Counts at or below zero, including the -1 returned when no line limit exists,
                // print as 0; reading RemainingLines can set ErrorCode to 3.
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.RemainingLines + "\t" + ( ( this.RemainingLines <= 0) ? 0 : this.RemainingLines).ToString());
                strMsj.AppendLine("\n" + Zenletia.StringResources.CmdLineStrings.EnabledFeatures);
                // VB.NET generation is always listed; C# and ASP appear only when their features
                // are enabled.
                strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.VisualBasicNetCodeGeneration);

                if (this.CSharpEnabled)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.CSharpCodeGeneration);
                }

                if (this.ASPEnabled)
                {
                    strMsj.AppendLine(Zenletia.StringResources.CmdLineStrings.ASPNetCodeGeneration);
                }

                strMsj.AppendLine();
                strMsj.AppendLine("Needs Fingerprint: " + (this.NeedsFingerprint ? "Yes" : "No"));
                strMsj.AppendLine("Specified Fingerprint: " + (this.Fingerprint == null ? "None" : this.Fingerprint.ToString()));
            }
            else
            {
                strMsj.AppendLine("\n" + Zenletia.StringResources.CmdLineStrings.VBUCNeedsALicensePleaseContactZenletiaToGetALicense);
            }

            return strMsj.ToString();
        }

        /// <summary>
        /// Casts the engine's integer result for the given file straight to LicenseErrors.
        /// </summary>
        internal LicenseErrors IsValidLicenseFile(string fileName)
        {
            return (LicenseErrors)this.validator.TouchAndVerifyLicense(fileName);
        }

        /// <summary>
        /// Line count handed to the activation wizard; ValidateLicensing sets it to the migrated
        /// lines on the normal path and to TotalCodeLines when validation fails.
        /// </summary>
        public int SolutionLines
        {
            get
            {
                return this.solutionLines;
            }
            set
            {
                this.solutionLines = value;
            }
        }

        /// <summary>
        /// Decides whether this upgrade run may go ahead. It refreshes the license, then checks in
        /// order the target language, the per-solution cap, the remaining lines and ASP support,
        /// recording the first failing reason. On failure it shows the warning dialog and usually
        /// the activation wizard, and it returns the wizard's outcome.
        /// </summary>
        public bool ValidateLicensing(VBUpgradeSolution upgradeSolution, bool bFullUpgrade, VBUMKernel.Enums.UpgradeStep upgradeStep)
        {
            int nLinesOfCodeToMigrate = 0;
            this.SolutionLines = 0;
            // Refresh the license, to make sure nothing changes
            this.Refresh();
            
            // Code 9, which RefreshStatus maps to LicenseFileWillExpireSoon, still counts as
            // valid. The warning is shown for a partial upgrade or at the PreUpgrade step of a
            // full one, because && binds tighter than ||, and the code is then forced to 6.
            if (this.ErrorCode == 9)
            {
                if (bFullUpgrade && upgradeStep == VBUMKernel.Enums.UpgradeStep.PreUpgrade || !bFullUpgrade)
                {
                    this.ShowLicenseWarningMessage(LicenseWizardReason.LicenseFileWillExpireSoon);
                }

                this.currentErrorCode = 6;
            }

            // Check if it is valid and the maximum number of lines hasn't been reached
            bool bValidLicense = (this.ErrorCode == 6);
            bool hasWebFiles = false;

            // Inside this branch, a .vbproj target always passes, a .csproj target needs the C#
            // feature, and any other target fails with LicenseCSharp.
            if (bValidLicense)
            {
                // Redundant check with the Upgrade Wizard (we should discuss about having this in one place))
                bValidLicense = upgradeSolution.TargetLanguage == ".vbproj" || upgradeSolution.TargetLanguage == ".csproj" && this.CSharpEnabled;

                if (bValidLicense)
                {
                    // The per-solution cap uses total minus repeated lines, so 12000 total with
                    // 2000 repeated is checked as 10000. The remaining-lines check below instead
                    // sums the effective lines of projects included in the upgrade and notes
                    // whether any of them is an ASP project.
                    bValidLicense = this.ValidMaxLinesPerSolution(upgradeSolution.TotalCodeLines - upgradeSolution.TotalRepeatedCodeLines);

                    if (bValidLicense)
                    {
                        foreach (TUpgradeProject project in upgradeSolution.Projects)
                        {
                            if (project.IncludeInUpgrade)
                            {
                                if (project is TASPUpgradeProject)
                                {
                                    hasWebFiles = true;
                                }

                                nLinesOfCodeToMigrate += project.SupportedLOCCounts.GetEffectiveLines();
                            }
                        }

                        this.SolutionLines = nLinesOfCodeToMigrate;
                        // A RemainingLines of -1 means unlimited; reading it here may also set
                        // ErrorCode to 3.
                        bValidLicense = nLinesOfCodeToMigrate <= this.RemainingLines || this.RemainingLines == -1;

                        if (!bValidLicense)
                        {
                            this.reason = LicenseWizardReason.LicenseNotEnoughLines;
                        }
                    }
                    else
                    {
                        nLinesOfCodeToMigrate = upgradeSolution.TotalCodeLines - upgradeSolution.TotalRepeatedCodeLines;
                        this.reason = LicenseWizardReason.LicenseLinesPerSolution;
                    }

                    // Check if it has ASP too and if it is enabled
                    if (bValidLicense && hasWebFiles && !this.ASPEnabled)
                    {
                        bValidLicense = false;
                        this.reason = LicenseWizardReason.LicenseNotAsp;
                    }
                }
                else
                {
                    this.reason = LicenseWizardReason.LicenseCSharp;
                }
            }
            else
            {
                // A refresh that did not end at 6 is mapped to a reason; codes with no case here,
                // such as 2, 3 or 5, become LicenseNoValid.
                switch (this.ErrorCode)
                {
                    case 0:
                        this.reason = LicenseWizardReason.LicenseFileMissing;
                        break;
                    case 1:
                        this.reason = LicenseWizardReason.LicenseCorrupted;
                        break;
                    case 4:
                        this.reason = LicenseWizardReason.LicenseExpired;
                        break;
                    default:
                        this.reason = LicenseWizardReason.LicenseNoValid;
                        break;
                }
            }

            if (!bValidLicense)
            {
                // The wizard is given the full solution size rather than the effective line count.
                this.SolutionLines = upgradeSolution.TotalCodeLines;
                // The license is not valid - Show warning message and license wizard
                this.ShowLicenseWarningMessage(this.reason);

                // If the activation wizard is skipped, the result stays false; if it runs, an OK
                // result turns the failure into success and starts instrumentation.
                if (this.reason != LicenseWizardReason.LicenseFileWillExpireSoon)
                {
                    bValidLicense = this.ShowActivation();
                }

                if (bValidLicense)
                {
                    ViewModelLocator.MainStatic.ProgressVM.DoInstrumentationStart();
                }

                // RefreshStatus recomputes reason from ErrorCode, replacing the reason chosen
                // above, and updates the view model.
                this.RefreshStatus(false);
            }

            return bValidLicense;
        }

        /// <summary>
        /// Modal; returns only after the user closes the dialog.
        /// </summary>
        public void ShowLicenseWarningMessage(LicenseWizardReason warningMessageReason)
        {
            new frmLicenseWarning { warningReason = warningMessageReason }.ShowDialog();
        }

        /// <summary>
        /// Returns false when no activation dialog service is registered, or when the dialog
        /// returns false or no result.
        /// </summary>
        public bool ShowActivation()
        {
            bool result = false;

            IActivationWizardDialogService service = ServiceContainer.Instance.GetService<IActivationWizardDialogService>();

            if (service != null)
            {
                service.SolutionLines = this.SolutionLines;

                System.Nullable<bool> uiResult = service.ShowDialog();

                result = uiResult.HasValue && uiResult.Value;
            }

            return result;
        }




        /// <summary>
        /// RefreshStatus also recomputes this from ErrorCode on each call.
        /// </summary>
        public LicenseWizardReason CurrentReason
        {
            get
            {
                return this.reason;
            }
            set
            {
                this.reason = value;
            }
        }

        /// <summary>
        /// Maps ErrorCode to a reason and a LicenseState, which stays Warning unless a case changes
        /// it, publishes both to LicenseViewModel, then raises LicenseRefreshEvent. With showPopUp,
        /// the popup flag is set only when the reason moves into or out of LicenseOk. For example,
        /// LicenseTrial to LicenseOk sets it, but LicenseExpired to LicenseCorrupted does not.
        /// </summary>
        public void RefreshStatus(bool showPopUp)
        {
            // Captured before the switch, because the switch overwrites reason.
            LicenseWizardReason previousReason = this.CurrentReason;
            LicenseState status = LicenseState.Warning;

            switch (this.ErrorCode)
            {
                case 0:
                    this.reason = LicenseWizardReason.LicenseFileMissing;

                    break;
                case 1:
                    this.reason = LicenseWizardReason.LicenseCorrupted;
                    status = LicenseState.Error;

                    break;
                case 2:
                    this.reason = LicenseWizardReason.LicenseCorrupted;
                    status = LicenseState.Error;

                    break;
                case 3:
                    this.reason = LicenseWizardReason.LicenseLinesOfCode;
                    
                    break;
                case 4:
                    this.reason = LicenseWizardReason.LicenseExpired;
                    
                    break;
                case 5:
                    Convert.ToInt32(Math.Ceiling((this.StartDate - DateTime.Now).TotalDays));
                    this.reason = LicenseWizardReason.LicenseEarlyDate;
                    status = LicenseState.Error;
                    
                    break;
                // Code 6 gives Ok only for a non-trial license; a trial stays at Warning with
                // LicenseTrial.
                case 6:
                    if (this.Trial)
                    {
                        this.reason = LicenseWizardReason.LicenseTrial;
                    }
                    else
                    {
                        status = LicenseState.Ok;
                        this.reason = LicenseWizardReason.LicenseOk;
                    }

                    break;
                case 8:
                    this.reason = LicenseWizardReason.LicenseLinesPerSolution;

                    break;
                case 9:
                    this.reason = LicenseWizardReason.LicenseFileWillExpireSoon;
                    
                    break;
                // Unknown codes are treated like a corrupt license and reported as Error.
                default:
                    this.reason = LicenseWizardReason.LicenseCorrupted;
                    status = LicenseState.Error;

                    break;
            }

            LicenseViewModel.Instance.SetInfo(this.reason);

            if (showPopUp)
            {
                if ((previousReason == LicenseWizardReason.LicenseOk && this.reason != LicenseWizardReason.LicenseOk)
                    || (previousReason != LicenseWizardReason.LicenseOk && this.reason == LicenseWizardReason.LicenseOk))
                {
                    LicenseViewModel.Instance.PopupDirectly = true;
                }
            }

            // Change the License Status in the LicenseVM. (LicenseState.[Ok/Warning/Error])
            LicenseViewModel.Instance.LicenseCurrentState = status;

            // Raised last, so handlers see the updated view model state.
            if (LicenseRefreshEvent != null)
            {
                LicenseRefreshEvent();
            }
        }

        /// <summary>
        /// Raised at the end of every RefreshStatus call, including the one made from Refresh.
        /// </summary>
        public event LicenseRefreshHandler LicenseRefreshEvent;

        public delegate void LicenseRefreshHandler();
    }
}

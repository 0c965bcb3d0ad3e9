/*
 * Enumerations for type-inference scope, license state, license wizard steps, and the reasons a
 * license wizard is shown.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell.ViewModel
{
    public enum TypeInferenceEnum
    {
		/// <summary>
		/// Each member carries a LocalizableDescription attribute whose key is the member's own
		/// name.
		/// </summary>
		[LocalizableDescription("FullScope")]
		FullScope,
		[LocalizableDescription("LocalScope")]
		LocalScope,
		[LocalizableDescription("Disabled")]
		Disabled
	}

    public enum LicenseState { Ok, Error, Warning}

    public enum LicenseWizardSteps
    {
        LicenseWelcome,
        LicenseSearch,
        LicenseSucceeded,
        LicenseNotRegistered,
        LicenseRequested,
        LicenseBuy
    }

    public enum LicenseWizardReason
    {
        LicenseOk,
        LicenseNoValid,
        LicenseLinesPerSolution,
        LicenseLinesOfCode,
        LicenseExpired,
        LicenseNotEnoughLines,
        LicenseCorrupted,
        LicenseTrial,
        LicenseCSharp,
        LicenseEarlyDate,
        LicenseNotAsp,
        LicenseFingerPrintMismatch, 
        LicenseFileMissing,
        LicenseFileWillExpireSoon
    }
}

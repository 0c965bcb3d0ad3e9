/*
 * Status codes that LicenseValidator stores in codeError and returns as int out parameters; the
 * numbers are fixed, so callers may compare against raw ints.
 */
#region Using Directives


#endregion

namespace Zenletia.VBUC
{
    public enum LicenseErrors
    {
        LicenseNotPresent = 0,
        LicenseInvalid = 1,
        LicenseUseInvalid = 2,
        LicenseExpiredLines = 3,
        LicenseExpiredDate = 4,
        LicenseEarlyDate = 5,
        LicenseOk = 6,
        LicenseNotValidated = 7,
        LicenseNotEnoughSolutionLines = 8,
        LicenseOkButNotifyLicenseWillExpireSoon = 9
    }
}

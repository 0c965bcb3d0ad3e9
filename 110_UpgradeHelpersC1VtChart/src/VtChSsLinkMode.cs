/*
 * Lists link modes off, on and auto-parse as 0, 1 and 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChSsLinkMode
    {
        VtChSsLinkModeOff = 0,
        VtChSsLinkModeOn = 1,
        VtChSsLinkModeAutoParse = 2
    }
}

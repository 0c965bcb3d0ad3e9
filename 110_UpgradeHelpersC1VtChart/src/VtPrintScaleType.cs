/*
 * Lists print scaling modes actual, fitted and stretched as 0 to 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPrintScaleType
    {
        VtPrintScaleTypeActual = 0,
        VtPrintScaleTypeFitted = 1,
        VtPrintScaleTypeStretched = 2
    }
}

/*
 * Lists fill styles null, brush and gradient as 0, 1 and 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtFillStyle
    {
        VtFillStyleNull = 0,
        VtFillStyleBrush = 1,
        VtFillStyleGradient = 2
    }
}

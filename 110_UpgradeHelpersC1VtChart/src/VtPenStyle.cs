/*
 * Lists pen styles numbered 0 to 8, from null and solid through the dash, dot and dit
 * combinations.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPenStyle
    {
        VtPenStyleNull = 0,
        VtPenStyleSolid = 1,
        VtPenStyleDashed = 2,
        VtPenStyleDotted = 3,
        VtPenStyleDashDot = 4,
        VtPenStyleDashDotDot = 5,
        VtPenStyleDitted = 6,
        VtPenStyleDashDit = 7,
        VtPenStyleDashDitDit = 8
    }
}

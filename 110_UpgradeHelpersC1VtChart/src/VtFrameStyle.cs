/*
 * Lists frame styles from null through thick outer as 0 to 4.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtFrameStyle
    {
        VtFrameStyleNull = 0,
        VtFrameStyleSingleLine = 1,
        VtFrameStyleDoubleLine = 2,
        VtFrameStyleThickInner = 3,
        VtFrameStyleThickOuter = 4
    }
}

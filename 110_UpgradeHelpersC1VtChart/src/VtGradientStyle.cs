/*
 * Lists gradient shapes horizontal, vertical, rectangle and oval as 0 to 3.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtGradientStyle
    {
        VtGradientStyleHorizontal = 0,
        VtGradientStyleVertical = 1,
        VtGradientStyleRectangle = 2,
        VtGradientStyleOval = 3
    }
}

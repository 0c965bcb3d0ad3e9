/*
 * Lists shadow styles: null as 0 and drop as 1.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtShadowStyle
    {
        VtShadowStyleNull = 0,
        VtShadowStyleDrop = 1
    }
}

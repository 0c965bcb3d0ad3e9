/*
 * Lists vertical alignments; Center is 2, after Bottom at 1.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtVerticalAlignment
    {
        VtVerticalAlignmentTop = 0,
        VtVerticalAlignmentBottom = 1,
        VtVerticalAlignmentCenter = 2
    }
}

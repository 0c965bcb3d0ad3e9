/*
 * Lists horizontal alignments; Center is 2, after Right at 1.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtHorizontalAlignment
    {
        VtHorizontalAlignmentLeft = 0,
        VtHorizontalAlignmentRight = 1,
        VtHorizontalAlignmentCenter = 2
    }
}

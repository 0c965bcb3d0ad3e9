/*
 * Lists percent axis bases: maximum over chart, row or column takes 0 to 2, and the matching sums
 * take 3 to 5.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChPercentAxisBasis
    {
        VtChPercentAxisBasisMaxChart = 0,
        VtChPercentAxisBasisMaxRow = 1,
        VtChPercentAxisBasisMaxColumn = 2,
        VtChPercentAxisBasisSumChart = 3,
        VtChPercentAxisBasisSumRow = 4,
        VtChPercentAxisBasisSumColumn = 5
    }
}

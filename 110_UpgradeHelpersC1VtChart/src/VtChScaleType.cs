/*
 * Lists axis scale types linear, logarithmic, percent, category and date as 0 to 4.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChScaleType
    {
        VtChScaleTypeLinear = 0,
        VtChScaleTypeLogarithmic = 1,
        VtChScaleTypePercent = 2,
        VtChScaleTypeCategory = 3,
        VtChScaleTypeDate = 4
    }
}

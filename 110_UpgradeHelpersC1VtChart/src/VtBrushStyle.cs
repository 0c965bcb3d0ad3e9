/*
 * Lists brush styles null, solid, pattern and hatched, numbered 0 through 3.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtBrushStyle
    {
        VtBrushStyleNull = 0,
        VtBrushStyleSolid = 1,
        VtBrushStylePattern = 2,
        VtBrushStyleHatched = 3
    }
}

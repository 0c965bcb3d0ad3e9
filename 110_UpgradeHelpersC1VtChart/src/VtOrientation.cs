/*
 * Lists text orientations horizontal, vertical, up and down as 0 to 3.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtOrientation
    {
         VtOrientationHorizontal = 0,
         VtOrientationVertical = 1,
         VtOrientationUp = 2,
         VtOrientationDown = 3
    }
}

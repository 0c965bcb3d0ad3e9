/*
 * Lists print orientations, landscape as 0 and portrait as 1.
 */
namespace UpgradeHelpers.C1VtChart
{
     public enum VtPrintOrientation
     {
         vtPrintOrientationLandscape = 0,
         vtPrintOrientationPortrait = 1
     }
}

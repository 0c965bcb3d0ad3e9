/*
 * Lists how a picture maps onto its area, numbered 0 to 6: actual, fitted, stretched, tiled,
 * crop-fitted, and single-direction tiles.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPictureMapType
    {
        VtPictureMapTypeActual = 0,
        VtPictureMapTypeFitted = 1,
        VtPictureMapTypeStretched = 2,
        VtPictureMapTypeTiled = 3,
        VtPictureMapTypeCropFitted = 4,
        VtPictureMapTypeHorizontalTile = 5,
        VtPictureMapTypeVerticalTile = 6
    }
}

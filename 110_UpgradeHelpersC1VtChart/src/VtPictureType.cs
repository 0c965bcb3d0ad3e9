/*
 * Lists picture formats; the values are sparse, so BMP, WMF and JPEG are 3, 4 and 6.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPictureType
    {
        VtPictureTypeNull = 0,
        VtPictureTypeBMP = 3,
        VtPictureTypeWMF = 4,
        VtPictureTypeJPEG = 6
    }
}

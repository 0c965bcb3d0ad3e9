/*
 * Lists placement positions: the eight edge and corner spots take 0 to 7, and Custom, value 8,
 * stands apart from them.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChLocationType
    {
        VtChLocationTypeTopLeft = 0,
        VtChLocationTypeTop = 1,
        VtChLocationTypeTopRight = 2,
        VtChLocationTypeLeft = 3,
        VtChLocationTypeRight = 4,
        VtChLocationTypeBottomLeft = 5,
        VtChLocationTypeBottom = 6,
        VtChLocationTypeBottomRight = 7,
        VtChLocationTypeCustom = 8
    }
}

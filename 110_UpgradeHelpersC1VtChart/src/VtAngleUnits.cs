/*
 * Lists the angle units degrees, radians and grads as 0, 1 and 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtAngleUnits
    {
        VtAngleUnitsDegrees = 0,
        VtAngleUnitsRadians = 1,
        VtAngleUnitsGrads = 2
    }
}

/*
 * Lists date interval kinds with fixed values: none is 0, daily through yearly take 1 to 5, and
 * hour through millisecond follow at 6 to 9.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChDateIntervalType
    {
        VtChDateIntervalTypeNone = 0,
        VtChDateintervalTypeDaily = 1,
        VtChDateIntervalTypeWeekly = 2,
        VtChDateIntervalTypeSemimonthly = 3,
        VtChDateIntervalTypeMonthly = 4,
        VtChDateIntervalTypeYearly = 5,
        VtChDateIntervalTypeHour = 6,
        VtChDateIntervalTypeMinute = 7,
        VtChDateIntervalTypeSecond = 8,
        VtChDateIntervalTypeMillisecond = 9
    }
}

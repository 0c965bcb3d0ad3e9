/*
 * Lists pen line-end caps butt, round and square as 0 to 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPenCap
    {
        VtPenCapButt = 0,
        VtPenCapRound = 1,
        VtPenCapSquare = 2
    }
}

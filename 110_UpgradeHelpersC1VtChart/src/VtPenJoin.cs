/*
 * Lists pen corner joins miter, round and bevel as 0 to 2.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtPenJoin
    {
        VtPenJoinMiter = 0,
        VtPenJoinRound = 1,
        VtPenJoinBevel = 2
    }
}

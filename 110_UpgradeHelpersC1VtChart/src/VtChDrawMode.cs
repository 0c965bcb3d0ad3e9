/*
 * Lists two chart draw modes, draw as 0 and blit as 1.
 */
namespace UpgradeHelpers.C1VtChart
{
    public enum VtChDrawMode
    {
        VtChDrawModeDraw = 0,
        VtChDrawModeBlit = 1
    }
}

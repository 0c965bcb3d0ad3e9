/*
 * Internal script language choice; none is 0, so it is the default.
 */
namespace Zenletia.VBUMKernel.SolutionManagement
{
    internal enum ScriptLang
    {
        none,
        vb,
        jscript
    }
}

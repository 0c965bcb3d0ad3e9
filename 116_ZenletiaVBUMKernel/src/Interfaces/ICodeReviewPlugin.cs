/*
 * Extends IPlugin with a per-file setup call and a per-line call that receives the line, its path,
 * its number and the project.
 */
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMKernel.Interfaces
{
    public interface ICodeReviewPlugin : IPlugin
    {
        void InitFile(SourceFileBasic file);

        void ProcessLine(string line, string pathSourceFile, int lineNumber, TUpgradeProject project);
    }
}

/*
 * Contract for an optional action run on a solution after migration. Execute reports success as a
 * bool, alongside execution and error messages.
 */
using Zenletia.VBUMShell.SolutionManagement;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public interface PostMigrationAction
    {
        string Title { get; set; }
        bool Enabled { get; set; }
        bool Execute(VBUpgradeSolution upgradeSolution);
        string ExecutionMessage { get; set; }

        string ErrorMessage { get; set; }
    }
}

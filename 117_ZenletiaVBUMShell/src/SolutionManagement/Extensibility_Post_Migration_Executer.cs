/*
 * A post-migration action with a single shared instance, created lazily with a fixed title and
 * disabled. Execute ignores the solution and Enabled, fills ExecutionMessage from Title and two
 * literal placeholder strings, and always returns true.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using System;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Coordinates the execution of an actioner that will handle custom actions that can be defined by users.
    /// </summary>
    public class Extensibility_Post_Migration_Executer : PostMigrationAction
    {
        #region For temporal observer
        static private Extensibility_Post_Migration_Executer _defInstance = null;
        #endregion

        private const string postMigrationExecutionScript = "Post_Migration_Actions.bat";
        public bool Enabled { get; set; }
        public string ErrorMessage { get; set; }
        public string Title { get; set; }
        public string ExecutionMessage { get; set; }

        /// <summary>
        /// Private, so the only instance callers can get is the one from DefaultInstance.
        /// </summary>
        private Extensibility_Post_Migration_Executer(String title, bool enabled = false)
        {
            this.Title = title;
            this.Enabled = enabled;
        }
        public static Extensibility_Post_Migration_Executer DefaultInstance
        {
            get
            {
                if (_defInstance == null)
                    _defInstance = new Extensibility_Post_Migration_Executer("Executes extensible migration steps",  false);
                return _defInstance;
            }
        }

        public bool Execute(VBUpgradeSolution upgradeSolution)
        {
            // The second and third arguments are literal text, so the message names the action's
            // title and nothing about the solution.
            ExecutionMessage = string.Format("Action {0} - Located at: {1} - Called with arguments: {2}", Title, ".bat path", "arguments");
            return true;
        }
    }

}

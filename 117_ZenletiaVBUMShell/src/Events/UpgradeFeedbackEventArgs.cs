/*
 * Carries one feedback report from an upgrade run: message, logging level, project, event kind, a
 * count and the upgrade step. All are fixed by the constructor and exposed read-only.
 */
using System;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMShell.Events
{
    public class UpgradeFeedbackEventArgs
    {
        private string message;
        private UpgradeFeedbackEventTypes type;
        private int count;
        private string projectName;
        private UpgradeStep step;
        private VBUCLoggingLevel level;

		public string ProjectName
		{
			get { return projectName; }			
		}
		public int Count
		{
			get { return count; }
		}

        public string Message
        {
            get { return message; }
        }

        public UpgradeFeedbackEventTypes Type
        {
            get { return type; }
        }

        public UpgradeStep Step
        {
            get => step;
        }

        public VBUCLoggingLevel Level
        {
            get => level;
        }

        /// <summary>
        /// The parameters come in the order message, level, project name, type, count, step, which
        /// is not the field order.
        /// </summary>
        public UpgradeFeedbackEventArgs(string message, VBUCLoggingLevel level, string projectName, UpgradeFeedbackEventTypes type
            , int count, UpgradeStep step)
        {
            this.message = message;
            this.type = type;
            this.step = step;
            this.projectName = projectName;
            this.count = count;
            this.level = level;
        }
    }
}

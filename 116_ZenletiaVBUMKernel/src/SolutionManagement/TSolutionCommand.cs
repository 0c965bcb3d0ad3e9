/*
 * Carries one solution-level action and applies it to a VBSolution: ignoring a warning or
 * recomputing a project's warnings, renaming a project's binary, changing its reference guid,
 * marking a resolved reference internal, or removing and re-adding a project. Execute and
 * UnExecute both go through ExecuteSolutionCommand, which for undo dispatches on the action
 * returned by Undo. Paired actions read an "old;new" Info string and choose the first part when
 * clearing and the second when setting, so set and clear with the same Info move a value back and
 * forth.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class TSolutionCommand : ICommand
    {
        public TSolutionCommand()
        {
        }
        /// <summary>
        /// Info is read differently per action: the key passed to GetWarning, a project identifier,
        /// or an "old;new" pair.
        /// </summary>
        public TSolutionCommand(ActionType action,
                               string info,
                               string projectPath)
            : base(action, projectPath)
        {
            this.Info = info;
        }

        public override bool Execute(VBSolution solution)
        {
            return this.ExecuteSolutionCommand(false, solution);
        }

        public override bool UnExecute(VBSolution solution)
        {
            return this.ExecuteSolutionCommand(true, solution);
        }

        /// <summary>
        /// Only removeProject and addProject return their callee's result; every other path returns
        /// true, including unknown actions (logged as a warning) and caught exceptions (logged as
        /// errors).
        /// </summary>
        public bool ExecuteSolutionCommand(bool undo, VBSolution solution)
        {
            try
            {
                ActionType action = ActionType.ignoreWarning;
                if (undo)
                {
                    action = Undo(Action);
                }
                else
                    action = Action;

                switch (action)
                {
                    // These must always be the last commands executed because they deal with constructing the solution
                    // after the references have been resolved...
                    case ActionType.ignoreWarning:
                        Warning warn = solution.WarningManager.GetWarning(this.Info, this.Target);
                        // The Contains check keeps a repeated ignore from decrementing the
                        // project's NumWarnings twice for the same warning.
                        if (warn != null && solution.WarningManager.TheWarnings.Contains(warn))
                        {
                            solution.WarningManager.TheWarnings.Remove(warn);
                            TUpgradeProject proj = solution.Projects.GetProjectFromPath(this.Target);
                            if (proj != null)
                                proj.NumWarnings--;
                        }
                        break;
                    case ActionType.noticeWarning:
                        // No single warning is re-inserted; UpdateWarnings is called for the whole
                        // target project.
                        TUpgradeProject proj2 = solution.Projects.GetProjectFromPath(this.Target);
                        if (proj2 != null)
                            solution.UpdateWarnings(proj2);
                        break;
                    case ActionType.setBinaryName:
                        setBinaryName(false, solution);
                        break;
                    case ActionType.clearBinaryName:
                        setBinaryName(true, solution);
                        break;
                    case ActionType.setRefGuid:
                        this.SetRefGuid(false, solution);
                        break;
                    case ActionType.clearRefGuid:
                        this.SetRefGuid(true, solution);
                        break;
                    case ActionType.setResRefAsInternal:
                        this.SetResRefAsInternal(false, solution);
                        break;
                    case ActionType.unSetResRefAsInternal:
                        this.SetResRefAsInternal(true, solution);
                        break;
                    case ActionType.removeProject:
                        // Here Info names the project rather than holding a pair; addProject
                        // passes the same Info to ReAddProject.
                        return solution.RemoveProject(this.Info, false);
                    case ActionType.addProject:
                        return solution.ReAddProject(this.Info);

                    default:
                        Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "Case not found");
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception trying to execute command " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Info is "first;second". Setting finds the reference whose RefId is the first part, marks
        /// it internal and gives it the second. Clearing looks it up by the second part, because
        /// that is its RefId after setting, and restores the first with Internal false. With "A;B",
        /// set turns RefId A into internal B, and clear turns B back into A.
        /// </summary>
        private void SetResRefAsInternal(bool clear, VBSolution solution)
        {
            TUpgradeProject proj = solution.Projects.GetProjectFromPath(this.Target);
            if (proj != null)
            {
                string[] pair = this.Info.Split(";".ToCharArray());
                if (pair.Length == 2)
                {
                    if (clear)
                    {
                        TResolvedReference resRef = proj.GetResolvedRef(pair[1], proj.References);
                        if (resRef != null)
                        {
                            resRef.Internal = false;
                            resRef.RefId = pair[0];
                        }
                    }
                    else
                    {
                        TResolvedReference resRef = proj.GetResolvedRef(pair[0], proj.References);
                        if (resRef != null)
                        {
                            resRef.Internal = true;
                            resRef.RefId = pair[1];
                        }
                    }
                }
            }
        }

        private void setBinaryName(bool clear, VBSolution solution)
        {
            TUpgradeProject proj = solution.Projects.GetProjectFromPath(this.Target);
            if (proj != null && proj is DRARIFENProject)
            {
                // Info holds "old;new" exe names; clearing restores the first one. Only DRARIFENProject
                // targets change, and malformed Info is ignored.
                string[] pair = this.Info.Split(";".ToCharArray());
                if (pair.Length == 2)
                {
                    if (clear)
                    {
                        (proj as DRARIFENProject).ExeName = pair[0];
                    }
                    else
                    {
                        (proj as DRARIFENProject).ExeName = pair[1];
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pairing as setBinaryName, applied to ReferenceGuid: clear writes pair[0]
        /// and set writes pair[1]. Targets that are not DRARIFENProject, or Info without exactly
        /// one ';', are ignored.
        /// </summary>
        private void SetRefGuid(bool clear, VBSolution solution)
        {
            TUpgradeProject proj = solution.Projects.GetProjectFromPath(this.Target);
            if (proj != null && proj is DRARIFENProject)
            {
                string[] pair = this.Info.Split(";".ToCharArray());
                if (pair.Length == 2)
                {
                    if (clear)
                        (proj as DRARIFENProject).ReferenceGuid = pair[0];
                    else
                        (proj as DRARIFENProject).ReferenceGuid = pair[1];
                }
            }
        }
    }
}

using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Manages the error list and error counters
    /// </summary>
    public class ErrorManager
    {
        /// <summary>
        /// List of errors
        /// </summary>
        private BindingList<Error> errorLists;

        /// <summary>
        /// Errors identified by unique project
        /// </summary>
        /// <remarks> 
        /// Because the preview mode only reports the errors present in the main module we need
        /// to have some way to check if an error report must be created.
        /// A such way may be accomplish by storing a list of unique projects and the reported errors for it.
        /// </remarks>
        private Dictionary<TUpgradeProject, Dictionary<String, int>> projectErrors;

        public ErrorManager()
        {
            errorLists = new BindingList<Error>();
            projectErrors = new Dictionary<TUpgradeProject, Dictionary<String, int>>();
        }

        /// <summary>
        /// Resets all the error counters and clears the error lists.
        /// </summary>
        public bool ResetErrors()
        {
            // Returns true whenever nothing throws, including when there was nothing to clear.
            bool retVal = false;
            try
            {
                // The per-project lists are cleared only when the main list has entries, so the
                // two stay in step only if errors were always added through AddFatalError.
                if (errorLists.Count > 0)
                {
                    errorLists.Clear();

                    //clear de error list for each project, 
                    //NOTE: The list must contain all the projects
                    foreach (var errorList in projectErrors.Values)
                    {
                        // The project keys are kept, and only their recorded messages are dropped.
                        errorList.Clear();
                    }
                }
                retVal = true;
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;

        }

        /// <summary>
        /// List of errors, we must return a BindingList in order it is used in
        /// the data bindings in the datagridview control
        /// </summary>
        public BindingList<Error> Errors
        {
            get { return errorLists; }
        }

        /// <summary>
        /// Sorts the error list using a comparison delegate.
        /// </summary>
        /// <param name="sortOption">Comparison delegate</param>
        public void Sort(Comparison<Error> sortOption)
        {
            // A null comparison leaves the list as it is.
            if (sortOption != null)
            {
                List<Error> lsErrors = new List<Error>();
                lsErrors.AddRange(errorLists);
                lsErrors.Sort(sortOption);
                // Refilling the same BindingList instead of replacing it keeps existing data
                // bindings attached; each Add raises a change event.
                errorLists.Clear();
                foreach (Error e in lsErrors)
                {
                    errorLists.Add(e);
                }
            }
        }

        /// <summary>
        /// Adds a new error
        /// </summary>
        /// <param name="project">Associated project</param>
        /// <param name="errorCode">error code</param>
        public void AddFatalError(TUpgradeProject project, int errorCode)
        {
            AddFatalError(project, errorCode, null);
        }


        /// <summary>
        /// Adds a new error with custom error message
        /// </summary>
        /// <param name="project">Associated project</param>
        /// <param name="errorCode">error code</param>
        /// <param name="errorMessage">Custom error message</param>
        public void AddFatalError(TUpgradeProject project, int errorCode, String errorMessage)
        {

            Dictionary<string, int> errorsPerProject = null;

            // Projects are told apart by Dictionary key equality on TUpgradeProject.
            if (projectErrors.ContainsKey(project))
            {
                //If the associated project has any error then we must retrieve it's list
                errorsPerProject = projectErrors[project];
            }
            else
            {
                //If not then we must create a new one
                errorsPerProject = new Dictionary<string, int>();
                projectErrors.Add(project, errorsPerProject);
            }

            // The message is resolved before the duplicate check, so a translated message and the
            // same custom text count as the same error.
            if (errorMessage == null)
            {
                //we should not use a custom message so we must translate use
                //the Error.TranslateCode
                errorMessage = Error.TranslateCode(errorCode);
            }

            //we check if the inner list has already logged an equal error
            if (!errorsPerProject.ContainsKey(errorMessage))
            {
                // Events stay off while adding so the bound grid is not refreshed in the middle;
                // they are turned back on only if nothing throws before the end of this block.
                errorLists.RaiseListChangedEvents = false;
                Error error = null;
                // Always true at this point, since a null message was replaced above.
                if (errorMessage != null)
                {
                    error = new Error(project, errorCode, errorMessage);
                }
                else
                {
                    error = new Error(project, errorCode);
                }

                //We need to reply the performance problem on datagridview
                errorLists.Insert(0, error);

                //We store the reported error in the list avoiding same errors created by the included modules.
                errorsPerProject.Add(error.ErrorMessage, errorCode);
                errorLists.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// These throw when either compared error has a null ProjectLocation or ErrorMessage.
        /// </summary>
        public static Comparison<Error> ProjectASC = (s1, s2) => { return s1.ProjectLocation.CompareTo(s2.ProjectLocation); };

        public static Comparison<Error> ProjectDES = (s1, s2) => { return s2.ProjectLocation.CompareTo(s1.ProjectLocation); };

        public static Comparison<Error> MessageASC = (s1, s2) => { return s1.ErrorMessage.CompareTo(s2.ErrorMessage); };

        public static Comparison<Error> MessageDES = (s1, s2) => { return s2.ErrorMessage.CompareTo(s1.ErrorMessage); };

    }
}

/*
 * Carries one reference-related action and runs it against a VBSolution: adding or removing a
 * reference in a project or in the solution, attaching or detaching a dynamic reference, or
 * pointing a resolved reference at another binary. Execute and UnExecute share
 * ExecuteReferenceCommand, which for undo swaps the stored action for the one Undo returns and
 * then dispatches on it. The project is found by Target, and extra data such as a resolved
 * reference id comes from Info. When a resolved reference is added, its path, name and versions
 * are filled first from a matching solution external reference, or failing that from a matching
 * project.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class TReferenceCommand : ICommand
    {
        private IReference iReference;

        /// <summary>
        /// The element name written to XML tells the serializer which concrete reference type to
        /// rebuild.
        /// </summary>
        [XmlElement("DynamicReference", typeof(TDynamicReference))]
        [XmlElement("ExternalReference", typeof(TExternalReference))]
        [XmlElement("Reference", typeof(IReference))]
        [XmlElement("ResolvedReference", typeof(TResolvedReference))]
        public IReference IReference
        {
            get { return iReference; }
            set { iReference = value; }
        }

        public TReferenceCommand()
        {
        }

        /// <summary>
        /// This overload does not set Info; the dynamic-reference and locate actions need the
        /// overload that takes it.
        /// </summary>
        public TReferenceCommand(ActionType action,
            IReference iReference, string projectPath)
            : base(action, projectPath)
        {
            this.iReference = iReference;
        }

        public TReferenceCommand(ActionType action,
            IReference iReference, string projectPath, string moreInfo)
            : base(action, projectPath)
        {
            this.Info = moreInfo;
            this.iReference = iReference;
        }

        public override bool Execute(VBSolution solution)
        {
            return ExecuteReferenceCommand(false, solution);
        }

        public override bool UnExecute(VBSolution solution)
        {
            return ExecuteReferenceCommand(true, solution);
        }

        /// <summary>
        /// Failures are logged and swallowed, including the exception thrown for an unknown action,
        /// so the result is true except when a locate action reaches SetResRefToAnotherBinary,
        /// whose result is returned.
        /// </summary>
        public bool ExecuteReferenceCommand(bool undo, VBSolution solution)
        {
            try
            {
                ActionType action = ActionType.ignoreWarning;
                if (undo)
                {
                    action = this.Undo(this.Action);
                }
                else
                {
                    action = this.Action;
                }

                switch (action)
                {
                    case ActionType.addReferenceToProject:
                        // A Target that matches no project makes the action do nothing.
                        TUpgradeProject projAddRef = solution.Projects.GetProjectFromPath(this.Target);
                        if (projAddRef != null)
                        {
                            AddReference(projAddRef, solution);
                            // The command then keeps a copy, with no dynamic references, instead
                            // of the instance now stored in the project, so later edits to the
                            // project's reference do not change what a later Execute adds.
                            if (IReference is TResolvedReference)
                                IReference = (IReference as TResolvedReference).GetCopy();
                        }
                        break;
                    case ActionType.removeReferenceFromProject:
                        TUpgradeProject projRemoveRef = solution.Projects.GetProjectFromPath(this.Target);
                        if (projRemoveRef != null)
                        {
                            // Resolved references are matched by RefId in the project's list,
                            // since the command holds a copy rather than the added instance; other
                            // kinds are located through GetUnresolvedRef.
                            if (IReference is TResolvedReference)
                            {
                                IReference iRef = projRemoveRef.GetResolvedRef(
                                    (IReference as TResolvedReference).RefId, projRemoveRef.References);
                                if (iRef != null)
                                {
                                    if (!projRemoveRef.References.Remove(iRef))
                                        Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Error: Could not remove reference from project.");
                                }

                            }
                            else
                            {
                                IReference iRef = projRemoveRef.GetUnresolvedRef(IReference, solution);
                                if (iRef != null)
                                {
                                    if (!projRemoveRef.References.Remove(iRef))
                                        Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Error: Could not remove reference from solution.");
                                }
                            }
                        }
                        break;

                    case ActionType.addDynamicRefToResRef:
                        TUpgradeProject projAddDyn = solution.Projects.GetProjectFromPath(this.Target);
                        if (projAddDyn != null)
                        {
                            // ADD TO RESOLVED REFERENCE THE UNRESOLVED REFERENCE
                            TResolvedReference resolvedRef = projAddDyn.GetResolvedRef(Info, projAddDyn.References);
                            // Info holds the RefId of the resolved reference that owns the dynamic
                            // reference; if none matches, nothing is added.
                            if (resolvedRef != null)
                                resolvedRef.DynamicReferences.Add(IReference as TDynamicReference);
                        }
                        break;
                    case ActionType.removeDynamicRefFromResRef:
                        TUpgradeProject projRemoveDyn = solution.Projects.GetProjectFromPath(this.Target);
                        if (projRemoveDyn != null)
                        {
                            // TDynamicReference does not override Equals, so Remove only drops the
                            // same instance this command holds; an absent item is ignored.
                            TResolvedReference resolvedRef = projRemoveDyn.GetResolvedRef(Info, projRemoveDyn.References);
                            if (resolvedRef != null)
                                resolvedRef.DynamicReferences.Remove(IReference as TDynamicReference);
                        }
                        break;

                    // Command appended to solution
                    case ActionType.addReferenceToSolution:
                        // Added only when AddedToExtRefs returns null for this guid and no project
                        // already references it, so a repeated Execute does not add a duplicate;
                        // Touch runs only when the list grows.
                        if (solution.AddedToExtRefs((IReference as TExternalReference).Guid) == null
                            && !solution.ReferenceExistsInProjects((IReference as TExternalReference).Guid))
                        {
                            solution.ExternalReferences.Add(IReference as TExternalReference);
                            solution.Touch();
                        }
                        break;
                    // Undo succesfull appended external reference to solution
                    case ActionType.removeReferenceFromSolution:
                        TResolvedReference resRef;
                        TExternalReference extRef;
                        // A resolved reference is mapped back to its solution external reference
                        // through GetResolvedExternalRef; an external reference is removed as it
                        // is.
                        if (IReference is TResolvedReference)
                        {
                            resRef = (IReference as TResolvedReference);
                            extRef = solution.GetResolvedExternalRef(resRef);
                        }
                        else
                            extRef = (IReference as TExternalReference);

                        // TExternalReference does not override Equals, so only the same instance
                        // held in the list is found; a missing one logs a warning and leaves the
                        // solution untouched.
                        if (extRef != null && solution.ExternalReferences.Contains(extRef))
                        {
                            if (solution.ExternalReferences.Remove(extRef))
                                solution.Touch();
                            else
                                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Could not remove external reference from solution");
                        }
                        else
                            Logger.Instance.AddEntry(VBUCLoggingLevel.WARNING, "Reference does not exist in the external references list");
                        break;
                    
                    case ActionType.locateResolvedReference:
                        if (IReference != null && IReference is TResolvedReference)
                        {
                            string key = (IReference as TResolvedReference).RefId;
                            // Info is split on ';' into two values: with "a.dll;b.dll" this points
                            // the resolved reference at b.dll, and the unlocate case below goes
                            // back to a.dll. Any other number of parts does nothing.
                            string[] pair = Info.Split(";".ToCharArray());
                            if (pair.Length == 2)
                            {
                                return solution.SetResRefToAnotherBinary(key, pair[1]);
                            }
                        }
                        break;

                    case ActionType.unLocateResolvedReference:
                        if (IReference != null && IReference is TResolvedReference)
                        {
                            string key = (IReference as TResolvedReference).RefId;
                            string[] pair = Info.Split(";".ToCharArray());
                            if (pair.Length == 2)
                            {
                                return solution.SetResRefToAnotherBinary(key, pair[0]);
                            }
                        }
                        break;

                    default:
                        throw new Exception("switch case not implemented");

                }
            }
            catch (Exception ex)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Exception executing reference command " + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// A resolved reference is completed from solution data before it is added; an external
        /// reference is added unchanged, and any other reference type is not added.
        /// </summary>
        private void AddReference(TUpgradeProject projAddRef, VBSolution solution)
        {
            if (IReference is TResolvedReference)
            {
                TResolvedReference theRef = IReference as TResolvedReference;
                string guid = theRef.RefId;
                CopyValuesFromExternalReference(solution, theRef, guid);

                projAddRef.References.Add(theRef);
            }
            else if (IReference is TExternalReference)
            {
                projAddRef.References.Add(IReference);
            }
        }

        /// <summary>
        /// External references take precedence; the project lookup runs only when no external
        /// reference has this guid, and if neither matches, theRef is added with its own values.
        /// </summary>
        private static void CopyValuesFromExternalReference(VBSolution solution, TResolvedReference theRef, string guid)
        {
            if (!FindInfoInExternalReferences(solution, theRef, guid))
                FindInfoInProjectReference(solution, theRef, guid);
        }

        /// <summary>
        /// The first external reference whose Guid equals guid wins; reading its FriendlyName may
        /// load the name from its binary.
        /// </summary>
        private static bool FindInfoInExternalReferences(VBSolution solution, TResolvedReference theRef, string guid)
        {
            foreach (TExternalReference extRef in solution.ExternalReferences)
            {
                TExternalReference tExtRef = extRef;
                if (tExtRef != null)
                {
                    if (guid == tExtRef.Guid)
                    {
                        theRef.AbsolutePath = tExtRef.AbsolutePath;
                        theRef.FriendlyName = tExtRef.FriendlyName;
                        theRef.MajorVersion = tExtRef.MajorVersion;
                        theRef.MinorVersion = tExtRef.MinorVersion;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only DRARIFENProject entries are checked, matched by ReferenceGuid or Path. A match
        /// rewrites RefId to the project's Path and sets the path to SourcePath joined with ExeName
        /// ("src" and "App.exe" give "src\App.exe"). It then reads the versions from that file and
        /// marks the reference internal.
        /// </summary>
        private static void FindInfoInProjectReference(VBSolution solution, TResolvedReference theRef, string guid)
        {
            foreach (TUpgradeProject item in solution.Projects)
            {
                DRARIFENProject vbProj = item as DRARIFENProject;
                if (vbProj != null)
                {

                    if ((guid == vbProj.ReferenceGuid) || (guid == vbProj.Path))
                    {
                        string file = System.IO.Path.Combine(solution.SourcePath, vbProj.ExeName);

                        theRef.RefId = vbProj.Path;
                        theRef.AbsolutePath = file;
                        theRef.FriendlyName = vbProj.Name;

                        theRef.MajorVersion = GetBinaryInfo.GetMajorVersionFromBinary(file);
                        theRef.MinorVersion = GetBinaryInfo.GetMinorVersionFromBinary(file);

                        theRef.Internal = true;
                        return;
                    }
                }
            }
        }
    }
}

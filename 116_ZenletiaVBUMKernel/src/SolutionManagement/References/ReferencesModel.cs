/*
 * Shared registry of the references declared by the projects passed to AddProject. Each reference
 * becomes a ReferenceModel: TDynamicReference entries go in UnsolvedCreateObjects and all others
 * go in References, with duplicates dropped by path, id and version. Two dictionaries index the
 * projects by reference key and by executable file name. GetProjectsByRef reads the first index
 * and MarkProjects reads the second. Clear empties all four collections; without it, entries from
 * earlier loads remain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zenletia.VBUMKernel.Interfaces;

namespace Zenletia.VBUMKernel.SolutionManagement.References
{
    public class ReferencesModel
    {
        /// <summary>
        /// Created on the first read of Instance; its collections persist until Clear.
        /// </summary>
        private static ReferencesModel _instance;

        public List<ReferenceModel> References { get; private set; }

        public List<ReferenceModel> UnsolvedCreateObjects { get; private set; }

        /// <summary>
        /// Maps each reference key from GetIReferenceKey to the projects declaring that key, with
        /// each project path listed once.
        /// </summary>
        private Dictionary<string, List<TUpgradeProject>> _projByRef;

        /// <summary>
        /// Maps an executable file name, without its directory, to the DRARIFENProject projects
        /// whose ExeName has that name.
        /// </summary>
        private Dictionary<string, List<TUpgradeProject>> _projByExeName;

        private ReferencesModel()
        {
            this.References = new List<ReferenceModel>();
            this.UnsolvedCreateObjects = new List<ReferenceModel>();
            _projByRef = new Dictionary<string, List<TUpgradeProject>>();
            _projByExeName = new Dictionary<string, List<TUpgradeProject>>();
        }

        public static ReferencesModel Instance
        {
            get
            {
                return _instance ?? (_instance = new ReferencesModel());
            }
        }

        /// <summary>
        /// Uses ClassId for a TDynamicReference and FriendlyName for a TExternalReference; anything
        /// else is cast to TResolvedReference. Callers must therefore pass one of these three
        /// kinds, since any other type gives a null cast and a NullReferenceException. References
        /// with the same friendly name share one key.
        /// </summary>
        private string GetIReferenceKey(IReference iReference)
        {
            string key = string.Empty;

            if (iReference is TDynamicReference)
            {
                key = (iReference as TDynamicReference).ClassId;
            }
            else if (iReference is TExternalReference)
            {
                key = (iReference as TExternalReference).FriendlyName;
            }
            else
            {
                key = (iReference as TResolvedReference).FriendlyName;
            }

            return key;
        }

        public void Clear()
        {
            this.UnsolvedCreateObjects.Clear();
            this.References.Clear();
            _projByRef.Clear();
            _projByExeName.Clear();
        }

        /// <summary>
        /// For each reference of newPrj, adds a model to the matching list unless an equal one is
        /// already there. It then records newPrj under the reference key and, for a
        /// DRARIFENProject, under its executable name. Adding a project twice never lists it twice
        /// in either index, but its dynamic references are appended again.
        /// </summary>
        public void AddProject(TUpgradeProject newPrj)
        {
            List<TUpgradeProject> existingProj;
            List<ReferenceModel> currCollection;
            ReferenceModel newRef = null;
            string newRefKey = string.Empty;

            foreach (var ref_ in newPrj.References)
            {
                newRefKey = GetIReferenceKey(ref_);
                // Dynamic references are always added, because ReferenceExists returns false for
                // that kind. A key equal to @dynamic-parameter@ in any case also skips the
                // duplicate check for resolved and external references.
                newRef = new ReferenceModel(ref_, newPrj);

                //Define the target collection
                if (ref_ is TDynamicReference) currCollection = this.UnsolvedCreateObjects;
                else currCollection = this.References;
                //We only register each reference once
                if (GetIReferenceKey(newRef.Reference).Equals("@dynamic-parameter@", StringComparison.CurrentCultureIgnoreCase)
                    || !this.ReferenceExists(currCollection, newRefKey, newRef))
                    currCollection.Add(newRef);

                #region To avoid project duplicity record
                if (!_projByRef.ContainsKey(newRefKey))
                {
                    _projByRef[newRefKey] = existingProj = new List<TUpgradeProject>();
                }
                else
                {
                    existingProj = _projByRef[newRefKey];
                }

                // Compares Path ignoring case under the current culture, so two project objects at
                // the same path count as one.
                if (!existingProj.Exists(prj => prj.Path.Equals(newPrj.Path, StringComparison.CurrentCultureIgnoreCase)))
                {
                    existingProj.Add(newPrj);
                }

                // This runs inside the reference loop, so a project with no references is never
                // indexed by executable name and MarkProjects cannot flag it.
                if (newPrj is DRARIFENProject)
                {
                    newRefKey = (newPrj as DRARIFENProject).ExeName;
                    if (!string.IsNullOrEmpty(newRefKey))
                    {
                        // Keeps only the file name: bin\App.exe becomes App.exe, the same
                        // reduction MarkProjects applies.
                        newRefKey = System.IO.Path.GetFileName(newRefKey);

                        if (!_projByExeName.ContainsKey(newRefKey))
                        {
                            _projByExeName[newRefKey] = existingProj = new List<TUpgradeProject>();
                        }
                        else
                        {
                            existingProj = _projByExeName[newRefKey];
                        }

                        if (!existingProj.Exists(prj => prj.Path.Equals(newPrj.Path, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            existingProj.Add(newPrj);
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Returns true when the collection already holds a resolved or external reference with
        /// equal AbsolutePath, id, major and minor version. The id is RefId for resolved and Guid
        /// for external references, and it is compared across the two kinds, so one library
        /// declared both ways is stored once. Any other reference kind returns false.
        /// </summary>
        private bool ReferenceExists(List<ReferenceModel> iRefCollection, string refKey, ReferenceModel refModel)
        {
            if (refModel.Reference is TResolvedReference)
            {
                var sourceRef = refModel.Reference as TResolvedReference;
                foreach (var iRefModel in iRefCollection)
                {
                    if (iRefModel.Reference is TResolvedReference)
                    {
                        var targetRef = iRefModel.Reference as TResolvedReference;
                        if (targetRef != null && targetRef.AbsolutePath == sourceRef.AbsolutePath
                               && targetRef.RefId == sourceRef.RefId
                               && targetRef.MajorVersion == sourceRef.MajorVersion
                               && targetRef.MinorVersion == sourceRef.MinorVersion)
                        {
                            return true;
                        }
                    }
                    else if (iRefModel.Reference is TExternalReference)
                    {
                        var targetExternalRef = iRefModel.Reference as TExternalReference;
                        if (targetExternalRef != null && targetExternalRef.AbsolutePath == sourceRef.AbsolutePath
                                   && targetExternalRef.Guid == sourceRef.RefId
                                   && targetExternalRef.MajorVersion == sourceRef.MajorVersion
                                   && targetExternalRef.MinorVersion == sourceRef.MinorVersion)
                        {
                            return true;
                        }
                    }
                }
            }
            else if (refModel.Reference is TExternalReference)
            {
                var sourceRef = refModel.Reference as TExternalReference;
                foreach (var iRefModel in iRefCollection)
                {
                    if (iRefModel.Reference is TResolvedReference)
                    {
                        var targetRef = iRefModel.Reference as TResolvedReference;
                        if (targetRef != null && targetRef.AbsolutePath == sourceRef.AbsolutePath
                            && targetRef.RefId == sourceRef.Guid
                            && targetRef.MajorVersion == sourceRef.MajorVersion
                            && targetRef.MinorVersion == sourceRef.MinorVersion)
                        {
                            return true;
                        }
                    }
                    else if (iRefModel.Reference is TExternalReference)
                    {
                        var targetExternalRef = iRefModel.Reference as TExternalReference;
                        if (targetExternalRef != null && targetExternalRef.AbsolutePath == sourceRef.AbsolutePath
                            && targetExternalRef.Guid == sourceRef.Guid
                            && targetExternalRef.MajorVersion == sourceRef.MajorVersion
                            && targetExternalRef.MinorVersion == sourceRef.MinorVersion)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the dictionary directly, so a key never registered by AddProject throws
        /// KeyNotFoundException. The list returned is the stored one, so changing it changes the
        /// index.
        /// </summary>
        public List<TUpgradeProject> GetProjectsByRef(IReference reference)
        {
            return _projByRef[GetIReferenceKey(reference)];
        }

        /// <summary>
        /// Sets DisplayWarning on every project indexed under the file name of fileName;
        /// out\App.exe and App.exe both look up App.exe. The lookup is case-sensitive because the
        /// dictionary uses the default string comparer. Null, empty or whitespace-only input does
        /// nothing.
        /// </summary>
        public void MarkProjects(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrWhiteSpace(fileName))
            {
                fileName = System.IO.Path.GetFileName(fileName);

                if (this._projByExeName.ContainsKey(fileName) && this._projByExeName[fileName] != null)
                {
                    foreach (TUpgradeProject targetProj in this._projByExeName[fileName])
                    {
                        targetProj.DisplayWarning = true;
                    }
                }
            }
        }
    }
}

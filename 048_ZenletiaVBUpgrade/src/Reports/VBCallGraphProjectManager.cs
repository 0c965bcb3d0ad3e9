/*
 * Builds a call graph for one project while a caller walks the source, using a stack of entities
 * with the project at the bottom to track the current position. Start methods get or create an
 * entity under the current top and push it, and EndEntity pops it, so Start and End calls must be
 * balanced. AddReference, SetCurrentRoutineDeclare and the setters act on the top entry or on the
 * outermost started entry. WriteXML hands the manager to a nested report that extends the base XML
 * layout with Declare tags, usage attributes and References sections.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Zenletia.VBUpgrade.Entities;

namespace Zenletia.VBUpgrade.Reports
{
    public class VBCallGraphProjectManager : VBProjectManager
    {
        protected class VBCallGraphXMLReport : VBProjectXMLReport
        {
            VBCallGraphProjectManager manager;
            /// <summary>
            /// True while the root project's referenced projects are being written, so those
            /// projects skip their own References section; this also stops projects that refer to
            /// each other from recursing without end.
            /// </summary>
            bool writingReferences;

            public VBCallGraphXMLReport(VBCallGraphProjectManager manager, string filename)
                : base(manager.Project, filename)
            {
                this.manager = manager;
            }

            /// <summary>
            /// Declare routines get the tag "Declare" instead of their routine kind, and
            /// WriteEntityContents writes the kind separately as the type attribute.
            /// </summary>
            protected override string GetVBEntityTagName(VBEntity entity)
            {
                string tagName;
                if (entity.Kind == VBEntityKind.VBRoutine && ((VBRoutine)entity).IsDeclare)
                    tagName = "Declare";
                else
                    tagName = base.GetVBEntityTagName(entity);
                return tagName;
            }

            /// <summary>
            /// Attributes are written before the base call because XmlTextWriter accepts attributes
            /// only until the element's first child, and the base call may open member elements.
            /// </summary>
            protected override void WriteEntityContents(XmlTextWriter writer, VBEntity entity)
            {
                if (entity is VBRoutine && ((VBRoutine)entity).IsDeclare)
                    writer.WriteAttributeString("type", base.GetVBEntityTagName(entity));
                // A variable added under a routine gets no usage attribute, while members of
                // modules or projects do.
                if (entity.Owner != null && entity.Owner.Kind != VBEntityKind.VBRoutine)
                    writer.WriteAttributeString("usage", entity.Usage.ToString());
                base.WriteEntityContents(writer, entity);
                // Projects are skipped here because the project overload writes referenced
                // projects in full. Other entities list each reference as an empty element with
                // its complete name, kind tag and library flag, without writing the referenced
                // entity's own contents.
                if (entity.Kind != VBEntityKind.VBProject && entity.References.Count > 0)
                {
                    writer.WriteStartElement("References");
                    foreach (VBEntity reference in entity.References.Values)
                    {
                        writer.WriteStartElement(GetVBEntityTagName(reference));
                        writer.WriteAttributeString("name", reference.CompleteName);
                        if (reference is VBRoutine && ((VBRoutine)reference).IsDeclare)
                            writer.WriteAttributeString("type", base.GetVBEntityTagName(reference));
                        writer.WriteAttributeString("fromLibrary", reference.IsFromLibrary.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }

            protected override void WriteEntityContents(XmlTextWriter writer, VBProject project)
            {
                // The version attribute and the members are written first, so References follows
                // the Members element inside the project element.
                base.WriteEntityContents(writer, project);
                if (!writingReferences)
                {
                    writingReferences = true;
                    writer.WriteStartElement("References");
                    foreach (VBProject reference in project.References.Values)
                        WriteEntity(writer, reference);
                    writer.WriteEndElement();
                    writingReferences = false;
                }
            }

            protected override void WriteEntityContents(XmlTextWriter writer, VBCompositeEntity entity)
            {
                // The Members wrapper is opened only when there are members, so an entity without
                // members gets no empty Members element.
                if (entity.Members.Count > 0)
                {
                    writer.WriteStartElement("Members");
                    base.WriteEntityContents(writer, entity);
                    writer.WriteEndElement();
                }
                else
                    base.WriteEntityContents(writer, entity);
            }
        }

        /// <summary>
        /// The project pushed by the constructor sits at the bottom, and the entries above it
        /// follow the nesting of open Start calls, with the innermost on top.
        /// </summary>
        Stack<VBEntity> currentEntityStack;

        public VBCallGraphProjectManager(string projectName, string projectVersion)
            : base(projectName, projectVersion)
        {
            currentEntityStack = new Stack<VBEntity>(5);
            PushEntity(Project);
        }

        public static VBCallGraphProjectManager GetInstance(string projectName, string projectVersion)
        {
            return new VBCallGraphProjectManager(projectName, projectVersion);
        }

        private int EntityCount()
        {
            return currentEntityStack.Count;
        }

        private bool IsActive()
        {
            return EntityCount() > 1;
        }

        private void PushEntity(VBEntity e)
        {
            currentEntityStack.Push(e);
        }

        private void PopEntity()
        {
            if (EntityCount() > 0)
                currentEntityStack.Pop();
        }

        /// <summary>
        /// Returns the entry index places below the top (0 is the top) by popping the upper
        /// entries, recursing, then pushing them back so the stack ends unchanged. Example: with
        /// Project, Module1, Sub1 and index 1, Sub1 is popped, Module1 is peeked and Sub1 is
        /// restored. Returns null when only the project is on the stack or index is out of range.
        /// </summary>
        private VBEntity PeekEntity(int index)
        {
            if (EntityCount() > 1 && EntityCount() > index)
            {
                VBEntity result;
                if (index == 0)
                    result = currentEntityStack.Peek();
                else
                {
                    VBEntity vbentity = currentEntityStack.Pop();
                    result = PeekEntity(index - 1);
                    currentEntityStack.Push(vbentity);
                }
                return result;
            }
            return null;
        }

        private VBEntity PeekEntity()
        {
            return PeekEntity(0);
        }

        public void StartModule(string moduleName)
        {
            PushEntity(AddModule(Project, moduleName));
        }

        public void StartRoutine(string routineName, string routineKind)
        {
            // The cast requires the current top to be a composite entity, and a routine with the
            // same name already under it is reused.
            PushEntity(AddRoutine(Project, (VBCompositeEntity)PeekEntity(), routineName, routineKind));
        }

        public void StartType(string typeName, string typeKind)
        {
            // The type goes into the module named like the current top entity; that module is
            // looked up or created by name in the project.
            PushEntity(AddType(Project, PeekEntity().Name, typeName, typeKind));
        }

        public void StartVariable(string varName)
        {
            PushEntity(AddVariable(Project, (VBCompositeEntity)PeekEntity(), varName));
        }

        public void StartControl(string controlName)
        {
            // EntityCount() - 2 reaches the entry just above the project, which is the outermost
            // started entity. With Project, Form1, Sub1 the count is 3 and index 1 gives Form1, so
            // controls land in the form module even when started inside a routine.
            PushEntity(AddVariable(Project, PeekEntity(EntityCount() - 2).Name, controlName));
        }

        public void EndEntity()
        {
            PopEntity();
        }

        public void SetCurrentModuleKind(string moduleKind)
        {
            // Uses the same outermost entry as StartControl; with only the project on the stack
            // PeekEntity returns null and nothing changes.
            VBModule vbmodule = (VBModule)PeekEntity(EntityCount() - 2);
            if (vbmodule != null)
                vbmodule.ModuleKind = GetVBModuleKind(moduleKind);
        }

        /// <summary>
        /// Marks the current routine as a Declare and links it to a routine of the same name and
        /// kind in a WinLibrary project named libraryName, which is registered as a reference on
        /// first use. If a reference with that name exists but is not a WinLibrary, only IsDeclare
        /// is set.
        /// </summary>
        public void SetCurrentRoutineDeclare(string libraryName)
        {
            VBRoutine vbroutine = (VBRoutine)PeekEntity();
            if (vbroutine != null)
                vbroutine.IsDeclare = true;
            VBProject library = (VBProject)Project.References[libraryName];
            if (library == null)
                Project.AddReference(library = new WinLibrary(libraryName));
            if (library is WinLibrary)
            {
                VBRoutine libraryRoutine = (VBRoutine)library[vbroutine.Name];
                if (libraryRoutine == null)
                    library.AddMember(libraryRoutine = new VBRoutine(vbroutine.Name, vbroutine.RoutineKind, true));
                vbroutine.AddReference(libraryRoutine);
            }

        }

        /// <summary>
        /// Resolves the project segment of a complete name in three steps: the manager's own
        /// project on an exact, case-sensitive name match, otherwise an existing reference,
        /// otherwise a new VBLibrary or VBProject registered as a reference.
        /// </summary>
        private VBProject RegisterProjectForReference(string projectName, bool isFromLibrary)
        {
            VBProject reference = null;
            if (Project.Name.Equals(projectName))
                reference = Project;
            else
                reference = (VBProject)Project.References[projectName];
            if (reference == null)
                Project.AddReference(reference = isFromLibrary ? new VBLibrary(projectName) : new VBProject(projectName));
            return reference;
        }

        /// <summary>
        /// Links the current top entity to completeName, whose first dot-separated segment names a
        /// project and whose remainder names the element inside it. Example: "Lib1.Module1.Sub1"
        /// with kind "sub" registers Lib1, gets or creates routine Sub1 in its Module1, and adds it
        /// as a reference. Returns null while nothing is started.
        /// </summary>
        public VBEntity AddReference(string completeName, string entityKind, bool isFromLibrary)
        {
            if (IsActive())
            {
                VBEntity reference = null;
                string[] token = completeName != null ? completeName.Split('.') : null;
                if (PeekEntity() != null && completeName != null && token.Length > 0)
                {
                    // Without a dot, IndexOf gives -1, so sindex is 0 and the whole string becomes
                    // both the element name and the project name.
                    int sindex = completeName.IndexOf('.') + 1;
                    string elementName = completeName.Substring(sindex, completeName.Length - (sindex));
                    VBProject referenceProject = RegisterProjectForReference(token[0], isFromLibrary);
                    VBEntityKind kind = GetVBEntityKind(entityKind);
                    if (kind == VBEntityKind.VBModule)
                        reference = GetModuleOnDemand(referenceProject, elementName, isFromLibrary);
                    else
                        reference = AddEntity(referenceProject, elementName, entityKind, isFromLibrary);
                    if (reference != null)
                        PeekEntity().AddReference(reference);
                }
                return reference;
            }
            return null;
        }

        public override void WriteXML(string filename)
        {
            new VBCallGraphXMLReport(this, filename).WriteXML();
        }


    }
}

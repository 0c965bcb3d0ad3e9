/*
 * Holds one VBProject and grows its tree of modules, routines, types and variables through
 * get-or-create helpers that look an entity up by name in its owner and add it only when absent.
 * Kind words from callers are mapped case-insensitively to enum values, and the private helpers
 * ending in C split dotted names into module, owner and member segments. Subclasses drive these
 * helpers and supply WriteXML. The nested report walks the tree depth-first from the project and
 * writes one XML element per entity through virtual steps a subclass can override.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Zenletia.VBUpgrade.Entities;

namespace Zenletia.VBUpgrade.Reports
{
    public abstract class VBProjectManager
    {
        /// <summary>
        /// Tag names, attributes and children each come from a virtual method, so a subclass can
        /// change any of them, but any attributes it adds must be written before an element's first
        /// child.
        /// </summary>
        protected abstract class VBProjectXMLReport
        {
            private VBProject project;
            public string filename;

            public VBProjectXMLReport(VBProject project, string filename)
            {
                this.project = project;
                this.filename = filename;
            }

            /// <summary>
            /// Writes the file named by filename in UTF-8 with indentation, with the project as the
            /// single root element.
            /// </summary>
            public void WriteXML()
            {
                XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();

                WriteEntity(writer, project);

                writer.WriteEndDocument();
                writer.Close();
            }

            /// <summary>
            /// Maps the entity kind, then the module, routine or type kind, to an element name.
            /// Kinds not listed keep "Unknown", routines of any other kind fall to "Function", and
            /// modules of any other kind fall to "Module".
            /// </summary>
            protected virtual string GetVBEntityTagName(VBEntity entity)
            {
                string tagName = "Unknown";
                switch (entity.Kind)
                {
                    case VBEntityKind.VBProject:
                        // VBLibrary is tested before WinLibrary, so an entity that passes both
                        // type checks is tagged "Library".
                        if (entity is VBLibrary)
                            tagName = "Library";
                        else
                            if (entity is WinLibrary)
                                tagName = "WinLibrary";
                            else
                                tagName = "Project";
                        break;
                    case VBEntityKind.VBVariable:
                        tagName = "Variable";
                        break;
                    case VBEntityKind.VBModule:
                        switch (((VBModule)entity).ModuleKind)
                        {
                            case VBModuleKind.VBForm:
                                tagName = "Form";
                                break;
                            case VBModuleKind.VBClass:
                                tagName = "Class";
                                break;
                            case VBModuleKind.VBUserControl:
                                tagName = "UserControl";
                                break;
                            default:
                                tagName = "Module";
                                break;
                        }
                        break;
                    case VBEntityKind.VBRoutine:
                        switch (((VBRoutine)entity).RoutineKind)
                        {
                            case VBRoutineKind.VBEvent:
                                tagName = "Event";
                                break;
                            case VBRoutineKind.VBSub:
                                tagName = "Sub";
                                break;
                            case VBRoutineKind.VBProperty:
                                tagName = "Property";
                                break;
                            default:
                                tagName = "Function";
                                break;
                        }
                        break;
                    case VBEntityKind.VBType:
                        switch (((VBType)entity).TypeKind)
                        {
                            case VBTypeKind.VBEnum:
                                tagName = "Enum";
                                break;
                            default:
                                tagName = "Type";
                                break;
                        }
                        break;
                }
                return tagName;
            }

            protected virtual void WriteEntity(XmlTextWriter writer, VBEntity entity)
            {

                // The tag and name come first; the contents step then adds further attributes
                // followed by child elements before the element is closed.
                writer.WriteStartElement(GetVBEntityTagName(entity));
                writer.WriteAttributeString("name", entity.Name);

                WriteEntityContents(writer, entity);

                writer.WriteEndElement();
            }

            /// <summary>
            /// VBProject is tested before VBCompositeEntity because a project is also composite (it
            /// is cast to one below); with the order reversed the version attribute would be lost.
            /// Entities that are neither get nothing beyond the name attribute.
            /// </summary>
            protected virtual void WriteEntityContents(XmlTextWriter writer, VBEntity entity)
            {
                if (entity is VBProject)
                    WriteEntityContents(writer, (VBProject)entity);
                else
                    if (entity is VBCompositeEntity)
                        WriteEntityContents(writer, (VBCompositeEntity)entity);
            }

            protected virtual void WriteEntityContents(XmlTextWriter writer, VBProject project)
            {
                // A null or empty version produces no attribute.
                if (project.Version != null && project.Version.Length > 0)
                    writer.WriteAttributeString("version", project.Version);
                WriteEntityContents(writer, (VBCompositeEntity)project);
            }

            protected virtual void WriteEntityContents(XmlTextWriter writer, VBCompositeEntity entity)
            {
                // Each member is written as a full element with its own members, giving a
                // depth-first walk in the entity's enumeration order.
                foreach (VBEntity member in entity)
                {
                    WriteEntity(writer, member);
                };

            }
        }


        private VBProject project;

        public abstract void WriteXML(string filename);

        /// <summary>
        /// The project is created with isFromLibrary false and becomes the root that the Add
        /// helpers fill when called with Project.
        /// </summary>
        public VBProjectManager(string projectName, string projectVersion)
        {
            project = (VBProject)CreateEntity(projectName, VBEntityKind.VBProject, false);
            project.Version = projectVersion;
        }

        public VBProject Project
        {
            get { return project; }
        }

        /// <summary>
        /// Matching is case-insensitive through ToLower. Unknown words give VBUnknown, and a null
        /// string throws on ToLower.
        /// </summary>
        protected VBRoutineKind GetVBRoutineKind(string routineString)
        {
            switch (routineString.ToLower())
            {
                case "event":
                    return VBRoutineKind.VBEvent;

                case "sub":
                    return VBRoutineKind.VBSub;

                case "property":
                    return VBRoutineKind.VBProperty;

                case "function":
                    return VBRoutineKind.VBFunction;

                default:
                    return VBRoutineKind.VBUnknown;
            }
        }

        /// <summary>
        /// Only "enum" and "udt" are recognised, in any letter case; other words give VBUnknown.
        /// </summary>
        protected VBTypeKind GetVBTypeKind(string typeString)
        {
            switch (typeString.ToLower())
            {
                case "enum":
                    return VBTypeKind.VBEnum;

                case "udt":
                    return VBTypeKind.VBUDT;

                default:
                    return VBTypeKind.VBUnknown;
            }
        }

        /// <summary>
        /// Any word other than form, usercontrol or class, including unknown words, gives a plain
        /// module.
        /// </summary>
        protected VBModuleKind GetVBModuleKind(string moduleString)
        {
            switch (moduleString.ToLower())
            {
                case "form":
                    return VBModuleKind.VBForm;

                case "usercontrol":
                    return VBModuleKind.VBUserControl;

                case "class":
                    return VBModuleKind.VBClass;

                default:
                    return VBModuleKind.VBModule;
            }
        }

        /// <summary>
        /// Routine words are tried first, then type words, then "module" and "project", and every
        /// other word gives VBVariable. Example: "Enum" gives VBType and "Property" gives
        /// VBRoutine, while "form" gives VBVariable because module kinds other than "module" are
        /// not matched here.
        /// </summary>
        protected VBEntityKind GetVBEntityKind(string entityString)
        {
            if (GetVBRoutineKind(entityString) != VBRoutineKind.VBUnknown)
                return VBEntityKind.VBRoutine;
            else
                if (GetVBTypeKind(entityString) != VBTypeKind.VBUnknown)
                    return VBEntityKind.VBType;
                else
                    switch (entityString.ToLower())
                    {
                        case "module":
                            return VBEntityKind.VBModule;

                        case "project":
                            return VBEntityKind.VBProject;

                        default:
                            return VBEntityKind.VBVariable;
                    }

        }

        /// <summary>
        /// Builds a new entity that is not attached to any owner. VBVariable is the fallback for
        /// any other kind, and projects ignore isFromLibrary.
        /// </summary>
        protected VBEntity CreateEntity(string entityName, VBEntityKind entityKind, bool isFromLibrary)
        {
            VBEntity entity = null;
            switch (entityKind)
            {
                case VBEntityKind.VBModule:
                    entity = new VBModule(entityName, isFromLibrary);
                    break;

                case VBEntityKind.VBType:
                    entity = new VBType(entityName, isFromLibrary);
                    break;

                case VBEntityKind.VBRoutine:
                    entity = new VBRoutine(entityName, isFromLibrary);
                    break;

                case VBEntityKind.VBProject:
                    entity = new VBProject(entityName);
                    break;

                default:
                    entity = new VBVariable(entityName, isFromLibrary);
                    break;
            }
            return entity;
        }

        /// <summary>
        /// Sends a dotted element name to the matching C helper by kind. Module and project kinds
        /// have no case and return null, so callers handle modules separately.
        /// </summary>
        protected VBEntity AddEntity(VBProject sourceProject, string entityName, string entityKind, bool isFromLibrary)
        {
            VBEntityKind kind = GetVBEntityKind(entityKind);
            VBEntity entity = null;
            switch (kind)
            {
                case VBEntityKind.VBRoutine:
                    entity = AddRoutineC(sourceProject, entityName, GetVBRoutineKind(entityKind), isFromLibrary);
                    break;
                case VBEntityKind.VBVariable:
                    entity = AddVariableC(sourceProject, entityName, isFromLibrary);
                    break;
                case VBEntityKind.VBType:
                    entity = AddTypeC(sourceProject, entityName, GetVBTypeKind(entityKind), isFromLibrary);
                    break;
            }
            return entity;
        }

        /// <summary>
        /// Get-or-create: returns the project member with this name, or adds a new module when the
        /// lookup gives null, so repeated calls with one name return the same module.
        /// </summary>
        protected VBCompositeEntity GetModuleOnDemand(VBProject sourceProject, string moduleName, bool isFromLibrary)
        {
            VBCompositeEntity module = (VBCompositeEntity)sourceProject[moduleName];
            if (module == null)
            {
                sourceProject.AddMember(module = (VBCompositeEntity)CreateEntity(moduleName, VBEntityKind.VBModule, isFromLibrary));
            }
            return module;
        }

        protected VBCompositeEntity GetModuleOnDemand(VBProject sourceProject, string moduleName)
        {
            return GetModuleOnDemand(sourceProject, moduleName, false);
        }


        /// <summary>
        /// Gets or creates the module, then returns the member named routineName from it, or null
        /// when that member is missing or is not composite.
        /// </summary>
        protected VBCompositeEntity GetCompositeEntityOnDemand(VBProject sourceProject, string moduleName, string routineName, bool isFromLibrary)
        {
            VBModule vbmodule = (VBModule)GetModuleOnDemand(sourceProject, moduleName, isFromLibrary);
            if (vbmodule != null)
            {
                System.Collections.IEnumerator enumerator = vbmodule.GetEnumerator();
                VBEntity entity = vbmodule.FindEntity(routineName, enumerator);
                if (entity != null && entity is VBCompositeEntity)
                    return (VBCompositeEntity)entity;
            }
            //Entity was not found in vbmodule, therefore, it must be a library routine.
            return null;
        }

        protected VBModule AddModule(VBProject sourceProject, string moduleName)
        {
            return (VBModule)GetModuleOnDemand(sourceProject, moduleName);
        }

        /// <summary>
        /// Returns null when owner is null. Otherwise it reuses the routine already in owner under
        /// this name or adds a new one with routineKind; a reused routine keeps its existing kind
        /// even if a different one is passed.
        /// </summary>
        protected VBRoutine AddRoutine(VBProject sourceProject, VBCompositeEntity owner, string routineName, VBRoutineKind routineKind, bool isFromLibrary)
        {
            VBRoutine r = null;
            if (owner != null)
            {
                if ((r = (VBRoutine)owner.FindEntity(routineName, VBEntityKind.VBRoutine)) == null)
                {
                    r = (VBRoutine)CreateEntity(routineName, VBEntityKind.VBRoutine, isFromLibrary);
                    r.RoutineKind = routineKind;
                    owner.AddMember(r);
                }
            }
            return r;
        }

        protected VBRoutine AddRoutine(VBProject sourceProject, VBCompositeEntity owner, string routineName, string routineKind)
        {
            return AddRoutine(sourceProject, owner, routineName, GetVBRoutineKind(routineKind), false);
        }

        /// <summary>
        /// The module is got or created first, so a routine given a new module name also creates
        /// that module.
        /// </summary>
        protected VBRoutine AddRoutine(VBProject sourceProject, string moduleName, string routineName, VBRoutineKind routineKind, bool isFromLibrary)
        {
            VBModule vbmodule = (VBModule)GetModuleOnDemand(sourceProject, moduleName, isFromLibrary);
            return this.AddRoutine(sourceProject, vbmodule, routineName, routineKind, isFromLibrary);
        }

        /// <summary>
        /// Accepts only two segments, "Module.Routine". Example: "Module1.Sub1" adds Sub1 to
        /// Module1, while "Sub1" or "A.B.C" returns null.
        /// </summary>
        private VBRoutine AddRoutineC(VBProject sourceProject, string completeName, VBRoutineKind routineKind, bool isFromLibrary)
        {
            string[] ids = completeName.Split('.');
            if (ids != null)
                if (ids.Length == 2)
                    return this.AddRoutine(sourceProject, ids[0], ids[1], routineKind, isFromLibrary);
            return null;
        }

        protected VBRoutine AddRoutine(VBProject sourceProject, string moduleName, string routineName, string routineKind, bool isFromLibrary)
        {
            return AddRoutine(sourceProject, moduleName, routineName, GetVBRoutineKind(routineKind), isFromLibrary);
        }

        protected VBRoutine AddRoutine(VBProject sourceProject, string moduleName, string routineName, string routineKind)
        {
            return AddRoutine(sourceProject, moduleName, routineName, routineKind, false);
        }

        /// <summary>
        /// Follows the same get-or-create rule as AddRoutine, with the module resolved by name; an
        /// existing type keeps its kind.
        /// </summary>
        protected VBType AddType(VBProject sourceProject, string moduleName, string typeName, VBTypeKind typeKind, bool isFromLibrary)
        {
            VBCompositeEntity module = GetModuleOnDemand(sourceProject, moduleName, isFromLibrary);
            VBType t = null;
            if (module != null)
            {
                if ((t = (VBType)module.FindEntity(typeName, VBEntityKind.VBType)) == null)
                {
                    t = (VBType)CreateEntity(typeName, VBEntityKind.VBType, isFromLibrary);
                    t.TypeKind = typeKind;
                    module.AddMember(t);
                }
            }
            return t;
        }

        /// <summary>
        /// Project-level variant that looks up and adds the type directly in sourceProject, outside
        /// any module.
        /// </summary>
        protected VBType AddType(VBProject sourceProject, string typeName, VBTypeKind typeKind, bool isFromLibrary)
        {
            VBType t = null;
            if ((t = (VBType)sourceProject.FindEntity(typeName, VBEntityKind.VBType)) == null)
            {
                t = (VBType)CreateEntity(typeName, VBEntityKind.VBType, isFromLibrary);
                t.TypeKind = typeKind;
                sourceProject.AddMember(t);
            }
            return t;
        }

        /// <summary>
        /// Two segments place the type in a module and one segment places it at project level, as
        /// in "Module1.Color" versus "Color"; any other count returns null.
        /// </summary>
        private VBType AddTypeC(VBProject sourceProject, string completeName, VBTypeKind typeKind, bool isFromLibrary)
        {
            string[] ids = completeName.Split('.');
            if (ids != null)
                if (ids.Length == 2)
                    return this.AddType(sourceProject, ids[0], ids[1], typeKind, isFromLibrary);
                else
                    if (ids.Length == 1)
                        return this.AddType(sourceProject, ids[0], typeKind, isFromLibrary);
            return null;
        }

        public VBType AddType(VBProject sourceProject, string moduleName, string typeName, string typeKind, bool isFromLibrary)
        {
            return this.AddType(sourceProject, moduleName, typeName, GetVBTypeKind(typeKind), isFromLibrary);
        }

        public VBType AddType(VBProject sourceProject, string moduleName, string typeName, string typeKind)
        {
            return this.AddType(sourceProject, moduleName, typeName, typeKind, false);
        }


        /// <summary>
        /// A null owner gives null; otherwise an existing variable with this name in owner is
        /// reused or a new one is added.
        /// </summary>
        protected VBVariable AddVariable(VBProject sourceProject, VBCompositeEntity owner, string varName, bool isFromLibrary)
        {
            VBVariable v = null;
            if (owner != null)
            {
                if ((v = (VBVariable)owner.FindEntity(varName, VBEntityKind.VBVariable)) == null)
                {
                    v = (VBVariable)CreateEntity(varName, VBEntityKind.VBVariable, isFromLibrary);
                    owner.AddMember(v);
                }
            }
            return v;
        }

        protected VBVariable AddVariable(VBProject sourceProject, VBCompositeEntity owner, string varName)
        {
            return AddVariable(sourceProject, owner, varName, false);
        }

        protected VBVariable AddVariable(VBProject sourceProject, string moduleName, string varName, bool isFromLibrary)
        {
            VBCompositeEntity vbmodule = GetModuleOnDemand(sourceProject, moduleName, isFromLibrary);
            return this.AddVariable(sourceProject, vbmodule, varName, isFromLibrary);
        }
        /// <summary>
        /// The owner is a composite entity looked up inside the module; when it is not found,
        /// AddVariable receives a null owner and creates nothing.
        /// </summary>
        protected VBVariable AddVariable(VBProject sourceProject, string moduleName, string ownerName, string varName, bool isFromLibrary)
        {
            VBCompositeEntity vb = GetCompositeEntityOnDemand(sourceProject, moduleName, ownerName, isFromLibrary);
            return this.AddVariable(sourceProject, vb, varName, isFromLibrary);
        }

        protected VBVariable AddVariable(VBProject sourceProject, string moduleName, string varName)
        {
            return AddVariable(sourceProject, moduleName, varName, false);
        }

        protected VBVariable AddVariable(VBProject sourceProject, string moduleName, string ownerName, string varName)
        {
            return AddVariable(sourceProject, moduleName, ownerName, varName, false);
        }

        /// <summary>
        /// Two segments mean Module.Variable and three mean Module.Owner.Variable, such as
        /// "Form1.Command1_Click.x"; any other count returns null.
        /// </summary>
        private VBVariable AddVariableC(VBProject sourceProject, string completeName, bool isFromLibrary)
        {
            string[] ids = completeName.Split('.');
            if (ids != null)
                if (ids.Length == 2)
                    return this.AddVariable(sourceProject, ids[0], ids[1], isFromLibrary);
                else
                    if (ids.Length == 3)
                        return this.AddVariable(sourceProject, ids[0], ids[1], ids[2], isFromLibrary);
            return null;
        }

        /// <summary>
        /// Flags an existing module-level variable as a control array. Unlike the Add helpers it
        /// only looks entities up, so nothing happens when the module or variable is missing.
        /// </summary>
        public void SetControlArrayVariable(string moduleName, string controlArrayName)
        {
            VBModule vbmodule = (VBModule)Project.FindEntity(moduleName, VBEntityKind.VBModule);
            if (vbmodule != null)
            {
                VBVariable variable = (VBVariable)vbmodule.FindEntity(controlArrayName, VBEntityKind.VBVariable);
                if (variable != null)
                    variable.IsControlArray = true;
            }
        }

    }
}

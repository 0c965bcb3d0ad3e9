/*
 * Defines the concrete entity kinds and the containment rules between them. Projects hold modules
 * and types, Windows libraries hold only routines, and modules hold typeable entities and types.
 * Types hold variables, plus routines when they are user-defined types, and routines hold only
 * variables. Library projects mark only themselves as coming from a library; each member carries
 * the flag passed to its own constructor.
 */
using System;

namespace Zenletia.VBUpgrade.Entities
{
    public enum VBModuleKind { VBForm, VBUserControl, VBClass, VBModule }

    public enum VBTypeKind { VBEnum, VBUDT, VBUnknown }

    public enum VBRoutineKind { VBFunction, VBSub, VBProperty, VBEvent, VBUnknown }

    public class VBProject : VBCompositeEntity
    {
        private string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Always passes false for the library flag; the library subclasses switch it on after this
        /// constructor runs.
        /// </summary>
        public VBProject(string name) : base(name, VBEntityKind.VBProject, false) { }
		
		public override bool ValidateMember(VBEntity member)
		{
			return member is VBModule || member is VBType;
		}
    }

    public class VBLibrary : VBProject
    {
        public VBLibrary(string name) : base(name) 
        {
            this.IsFromLibrary = true;
        }
    }

    public class WinLibrary : VBProject
    {
        public WinLibrary(string name) : base(name) 
        {
            this.IsFromLibrary = true;
        }
        /// <summary>
        /// Replaces the project rule entirely, so modules and types cannot be added to this
        /// library.
        /// </summary>
        public override bool ValidateMember(VBEntity member)
        {
            return member is VBRoutine;
        }
    }

    public class VBModule : VBCompositeEntity
    {
        private VBModuleKind modKind;

        public VBModuleKind ModuleKind
        {
            get { return modKind; }
            set { modKind = value; }
        }

        public VBModule(string name, VBModuleKind modKind, bool isFromLibrary) : base(name, VBEntityKind.VBModule, isFromLibrary)
        {
            this.ModuleKind = modKind;
        }
        /// <summary>
        /// Both shorter constructors default the module kind to VBModule.
        /// </summary>
        public VBModule(string name) : this(name, VBModuleKind.VBModule, false) { }
        public VBModule(string name, bool isFromLibrary) : this(name, VBModuleKind.VBModule, isFromLibrary) { }
		
		public override bool ValidateMember(VBEntity member)
		{
			// Tests the interface for variables and routines, but tests Kind rather than the class
			// for types, and Kind has a public setter.
			return member!=null && (member is IVBTypeableEntity || member.Kind==VBEntityKind.VBType);
		}
    }

    public class VBType : VBCompositeEntity
    {
        private VBTypeKind typeKind;

        public VBTypeKind TypeKind
        {
            get { return typeKind; }
            set { typeKind = value; }
        }

        public VBType(string name, VBTypeKind typeKind, bool isFromLibrary) : base(name, VBEntityKind.VBType, isFromLibrary)
        {
            this.TypeKind = typeKind;
        }
        /// <summary>
        /// Defaults to VBUDT, the only type kind that also accepts routine members.
        /// </summary>
        public VBType(string name, bool isFromLibrary) : this(name, VBTypeKind.VBUDT, isFromLibrary) { }
		
		public override bool ValidateMember(VBEntity member)
		{
			// An enum or unknown type accepts only variables.
			return member is VBVariable || (TypeKind==VBTypeKind.VBUDT && member is VBRoutine);
		}
    }

    /// <summary>
    /// Lets leaf and composite typeable entities expose the same descriptor, even though they
    /// derive from different bases.
    /// </summary>
    public interface IVBTypeableEntity
    {
        VBTypeDescriptor Type
        {
            get; set;
        }
    }

    public class VBVariable : VBTypeableEntity
    {
        private bool isControlArray;

        public bool IsControlArray
        {
            get { return isControlArray; }
            set { isControlArray = value; }
        }

        public VBVariable(string name, bool isFromLibrary)
            : base(name, VBEntityKind.VBVariable, isFromLibrary)
        {
            this.isControlArray = false;
        }
    }

    public class VBRoutine : VBCompositeTypeableEntity
    {
        private VBRoutineKind routineKind;
        private bool isDeclare;

        public VBRoutineKind RoutineKind
        {
            get { return routineKind; }
            set { routineKind = value; }
        }
        public bool IsDeclare
        {
            get { return isDeclare; }
            set { isDeclare = value; }
        }

        public VBRoutine(string name, VBRoutineKind routineKind, bool isFromLibrary) 
			: base(name, VBEntityKind.VBRoutine, isFromLibrary) 
		{
            this.RoutineKind = routineKind;
            // A new routine is never a Declare; callers set IsDeclare after construction.
            this.IsDeclare = false;
        }
        /// <summary>
        /// Defaults the routine kind to VBFunction.
        /// </summary>
        public VBRoutine(string name, bool isFromLibrary) : this(name, VBRoutineKind.VBFunction, isFromLibrary) { }
        public VBRoutine(string name) : this(name, false) { }

		public override bool ValidateMember(VBEntity member)
		{
			return member is VBVariable;
		}
    }

}

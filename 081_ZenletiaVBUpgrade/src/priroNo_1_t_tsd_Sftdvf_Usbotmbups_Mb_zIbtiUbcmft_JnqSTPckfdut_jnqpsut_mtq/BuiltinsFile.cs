// adding import of .net namespace/module: System.Collections
// adding import of .net namespace/module: System.Collections.Generic
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq {
    /// <summary>
    /// Holds one IntegerAtom for each value from 0 to 8 in static fields, so initialize binds many
    /// symbols to the same atom instance. For example, IntegerOne is bound to TypekindTkindRecord,
    /// InvokeFunc and VarkindVarStatic.
    /// </summary>
    [System.Serializable]
    public class SharedAtoms {
        /// <summary>
        /// Every member is static, so an instance carries no state, and standard serialization of
        /// an instance stores none of these fields.
        /// </summary>
        public SharedAtoms() {
        }
        /// <summary>
        /// These two static string atoms are not read by the shown code; their text starts with the
        /// &gt;&gt;&gt;Error marker.
        /// </summary>
        public static StringAtom TypeInfoErrorAtom = new StringAtom(">>>Error typeInfoHash");
        public static StringAtom OptiHashErrorAtom = new StringAtom(">>>Error create-opti-hash");
        // initVar - IntegerEight : Integer
        public static IntegerAtom IntegerEight = new IntegerAtom(8L);
        // initVar - IntegerSeven : Integer
        public static IntegerAtom IntegerSeven = new IntegerAtom(7L);
        // initVar - IntegerSix : Integer
        public static IntegerAtom IntegerSix = new IntegerAtom(6L);
        // initVar - IntegerFive : Integer
        public static IntegerAtom IntegerFive = new IntegerAtom(5L);
        // initVar - IntegerFour : Integer
        public static IntegerAtom IntegerFour = new IntegerAtom(4L);
        // initVar - IntegerThree : Integer
        public static IntegerAtom IntegerThree = new IntegerAtom(3L);
        // initVar - IntegerTwo : Integer
        public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
        // initVar - IntegerOne : Integer
        public static IntegerAtom IntegerOne = new IntegerAtom(1L);
        // initVar - IntegerZero : Integer
        public static IntegerAtom IntegerZero = new IntegerAtom(0L);
    }

    /// <summary>
    /// Fills an Environment with numeric constants and the runtime's type wrappers when initialize
    /// is called.
    /// </summary>
    [System.Serializable]
    public class BuiltinsFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Binds three groups of constants first: the Typekind values 0 to 7 plus a Max of 8, one
        /// past the last kind, then the Invoke values 1, 2, 4 and 8, each a distinct single bit,
        /// then the Varkind values 0 to 3. After those come New and Wrap bindings, each followed by
        /// a registration call for the type they belong to. The number passed to each closure or
        /// flowable runs 0 to 3 within its class, and each number is used once. The same env and
        /// globals go to every constructor.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindEnum, SharedAtoms.IntegerZero)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindRecord, SharedAtoms.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindModule, SharedAtoms.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindInterface, SharedAtoms.IntegerThree)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindDispatch, SharedAtoms.IntegerFour)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindCoclass, SharedAtoms.IntegerFive)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindAlias, SharedAtoms.IntegerSix)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindUnion, SharedAtoms.IntegerSeven)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.TypekindTkindMax, SharedAtoms.IntegerEight)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.InvokeFunc, SharedAtoms.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.InvokePropertyGet, SharedAtoms.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.InvokePropertyPut, SharedAtoms.IntegerFour)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.InvokePropertyPutref, SharedAtoms.IntegerEight)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.VarkindVarPerinstance, SharedAtoms.IntegerZero)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.VarkindVarStatic, SharedAtoms.IntegerOne)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.VarkindVarConst, SharedAtoms.IntegerTwo)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.VarkindVarDispatch, SharedAtoms.IntegerThree)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCtypelibmanager, new OrdinalFlowable (0, env, globals))).forceAllSolutions();
            // The type-library manager is registered after its Wrap binding (OrdinalFlowable 0).
            // The registration result is forced at once, like every defineVariable result, so the
            // steps run strictly in source order.
            TypeLibConstructor.RegisterTypeLib(SymbolNames.VbsldCtypelibmanager, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCruntimeclass, new OrdinalFlowable (1, env, globals))).forceAllSolutions();
            // The runtime class gets only a Wrap binding (OrdinalFlowable 1) and a placeholder
            // registration, with no New binding.
            PlaceholderConstructor.RegisterPlaceholder(SymbolNames.VbsldCruntimeclass, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewVbsldVbtypeinfo, new OrdinalFlowable (2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldVbtypeinfo, new OrdinalFlowable (3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldVbtypeinfo, new ProcedureFlowable (0, env, globals))).forceAllSolutions();
            // The VbTypeInfo registration follows its New binding (OrdinalFlowable 2) and the Wrap
            // bindings above it.
            VbTypeInfoConstructor.RegisterTypeInfo(SymbolNames.VbsldVbtypeinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewRsobjectsCobject, new ProcedureFlowable (1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapRsobjectsCobject, new ProcedureFlowable (2, env, globals))).forceAllSolutions();
            // CObject uses ProcedureFlowable 1 for New and 2 for Wrap, then defines its
            // constructor.
            TypeInfoConstructor.DefineConstructor(SymbolNames.RsobjectsCobject, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewRsobjectsGlobals, new ProcedureFlowable (3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapRsobjectsGlobals, new ObjectClosure (0, env, globals))).forceAllSolutions();
            // Numbering carries across types instead of restarting for each one. Globals takes the
            // last ProcedureFlowable (3) for New, and its Wrap opens the ObjectClosure numbering
            // at 0.
            GlobalsTypeConstructor.DefineGlobalsType(SymbolNames.RsobjectsGlobals, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewRsobjectsCrsobject, new ObjectClosure (1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapRsobjectsCrsobject, new ObjectClosure (2, env, globals))).forceAllSolutions();
            // CRSObject uses ObjectClosure 1 for New and 2 for Wrap.
            ObjectTypeConstructor.DefineObjectType(SymbolNames.RsobjectsCrsobject, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapRsobjectsCrsprojectinfo, new ObjectClosure (3, env, globals))).forceAllSolutions();
            // Project info has only a Wrap binding, ObjectClosure 3, which completes that class's
            // 0 to 3.
            ProjectInfoTypeConstructor.DefineProjectInfoType(SymbolNames.RsobjectsCrsprojectinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCvbproject, new ProjectClosure (0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewVbsldCvbproject, new ProjectClosure (1, env, globals))).forceAllSolutions();
            // Here Wrap is bound before New, the reverse of the other pairs, taking ProjectClosure
            // 0 and 1.
            ProjectTypeConstructor.DefineProjectType(SymbolNames.VbsldCvbproject, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCvardefsinfo, new ProjectClosure (2, env, globals))).forceAllSolutions();
            // The var-defs type takes ProjectClosure 2 for its Wrap binding only.
            VarDefsConstructor.DefineVarDefsConstructor(SymbolNames.VbsldCvardefsinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldVbtypelib, new ProjectClosure (3, env, globals))).forceAllSolutions();
            // The type library takes ProjectClosure 3. It goes through
            // TypeLibConstructor2.DefineTypeConstructor, not the
            // TypeLibConstructor.RegisterTypeLib call used for the manager at the start.
            TypeLibConstructor2.DefineTypeConstructor(SymbolNames.VbsldVbtypelib, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCelemdesc, new MethodInfoClosure (0, env, globals))).forceAllSolutions();
            // ElemDesc opens the MethodInfoClosure numbering at 0, with a Wrap binding only.
            ElemDescConstructor.DefineElemDesc(SymbolNames.VbsldCelemdesc, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewVbsldCmethodinfo, new MethodInfoClosure (1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCmethodinfo, new MethodInfoClosure (2, env, globals))).forceAllSolutions();
            // MethodInfo uses MethodInfoClosure 1 for New and 2 for Wrap.
            MethodInfoConstructor.DefineMethodInfo(SymbolNames.VbsldCmethodinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCinterfaceinfo, new MethodInfoClosure (3, env, globals))).forceAllSolutions();
            // The interface-info type takes the last MethodInfoClosure (3) and is registered
            // through NativeTypeConstructor.
            NativeTypeConstructor.DefineTypeConstructor(SymbolNames.VbsldCinterfaceinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewVbsldCvarinfo, new VarInfoClosure (0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCvarinfo, new VarInfoClosure (1, env, globals))).forceAllSolutions();
            // VarInfo uses VarInfoClosure 0 and 1. The remaining 2 and 3 go to the CObject New and
            // Wrap bindings below, which get no registration call in this method.
            VarInfoConstructor.DefineVarInfo(SymbolNames.VbsldCvarinfo, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.NewVbsldCobject, new VarInfoClosure (2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.WrapVbsldCobject, new VarInfoClosure (3, env, globals))).forceAllSolutions();
            // Follows VarInfoClosure 2 and 3.
            // Follows TypeLibLookupClosure 0. The lookup helpers and hash helpers below are plain
            // bindings with no type registration.
            // Always returns 1 once every binding has been forced.
            return (1);
        }
    }
} // end of file

/*
 * Registers an extender-manager type in the Kablok runtime environment and binds one ready
 * instance under a global name. ExtenderInitializer.initialize calls Create, which binds a new
 * ExtenderManagerConstructor under the lookup symbol; the constructor also binds itself under the
 * type symbol. initialize then applies that binding to an empty argument list and stores the
 * result under the global symbol. execbody defines six operation methods backed by relational and
 * query closures once per uninitialized environment, and rebinds two segment variables on every
 * run. Symbols and ExtenderStrings hold the shared atoms used as binding names and literal
 * strings.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using System.IO;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq {
/// <summary>
/// Type constructor whose base name is the lookup symbol and whose type is the plain
/// extender-manager symbol; match accepts only an empty argument list, so the type takes no
/// construction arguments.
/// </summary>
[System.Serializable]
public class ExtenderManagerConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
/// <summary>
/// Builds a constructor in env and binds it under functor, returning the Flowable from
/// defineVariable; initialize forces that result before it reads the binding back.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.defineVariable(functor, new ExtenderManagerConstructor(env, globals));
}
/// <summary>
/// Sets up the bindings of an instance environment. Method bindings are made only while
/// IsInitialized reports false, so repeated runs in the same environment keep the first closures,
/// while the two segment variables after the block are bound again on every run.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!env.IsInitialized()) {
// Each relational operation gets its own index from 0 to 3, and each closure captures this env and
// globals so its body runs against the instance's bindings.
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ActivateExtender, new RelationalClosure(0, env, globals));
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.UpgradeExtenderProp, new RelationalClosure(1, env, globals));
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.UpgradeExtenderCall, new RelationalClosure(2, env, globals));
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.AddExtraInitCode, new RelationalClosure(3, env, globals));
// Indices here advance by two, not one, so they must be kept in step with the closure class's own
// numbering rather than renumbered consecutively.
// The closure kind and index pair selects which compiled body a symbol dispatches to, so each
// index must stay matched to its symbol; swapping two indices silently routes one operation to
// another's body.
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.InsertExtendersEndInit, new QueryClosure(0, env, globals));
// Of the six operations, only insert-extenders-end-init and clean-extenders use QueryClosure; the
// other four use RelationalClosure.
env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.CleanExtenders, new QueryClosure(2, env, globals));
}
// extenders-activated is set to the value of calling the segment binding with no arguments and a
// null continuation, so segment must be reachable from env before execbody runs.
env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtendersActivated, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
// extenders-extra-code gets its own separate call to segment instead of sharing the value from the
// line above, so the two variables hold results of distinct calls.
env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtendersExtraCode, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
}
/// <summary>
/// Decides whether an argument list fits this constructor by comparing it with Compound.nil by
/// reference. For example, the apply in initialize passes Compound.nil and gets a match, while a
/// list with one or more elements gets the empty stream.
/// </summary>
public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The empty pair frame is the single solution and carries no bindings, since the constructor has
// no parameters to bind.
Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return frame;
}
// The empty stream means zero solutions, which is how a call with arguments fails to match.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// The base name is the lookup symbol while the type is the extender-manager symbol, so the same
/// object is reachable under two different names.
/// </summary>
public ExtenderManagerConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g): base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerLookup) {
// The environment and globals are kept in inherited fields; Create passes the same env that it
// binds the constructor in.
env = e;
globals = g;
type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerSymbol;
// The self-binding is done here rather than in Create, so it also happens when an instance is
// built without going through Create.
e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerSymbol, this);
}
}
/// <summary>
/// Each field holds the atom that the symbol table returns for its name. The methods above use
/// these fields as keys for defineMethod, defineVariable and lookupVariable, so changing a name
/// string changes which binding is read or written.
/// </summary>
[System.Serializable]
public class Symbols {
/// <summary>
/// Three names belong to the type itself. extender-manager is the type and self-binding name,
/// *extender-manager* holds the instance built in initialize, and &gt;&gt;extender-manager is the
/// lookup name the constructor is bound under.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-manager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerLookup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>extender-manager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanExtenders = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-extenders");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersEndInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-end-init");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-init");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-vars");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtraCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtraInitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extra-init-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExtraCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-extra-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddExtraInitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-extra-init-code");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-call");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Container = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradedReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgraded-reference");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-prop");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithInitPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with-init?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extender-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentUnion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-union");
/// <summary>
/// execbody binds activate-extender, upgrade-extender-prop, upgrade-extender-call and
/// add-extra-init-code to relational closures 0 to 3.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivateExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-extender");
/// <summary>
/// This name and extenders-activated below are the two variables execbody fills with separate calls
/// to segment.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendersExtraCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extenders-extra-code");
/// <summary>
/// Looked up as a variable and applied with no arguments in execbody, so this name must be bound to
/// something applicable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendersActivated = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extenders-activated");
}
/// <summary>
/// Fixed string atoms and cached compounds kept in static fields so every user shares the same
/// instances.
/// </summary>
[System.Serializable]
public class ExtenderStrings {
/// <summary>
/// Together with the next two fields, these spell the .NET ISupportInitialize interface name and
/// its two methods, BeginInit and EndInit.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndInitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndInit");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ISupportInitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.ISupportInitialize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginInitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginInit");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("components");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertySuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property");
/// <summary>
/// The four cached compounds start as null, so any reader must handle null until a value is stored.
/// </summary>
public static Compound CachedCompound1 = null;
public static Compound CachedCompound2 = null;
public static Compound CachedCompound3 = null;
public static Compound CachedCompound4 = null;
}
/// <summary>
/// Loads the extender-manager type into an environment and creates its global instance.
/// </summary>
[System.Serializable]
public class ExtenderInitializer: Zenletia.Kablok.Runtime.utils.FileBase {
/// <summary>
/// The order of steps matters: the lookup on the second line reads the binding that the first line
/// makes, so swapping them would look up a name that is not yet bound.
/// </summary>
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Create binds a new constructor under >>extender-manager, and forcing all solutions runs the
// definition before the lookup that follows.
Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.ExtenderManagerConstructor.Create(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerLookup, env, globals).forceAllSolutions();
// Applying the constructor to Compound.nil passes match, and the value of that call is bound under
// *extender-manager*. A non-empty argument list here would get the empty stream instead.
env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerGlobal, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq.Symbols.ExtenderManagerLookup).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)).forceAllSolutions();
// Returns 1 whatever the two definitions produced; nothing on the path above changes this value.
return 1;
}
}
}

/*
 * Defines three one-argument closures for an s-expression evaluator: one describes a grid's
 * BorderStyle constant set, and two return its members. Each apply first calls BindArguments,
 * which accepts only a one-element argument list and binds it to the symbol x; any other shape
 * yields the empty stream, and apply then throws. The closure's environment is extended with that
 * frame, and every function the closure calls is looked up there by a symbol interned in Keywords.
 * Argument lists are built on first use and cached in static GridTranslationTable fields, so later
 * calls reuse the same Compound objects.
 */
using System;
namespace Zenletia.VBUpgrade.Maps{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
/// <summary>
/// When applied, this closure returns the result of extend called with three epair results, in this
/// order: an intrinsic-name pair, an inheritance pair and a type-maps pair.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_BorderStyle : ClosureAtom {
public SSDataWidgets_B_Constants_BorderStyle(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment oldEnv = null;
// BindArguments never reads its env parameter, so the null oldEnv passed here has no effect on
// binding.
Flowable bindResult = BindArguments(args, oldEnv, globals);
// This is a reference comparison against the shared empty-stream sentinel. For example, an
// argument list of () or (a b) yields it and ends the call with an exception.
if((bindResult) == (KStream.theEmptyStream)) {
				throw new Exception("Map out the language");
			}
		// The lookups below go through the closure's captured env extended by the one-binding
		// frame. The cast assumes that getHead on the value returned by BindArguments yields that
		// Frame.
		oldEnv = env.adjoin(((Frame)(bindResult.getHead())));
Flowable extendFunction = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.ExtendSymbol);
Flowable intrinsicEpair = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.EPairSymbol);
Compound intrinsicArgs;
// On the first call this builds (ActiveXToIntrinsicName BorderStyleType) and stores it in
// UnassignedCompound005. Because the field is static, every later call from any instance reuses
// that same list. Each cache slot must belong to exactly one list shape, or one closure would
// receive another's arguments.
if(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound005 != null) intrinsicArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound005;
else {
			intrinsicArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.ActiveXToIntrinsicName, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.BorderStyleType, Compound.nil));
			priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound005 = intrinsicArgs;
		}
// The first pair passed to extend comes from calling epair on the intrinsic-name list.
Flowable intrinsicPair = intrinsicEpair.apply(intrinsicArgs, null, globals);
Flowable inheritanceEpair = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.EPairSymbol);
StringAtom inheritanceName = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.InheritanceName;
Flowable typeFunction = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.TypeSymbol);
Compound typeArgs;
if(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound004 != null) typeArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound004;
else {
			typeArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.VbControlExtenderIntrinsicName, Compound.nil);
			priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound004 = typeArgs;
		}
// The &type call gets the single-element list holding VbControlExtenderIntrinsicName, cached in
// UnassignedCompound004.
Flowable typeValue = typeFunction.apply(typeArgs, null, globals);
// crossCons puts the receiver in front of the given list. Here that gives (typeValue), and the
// next line gives (InheritanceName typeValue), the two arguments for epair.
Compound typeList = typeValue.crossCons(Compound.nil);
Compound inheritanceArgs = inheritanceName.crossCons(typeList);
Flowable inheritancePair = inheritanceEpair.apply(inheritanceArgs, null, globals);
Flowable typeMapsEpair = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.EPairSymbol);
StringAtom typeMapsName = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.TypeMapsName;
Flowable constructorFunction = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.ConstructorSymbol);
Compound constructorArgs;
if(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound003 != null) constructorArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound003;
else {
			constructorArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.BorderStyleType, Compound.nil);
			priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound003 = constructorArgs;
		}
// The :constructor call gets (BorderStyleType), the same type atom used in the intrinsic-name
// list. It is cached separately in UnassignedCompound003.
Flowable constructorValue = constructorFunction.apply(constructorArgs, null, globals);
Compound constructorList = constructorValue.crossCons(Compound.nil);
Compound typeMapsArgs = typeMapsName.crossCons(constructorList);
Flowable typeMapsPair = typeMapsEpair.apply(typeMapsArgs, null, globals);
// The final argument list is built from right to left. typeMapsPair is wrapped first, then
// inheritancePair is put in front of it, then intrinsicPair, which gives (intrinsicPair
// inheritancePair typeMapsPair).
Compound typeMapsList = typeMapsPair.crossCons(Compound.nil);
Compound inheritanceList = inheritancePair.crossCons(typeMapsList);
Compound extendArgs = intrinsicPair.crossCons(inheritanceList);
// extend is given no expression, only the globals, so its result is the closure's result.
return extendFunction.apply(extendArgs, null, globals);
}
/// <summary>
/// The call succeeds only for exactly one argument: exp must be non-nil and its cdr must be nil.
/// For example, (5) binds x to 5 in a new frame built on PairFrame.nil. Both () and (5 6) return
/// KStream.theEmptyStream, which apply treats as failure.
/// </summary>
public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
Frame currentFrame = PairFrame.nil;
if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			currentFrame = currentFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.XSymbol, (Flowable)exp.car));
			return currentFrame;
		}
		else {
			return KStream.theEmptyStream;
		}
}
}
}
namespace Zenletia.VBUpgrade.Maps{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
/// <summary>
/// When applied to one argument, this closure returns whatever :id returns for BorderStyleNone.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_BorderStyle_ssBorderStyleNone : ClosureAtom {
public SSDataWidgets_B_Constants_BorderStyle_ssBorderStyleNone(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment oldEnv = null;
Flowable bindResult = BindArguments(args, oldEnv, globals);
if((bindResult) == (KStream.theEmptyStream)) {
				throw new Exception("Map out the language");
			}
		oldEnv = env.adjoin(((Frame)(bindResult.getHead())));
Flowable idFunction = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.IdSymbol);
Compound idArgs;
// Uses slot UnassignedCompound002, which is separate from the other closures' slots. The cached
// list is only (BorderStyleNone), so it is the same on every call.
if(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound002 != null) idArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound002;
else {
			idArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.BorderStyleNone, Compound.nil);
			priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound002 = idArgs;
		}
// The argument bound to x does not change the result. The value depends only on the :id binding
// found through the extended environment.
return idFunction.apply(idArgs, null, globals);
}
/// <summary>
/// This follows the same single-argument rule as the BorderStyle closure: only a one-element list
/// produces a frame.
/// </summary>
public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
Frame currentFrame = PairFrame.nil;
if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			currentFrame = currentFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.XSymbol, (Flowable)exp.car));
			return currentFrame;
		}
		else {
			return KStream.theEmptyStream;
		}
}
}
}
namespace Zenletia.VBUpgrade.Maps{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
/// <summary>
/// When applied to one argument, this closure returns whatever :id returns for BorderStyleSolid.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_BorderStyle_ssBorderStyleFixedSingle : ClosureAtom {
public SSDataWidgets_B_Constants_BorderStyle_ssBorderStyleFixedSingle(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment oldEnv = null;
Flowable bindResult = BindArguments(args, oldEnv, globals);
if((bindResult) == (KStream.theEmptyStream)) {
				throw new Exception("Map out the language");
			}
		oldEnv = env.adjoin(((Frame)(bindResult.getHead())));
Flowable idFunction = oldEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.IdSymbol);
Compound idArgs;
if(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound001 != null) idArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound001;
else {
			// The FixedSingle member is described by the BorderStyleSolid atom. The list is cached
			// in UnassignedCompound001, a slot no other closure here writes.
			idArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.BorderStyleSolid, Compound.nil);
			priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.GridTranslationTable.UnassignedCompound001 = idArgs;
		}
return idFunction.apply(idArgs, null, globals);
}
/// <summary>
/// Any list that is not exactly one element returns the empty stream, and apply turns that into an
/// exception.
/// </summary>
public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
Frame currentFrame = PairFrame.nil;
if(!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
			currentFrame = currentFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel.Keywords.XSymbol, (Flowable)exp.car));
			return currentFrame;
		}
		else {
			return KStream.theEmptyStream;
		}
}
}
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_CpsefsTuzmf_drarovel{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
/// <summary>
/// Holds interned symbols that are created once when the type is first used, through
/// SymbolTable.getSymbol. The closures above look up their functions by these symbols, so changing
/// a string changes which environment binding they find.
/// </summary>
[Serializable]
public class Keywords {
public Keywords() {
}
/// <summary>
/// :id is the function that turns a single member atom into that member's value.
/// </summary>
public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");

public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");

public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");

/// <summary>
/// epair is looked up three times by BorderStyle, once for each pair it builds.
/// </summary>
public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");

public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");

public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");

public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");

public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");

public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");

public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");

public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");

public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");

/// <summary>
/// x is the parameter name that every BindArguments binds. The frame it builds is adjoined to the
/// closure environment before any lookup.
/// </summary>
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");

public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");

public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");

public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");

public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}
}

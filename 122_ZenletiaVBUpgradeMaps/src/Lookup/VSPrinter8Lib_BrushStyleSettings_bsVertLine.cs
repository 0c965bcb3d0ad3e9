/*
 * Turns a call with exactly one argument into a call of whatever the :id variable is bound to,
 * passing it a one-element list that holds the bsVertLine brush-style name string. The closure
 * checks the argument count through ResolveArgumentFrame and throws when it is wrong. It then
 * extends its captured environment with the returned frame, looks up :id there and applies that
 * value to the list. SymbolKeys and MappingCache hold the symbols, name strings and list caches as
 * static fields, so every instance in the process shares them. The one-element list is built on
 * first use and reused afterwards.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps.Lookup {[System.Serializable] public class SymbolKeys{public SymbolKeys(){}public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword =
 Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
/// <summary>
/// Each symbol field is filled once, during static initialization of SymbolKeys, with the atom that
/// SymbolTable.getSymbol returns for the given name; apply reads IdKeyword from here instead of
/// requesting the symbol again on every call.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallOperatorSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIndentationSymbol = 
Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}}
namespace Zenletia.VBUpgrade.Maps.Lookup {[System.Serializable] public class MappingCache{public MappingCache(){}public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VertLineCompoundCache = 
 null;
/// <summary>
/// Compound cache slots start null and are public static. Anything stored in one is therefore
/// shared by every caller in the process until it is overwritten.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache2 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache3 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache4 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache5 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache6 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache7 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache8 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache9 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache10 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache11 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache12 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache13 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache14 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache15 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache16 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache17 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache18 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache19 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache20 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache21 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache22 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache23 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache24 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache25 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache26 = 
 null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundCache27 = 
 null;
/// <summary>
/// Fully qualified member names are held as StringAtom values so they can go directly into a
/// Compound as its head element, as apply does with VertLineBrushStyleName. They are created once,
/// at static initialization, and the same atom object is reused for each list built from it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VertLineBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsVertLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsTransparent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsSolid");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorzLineBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsHorzLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalUpBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalUp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalDownBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalDown");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalCrossBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsDiagonalCross");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossBrushStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings.bsCross");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushStyleSettingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.BrushStyleSettings");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartDocActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintPageActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintFileActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintAllActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSetupActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewPageActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewColActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndDocActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyPageActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintPageActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintFileActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrinterActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintAllActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbortDocActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
/// <summary>
/// Unlike the qualified member names around it, this key and ActiveXToIntrinsicName are plain
/// upper-case words with no namespace prefix.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSettingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}}
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure that the evaluator can apply like a function. It keeps the environment it was created in
/// and resolves :id against that environment at call time, not against the caller's.
/// </summary>
[System.Serializable]
public class VSPrinter8Lib_BrushStyleSettings_bsVertLine : ClosureAtom {
	/// <summary>
	/// The environment given here is stored by the base class and read back in apply as this.env.
	/// It must be able to resolve :id, or the lookup in apply has nothing to apply.
	/// </summary>
	public VSPrinter8Lib_BrushStyleSettings_bsVertLine(Environment env) : base(env) {}
	
/// <summary>
/// Checks the argument list, builds the lookup environment, and returns whatever the :id value
/// produces for the cached name list. The exp parameter is not read.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
// Starts null because no environment exists until the argument check has passed.
// ResolveArgumentFrame receives this null and does not read its env parameter.
Environment env = null;
// For args = (v) this yields PairFrame.nil. For args = nil or (a b) it yields
// KStream.theEmptyStream.
Flowable result = ResolveArgumentFrame(args, env, globals);
            // The empty stream is the only failure signal from ResolveArgumentFrame. Comparing by
            // reference works because both sides use the same static instance.
            if (result == KStream.theEmptyStream) {
                // Raised for a missing argument and for two or more arguments alike, so callers
                // cannot tell the two cases apart from the exception.
                throw new Exception("Map out the language");
            }
            // The frame is taken from the head of the result and adjoined to the closure's own
            // environment. The argument's value never enters the frame; only its count was
            // checked.
            env = this.env.adjoin((Frame) result.getHead());
            // Whatever :id is bound to must itself support apply, because the next steps call
            // apply on it with the name list.
            Flowable literal = env.lookupVariable(Lookup.SymbolKeys.IdKeyword);
Compound literal2;
// The first call builds the list and stores it in the static slot. Every later call, on any
// instance, passes the very same Compound object to the :id value.
if (Lookup.MappingCache.VertLineCompoundCache != null) literal2 = Lookup.MappingCache.VertLineCompoundCache; else {
                // The list is the name string followed by Compound.nil, a single-element list such
                // as ("…BrushStyleSettings.bsVertLine").
                literal2 = new Compound(Lookup.MappingCache.VertLineBrushStyleName, Compound.nil);
Lookup.MappingCache.VertLineCompoundCache = literal2;}
// The apply call passes null as the expression argument and returns its result unchanged, so the
// result type depends entirely on the :id value.
return literal.apply(literal2, null, globals);}
/// <summary>
/// Accepts exactly one argument. It returns an empty frame on success and the empty stream on
/// failure, and the environment and globals parameters are not consulted.
/// </summary>
public Flowable ResolveArgumentFrame(Compound exp, Environment env, Globals globals) {
// The success value is always the shared empty frame; no binding is ever added to it here.
Frame result0 = PairFrame.nil;
					// Both conditions are needed. The first rejects an empty list, and the second
					// rejects any list whose tail holds more elements. For (x), exp is not nil and
					// exp.cdr is nil, so the method succeeds; for (x y), exp.cdr is (y), so it
					// fails.
					if (exp != Compound.nil && exp.cdr == Compound.nil) {
						return result0;
					} else {
					    // Callers must test for this exact static instance. apply does so and
					    // throws, before it ever reaches getHead.
					    return KStream.theEmptyStream;
					}}}}

/*
 * Implements a one-argument closure for the Kablok evaluator. When applied, it checks that it got
 * exactly one argument, binds that argument to the symbol x in a new frame on top of the
 * environment captured at construction, and calls whatever :id resolves to there with a
 * one-element list holding the string "System.Windows.Forms.BorderStyle.None". BuildBindingFrame
 * signals a wrong argument count by returning KStream.theEmptyStream instead of a frame, and apply
 * turns that into an exception. Symbols come from the static KeywordSymbols table, and literal
 * atoms and the lazily built argument list come from CachedConstants. These statics are shared by
 * every instance of the closure.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// Serializable applies to instance state only; the static symbol and constant tables below are
/// rebuilt by type initialization in each process rather than carried along with a serialized
/// closure.
/// </summary>
[System.Serializable()]
    public class SSSplitter_Constants_BorderStyle_ssBorderStyleNone: ClosureAtom
    {
        /// <summary>
        /// The environment passed here becomes this.env, the parent each call's frame is adjoined
        /// to. The new frame binds only x, so :id has to be reachable through this captured
        /// environment for apply to succeed.
        /// </summary>
        public SSSplitter_Constants_BorderStyle_ssBorderStyleNone(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// Control runs in a fixed order: bind the argument list into a frame, reject a bad
        /// argument count, extend the captured environment, then call :id. The callee's Flowable is
        /// returned unchanged, so the result is whatever :id produces for the constant list. The
        /// exp parameter is not read here.
        /// </summary>
        public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(  Compound args, Flowable exp, Globals globals) {
	// Stays null until the frame passes the arity check, so no environment is built for rejected
	// calls.
	Environment TempEnv__Inter__Iret1811=null;
	Flowable TempC__Inter__Iret1811=BuildBindingFrame(args, TempEnv__Inter__Iret1811, globals);
	// The empty-stream marker is compared by reference, so only the exact KStream.theEmptyStream
	// instance counts as failure. For example, args () or (a b) both reach the throw, while (a)
	// continues.
	if (TempC__Inter__Iret1811==KStream.theEmptyStream) {
		// A plain System.Exception with a fixed message, so callers cannot tell a missing argument
		// from an extra one.
		throw new System.Exception("Map out the language");
}
// The cast to Frame relies on the success branch of BuildBindingFrame, which returns a Frame
// rather than a stream. The adjoined environment is local to this call, so concurrent or nested
// calls each see their own binding of x.
TempEnv__Inter__Iret1811=this.env.adjoin((Frame)TempC__Inter__Iret1811.getHead());
// The argument list is built once and then reused. On the first call BorderNoneCallCache is null,
// so a Compound of NoneBorderText and Compound.nil, the list
// ("System.Windows.Forms.BorderStyle.None"), is created, stored and passed. Later calls find it
// non-null and pass that same instance. The callee gets null for its exp parameter.
return TempEnv__Inter__Iret1811.lookupVariable(KeywordSymbols.IdKeyword).apply(((CachedConstants.BorderNoneCallCache!=null)?CachedConstants.BorderNoneCallCache:(CachedConstants.BorderNoneCallCache=new Compound(CachedConstants.NoneBorderText, Compound.nil))), null, globals);

        }
/// <summary>
/// Returns Flowable so that one return type carries both outcomes: a Frame holding the single
/// binding, or the empty-stream marker that apply tests for. The frame is built fresh on each call
/// from PairFrame.nil.
/// </summary>
public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBindingFrame(  Compound exp, Environment env, Globals globals) {
 	Frame Lret1811=PairFrame.nil;
	// Both tests are needed for exactly one element. exp!=nil rejects (), and cdr==nil rejects (a
	// b) and longer lists, since their cdr is another pair.
	if(exp!=Compound.nil&&exp.cdr==Compound.nil){
	// addBinding's result is reassigned rather than relying on PairFrame.nil being changed, so the
	// shared empty frame is used only as a starting point. For args (a), the frame maps x to a.
	Lret1811=Lret1811.addBinding(new Binding(KeywordSymbols.XKeyword, (Flowable)exp.car));
	return Lret1811;
	} else {
	// Returned for every other argument count, including the empty list.
	return KStream.theEmptyStream;
	}
}

    }
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel {
/// <summary>
/// A table of interned symbols looked up by name once, during type initialization. Fields such as
/// IdKeyword and XKeyword give apply and BuildBindingFrame the same SymbolAtom instances that the
/// rest of the runtime gets from SymbolTable for those names.
/// </summary>
[System.Serializable()]
    public class KeywordSymbols {
        public KeywordSymbols()
        {}
/// <summary>
/// Each initializer casts getSymbol's result to SymbolAtom. If that cast failed, the first access
/// to any field would raise a TypeInitializationException instead of an error at the use site.
/// </summary>
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationKeyword =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    	}

/// <summary>
/// Shared constants for the closure. The Compound fields start null and are filled on first use by
/// code such as apply, and the atom fields are created once when the type is initialized. All of
/// them are static, so every closure instance reuses the same objects.
/// </summary>
[System.Serializable()]
    public class CachedConstants {
        public CachedConstants()
        {}
/// <summary>
/// Null means not yet built. apply fills it with the one-element list it passes to :id and never
/// clears it afterwards.
/// </summary>
public   static Compound  BorderNoneCallCache =  (Compound) null;
public   static Compound  SecondCompoundCache =  (Compound) null;
public   static Compound  ThirdCompoundCache =  (Compound) null;
public   static Compound  FourthCompoundCache =  (Compound) null;
public   static Compound  FifthCompoundCache =  (Compound) null;
public   static Compound  SixthCompoundCache =  (Compound) null;
public   static Compound  SeventhCompoundCache =  (Compound) null;
public   static Compound  EighthCompoundCache =  (Compound) null;
public   static Compound  NinthCompoundCache =  (Compound) null;
public   static Compound  TenthCompoundCache =  (Compound) null;
public   static Compound  EleventhCompoundCache =  (Compound) null;
public   static Compound  TwelfthCompoundCache =  (Compound) null;
public   static Compound  ThirteenthCompoundCache =  (Compound) null;
public   static Compound  FourteenthCompoundCache =  (Compound) null;
public   static Compound  FifteenthCompoundCache =  (Compound) null;
public   static Compound  SixteenthCompoundCache =  (Compound) null;
public   static Compound  SeventeenthCompoundCache =  (Compound) null;
public   static Compound  EighteenthCompoundCache =  (Compound) null;
public   static Compound  NineteenthCompoundCache =  (Compound) null;
public   static Compound  TwentiethCompoundCache =  (Compound) null;
public   static Compound  TwentyFirstCompoundCache =  (Compound) null;
public   static Compound  TwentySecondCompoundCache =  (Compound) null;
public   static Compound  TwentyThirdCompoundCache =  (Compound) null;
public   static Compound  TwentyFourthCompoundCache =  (Compound) null;
public   static Compound  TwentyFifthCompoundCache =  (Compound) null;
public   static Compound  TwentySixthCompoundCache =  (Compound) null;
public   static Compound  TwentySeventhCompoundCache =  (Compound) null;
public   static Compound  TwentyEighthCompoundCache =  (Compound) null;
public   static Compound  TwentyNinthCompoundCache =  (Compound) null;
public   static Compound  ThirtiethCompoundCache =  (Compound) null;
public   static Compound  ThirtyFirstCompoundCache =  (Compound) null;
public   static Compound  ThirtySecondCompoundCache =  (Compound) null;
public   static Compound  ThirtyThirdCompoundCache =  (Compound) null;
/// <summary>
/// Each StringAtom and IntegerAtom here is a single instance created at type initialization, so
/// code that compares these atoms by reference sees the same object on every call.
/// </summary>
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Add");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel2Text =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Panel2");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel1Text =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Panel1");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Count");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel1ControlsAddText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Panel1.Controls.Add");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel2ControlsAddText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Panel2.Controls.Add");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Control");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitterDistanceText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("SplitterDistance");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Width");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockWidthText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("LockWidth");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanelPanel2Text =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("FixedPanel.Panel2");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom) new IntegerAtom(1);
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanelPanel1Text =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("FixedPanel.Panel1");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanelText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("FixedPanel");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom) new IntegerAtom(0);
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockHeightText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("LockHeight");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanesText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Panes");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("Name");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlNameText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("ControlName");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitterPanelTypeText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("System.Windows.Forms.SplitterPanel");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3DBorderText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleBorderText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
/// <summary>
/// The only literal that apply puts into its argument list for :id.
/// </summary>
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneBorderText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("System.Windows.Forms.BorderStyle.None");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("TYPEMAPS");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("_VbControlExtender_Intrinsic");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("INHERITANCE");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("System.Windows.Forms.BorderStyle");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("ACTIVEXTOINTRINSIC");
public  static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText =  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) new StringAtom("");
    	}
}

/*
 * Two static holder classes supply interned symbol atoms and string atoms, along with Compound
 * slots that start null. Two ClosureAtom subclasses follow, and each works the same way. Apply
 * checks that exactly one argument was given and binds it in a new frame. It then adjoins that
 * frame to the closure's env and evaluates a fixed call tree. The call tree is built from
 * functions looked up in that extended environment, plus literals from the SitmEditLiterals
 * holder. Some of those literals are built into Compound lists on first use and cached in the
 * holder for later calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SitmEditSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjunFeju_drarovel.xxxx;
using SitmEditLiterals = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjunFeju_drarovel.xxxxx;

namespace Zenletia.VBUpgrade.Maps
{ 
    namespace SymbolMappings
    {
		 	

	  /// <summary>
	  /// Every field is a static symbol obtained from SymbolTable.getSymbol during type
	  /// initialization, so all of them exist before any member is first read; the instance
	  /// constructor adds no state.
	  /// </summary>
	  [Serializable] 
    public class CommonSymbols
    {
        public CommonSymbols() {}
        public static SymbolAtom DefaultCallEventCorrection 
             = SymbolTable.getSymbol("rubycalleventdefault-correction");

        public static SymbolAtom DefaultCallEventFun 
             = SymbolTable.getSymbol("default-rubycalleventfun");

        public static SymbolAtom ApplyEventCallArrow 
             = SymbolTable.getSymbol(">>apply-event-call");

        public static SymbolAtom JustChangeToDefaultEventCorrection 
             = SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");

        public static SymbolAtom DefaultEventMigrationFun 
             = SymbolTable.getSymbol("default-rubyeventmigrationfun");

        public static SymbolAtom ListSymbol 
             = SymbolTable.getSymbol("list");

        public static SymbolAtom ApplyEventDeclArrow 
             = SymbolTable.getSymbol(">>apply-event-decl");

        public static SymbolAtom KindSymbol 
             = SymbolTable.getSymbol("kind");

        public static SymbolAtom StandardFunOptions 
             = SymbolTable.getSymbol("standard-fun-options");

        public static SymbolAtom BooleanTypeMarker 
             = SymbolTable.getSymbol("&boolean");

        public static SymbolAtom IntegerTypeMarker 
             = SymbolTable.getSymbol("&integer");

        public static SymbolAtom StringTypeMarker 
             = SymbolTable.getSymbol("&string");

        public static SymbolAtom StandardFieldOptions 
             = SymbolTable.getSymbol("standard-field-options");

        public static SymbolAtom LogNotUpgradedFunc 
             = SymbolTable.getSymbol("log-was-not-upgraded-func");

        public static SymbolAtom EntrySymbol 
             = SymbolTable.getSymbol("e");

        public static SymbolAtom ConstructorKeyword 
             = SymbolTable.getSymbol(":constructor");

        public static SymbolAtom TypeMarker 
             = SymbolTable.getSymbol("&type");

        public static SymbolAtom EPairSymbol 
             = SymbolTable.getSymbol("epair");

        public static SymbolAtom ExtendSymbol 
             = SymbolTable.getSymbol("extend");

        public static SymbolAtom SegmentSymbol 
             = SymbolTable.getSymbol("segment");

        public static SymbolAtom CallXOperatorSymbol 
             = SymbolTable.getSymbol("callxoperator");

        public static SymbolAtom OriginalStructureSymbol 
             = SymbolTable.getSymbol("original-structure");

        public static SymbolAtom FunctorSymbol 
             = SymbolTable.getSymbol("functor");

        public static SymbolAtom RestSymbol 
             = SymbolTable.getSymbol("rest");

        public static SymbolAtom MapSegmentSymbol 
             = SymbolTable.getSymbol("map-segment");

        public static SymbolAtom NewRestSymbol 
             = SymbolTable.getSymbol("new-rest");

        public static SymbolAtom XSymbol 
             = SymbolTable.getSymbol("x");

        public static SymbolAtom EvalSymbol 
             = SymbolTable.getSymbol("eval");

        public static SymbolAtom ResultSymbol 
             = SymbolTable.getSymbol("result");

        public static SymbolAtom EvalDepthFirstSymbol 
             = SymbolTable.getSymbol("eval-depth-first");

        public static SymbolAtom DeffIndentationSymbol 
             = SymbolTable.getSymbol("*deff-identation*");

    }

    /// <summary>
    /// The StringAtom fields are created once during type initialization. Each Cached... Compound
    /// field starts as null.
    /// </summary>
    [Serializable]
    public class CommonLiterals
    {
        public CommonLiterals() {}
        public static Compound CachedFunctionMapping = null;

        public static StringAtom FocusSelectProperty 
             = new StringAtom("FocusSelect");

        public static Compound CachedFocusMapping = null;

        public static StringAtom MinValueProperty 
             = new StringAtom("MinValue");

        public static Compound CachedRangeMapping = null;

        public static StringAtom MaxValueProperty 
             = new StringAtom("MaxValue");

        public static Compound CachedLimitMapping = null;

        public static StringAtom FmtControlProperty 
             = new StringAtom("FmtControl");

        public static Compound CachedFormatMapping = null;

        public static StringAtom FmtThousandsProperty 
             = new StringAtom("FmtThousands");

        public static Compound CachedFormatControlMapping = null;

        public static StringAtom TabStopProperty 
             = new StringAtom("TabStop");

        public static Compound CachedTabMapping = null;

        public static StringAtom EnabledProperty 
             = new StringAtom("Enabled");

        public static StringAtom SelectionStartProperty 
             = new StringAtom("SelectionStart");

        public static StringAtom SelectionLengthProperty 
             = new StringAtom("SelectionLength");

        public static StringAtom ValueProperty 
             = new StringAtom("Value");

        public static StringAtom DataTypeKey 
             = new StringAtom("__DataType");

        public static StringAtom FocusProperty 
             = new StringAtom("Focus");

        public static StringAtom FmtHoursProperty 
             = new StringAtom("FmtHours");

        public static StringAtom EnumJuTypeAtom 
             = new StringAtom("enumJU");

        public static Compound CachedSelectionMapping = null;

        public static StringAtom TextAlignProperty 
             = new StringAtom("TextAlign");

        public static StringAtom ModifiedProperty 
             = new StringAtom("Modified");

        public static Compound CachedFieldOptionsMapping = null;

        public static StringAtom ReadOnlyProperty 
             = new StringAtom("ReadOnly");

        public static Compound CachedTextAlignMapping = null;

        public static StringAtom DataPropertyName 
             = new StringAtom("DataProperty");

        public static Compound CachedDataTypeMapping = null;

        public static StringAtom EnumBeTypeAtom 
             = new StringAtom("enumBE");

        public static Compound CachedModifiedMapping = null;

        public static StringAtom BorderStyleProperty 
             = new StringAtom("BorderStyle");

        public static Compound CachedReadOnlyMapping = null;

        public static StringAtom TextProperty 
             = new StringAtom("Text");

        public static Compound CachedEnabledMapping = null;

        public static StringAtom VisibleButtonsKey 
             = new StringAtom("__VisibleButtons");

        public static StringAtom FormatTypeKey 
             = new StringAtom("__FormatType");

        public static Compound CachedBorderMapping = null;

        public static StringAtom TypeMapsKey 
             = new StringAtom("TYPEMAPS");

        public static StringAtom VbControlExtenderIntrinsicName 
             = new StringAtom("_VbControlExtender_Intrinsic");

        public static Compound CachedPropertyMapping = null;

        public static StringAtom InheritanceKey 
             = new StringAtom("INHERITANCE");

        public static StringAtom MaskedTextBoxTypeName 
             = new StringAtom("System.Windows.Forms.MaskedTextBox");

        public static Compound CachedTextMapping = null;

        public static StringAtom ActiveXToIntrinsicKey 
             = new StringAtom("ACTIVEXTOINTRINSIC");

        public static StringAtom EmptyStringAtom 
             = new StringAtom("");

        public static Compound CachedEnumMapping = null;

        public static Compound CachedBorderStyleMapping = null;

        public static Compound CachedValueMapping = null;

        public static Compound CachedMaskedTextBoxMapping = null;

        public static Compound CachedVbExtenderMapping = null;

        public static Compound CachedActiveXMapping = null;
    }
	}

  }
namespace Zenletia.VBUpgrade.Maps
{ 
    /// <summary>
    /// A callable that takes exactly one argument. The result is whatever the function looked up as
    /// SitmEditSymbols.z139 returns, applied to a three-element list it builds on each call.
    /// </summary>
    [Serializable]
    public class CSTextLib_sitmEdit : ClosureAtom
    {
        /// <summary>
        /// The environment given here is the `env` that apply later extends, so variables looked up
        /// in apply resolve through it unless the new frame shadows them.
        /// </summary>
        public CSTextLib_sitmEdit(Environment env): base(env) {}

        /// <summary>
        /// The exp parameter is not read. Only args and globals feed the result.
        /// </summary>
        override public Flowable apply(Compound args, 
                        Flowable exp, 
                        Globals globals) 
        {
            Environment env2 = null;
            // BuildFrame ignores its env parameter, so passing the still-null env2 has no effect
            // on the frame it returns.
            Flowable u = BuildFrame(args,env2,globals);
            // The empty stream is BuildFrame's signal for a wrong argument count. For an argument
            // list of () or (a b), the call stops here with an exception rather than evaluating
            // anything.
            if ( u == KStream.theEmptyStream )
				{
						throw new Exception("Map out the language");
					}
            // The head of the returned stream is a frame holding a single binding. Adjoining it
            // leaves the closure's own env as the fallback for every other lookup.
            env2 = env.adjoin((Frame)u.getHead());

            // The function found as m40 is applied three times, and the three results are consed
            // into a list that is passed to z139. The first call gets the cached list (z141 m42).
            // The second gets m44 consed onto the result of z145 applied to the cached list (m46).
            // The third gets m48 consed onto the result of z149 applied to the cached list (m42).
            // Each cached literal is built on first use and reused afterwards, and every nested
            // apply receives a null exp.
            return env2.lookupVariable(SitmEditSymbols.z139
			).apply(env2.lookupVariable(SitmEditSymbols.m40).apply(SitmEditLiterals.z143 != null ? SitmEditLiterals.z143 :(SitmEditLiterals.z143 = new Compound((Sexp)SitmEditLiterals.z141, new Compound((Sexp)SitmEditLiterals.m42, (Compound)Compound.nil))), (Flowable)null, globals).crossCons(env2.lookupVariable(SitmEditSymbols.m40).apply(((Sexp)SitmEditLiterals.m44).crossCons(env2.lookupVariable(SitmEditSymbols.z145
			).apply(SitmEditLiterals.z147 != null ? SitmEditLiterals.z147 :(SitmEditLiterals.z147 = new Compound((Sexp)SitmEditLiterals.m46, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env2.lookupVariable(SitmEditSymbols.m40).apply(((Sexp)SitmEditLiterals.m48).crossCons(env2.lookupVariable(SitmEditSymbols.z149
			).apply(SitmEditLiterals.m50 != null ? SitmEditLiterals.m50 :(SitmEditLiterals.m50 = new Compound((Sexp)SitmEditLiterals.m42, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Produces either a frame with one binding or KStream.theEmptyStream; the env parameter is
        /// never read.
        /// </summary>
        public Flowable BuildFrame(Compound exp,Environment env,Globals globals) 
        {
            Frame frame = PairFrame.nil;
            // A list has exactly one element when it is not nil and its cdr is nil. For (a), cdr
            // is nil, so a binding is made. For (), the first test fires. For (a b), cdr is (b),
            // so the second test fires.
            if (exp == Compound.nil|| exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                // Binds m12 to the single argument, starting from the empty PairFrame.nil. The
                // result is returned as a Flowable whose head apply casts back to Frame.
                return frame.addBinding(new Binding(SitmEditSymbols.m12, 
                       (Flowable)exp.car));
            }

        }
    }

    /// <summary>
    /// Follows the same one-argument pattern as CSTextLib_sitmEdit, but binds its argument under
    /// m54. It then returns the result of applying a computed function to that argument.
    /// </summary>
    [Serializable]
    public class CSTextLib_sitmEdit___FormatType : ClosureAtom
    {
        public CSTextLib_sitmEdit___FormatType(Environment env): base(env) {}

        /// <summary>
        /// Throws in the same way for any argument count other than one. After that, all lookups go
        /// through the env extended with the m54 binding.
        /// </summary>
        override public Flowable apply(Compound args, 
                        Flowable exp, 
                        Globals globals) 
        {
            Environment env2 = null;
            Flowable u = BuildFrame(args,env2,globals);
            if ( u == KStream.theEmptyStream )
				{
						throw new Exception("Map out the language");
					}
            env2 = env.adjoin((Frame)u.getHead());

            // Evaluation runs inside out. First z157 is applied to an empty list. Its result is
            // consed after m56, and that list goes to z135. The result of z135 is appended to nil
            // and passed to z155. The value z155 returns is itself applied to a one-element list.
            // That list holds the argument bound under m54, read back from env2.
            return env2.lookupVariable(SitmEditSymbols.z155
			).apply(env2.lookupVariable(SitmEditSymbols.z135
			).apply(((Sexp)SitmEditLiterals.m56).crossCons(env2.lookupVariable(SitmEditSymbols.z157
			).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, 
			globals).apply(env2.lookupVariable(SitmEditSymbols.m54).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Identical check to the other BuildFrame. A nil list or any list with more than one
        /// element gives KStream.theEmptyStream.
        /// </summary>
        public Flowable BuildFrame(Compound exp,Environment env,Globals globals) 
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil|| exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            } else {
                // The name used here must match the m54 lookup in apply; otherwise that lookup
                // would not find this argument in the new frame.
                return frame.addBinding(new Binding(SitmEditSymbols.m54, 
                       (Flowable)exp.car));
            }

        }
    }
}

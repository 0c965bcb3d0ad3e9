/*
 * Two evaluator closures for a runtime with symbols, environments and frames, plus the symbol
 * atoms they look up. Each closure's apply accepts exactly one argument. It binds that argument to
 * e in a new frame over the environment given at construction, then looks up a rule-building
 * function by symbol and feeds it a descriptor built with segment. The function it gets back is
 * then applied to a one-element list holding e. Names resolve at call time, so the construction
 * environment must define segment, e's consumers and the functions named below, or lookup fails
 * during apply.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel
{
    /// <summary>
    /// Marked serializable so the class can go through serialization along with the closures that
    /// reference its static fields.
    /// </summary>
    [Serializable()]
    public class SymbolNames
    {
        /// <summary>
        /// Every field is static, so instances carry no state of their own.
        /// </summary>
        public SymbolNames() {}
        /// <summary>
        /// Each field holds the atom that SymbolTable.getSymbol returns for its Lisp-style name and
        /// is set once, when the class's static fields initialize; the closures below use these
        /// atoms as keys for lookupVariable and Binding.
        /// </summary>
        public static SymbolAtom AddInsertDefaultCtrl = SymbolTable.getSymbol("add-insert-default-ctrl");
        public static SymbolAtom GenerateCsharp = SymbolTable.getSymbol("*generate-csharp*");
        public static SymbolAtom Cast = SymbolTable.getSymbol(":cast");
        public static SymbolAtom LogmPossibleToolstripCastException = SymbolTable.getSymbol("logm-possible-toolstrip-cast-exception");
        public static SymbolAtom GetImageListKey = SymbolTable.getSymbol("get-image-list-key");
        public static SymbolAtom Plus = SymbolTable.getSymbol(":+");
        public static SymbolAtom Button = SymbolTable.getSymbol("button");
        public static SymbolAtom FunType = SymbolTable.getSymbol("&fun-type");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom GetTypeName = SymbolTable.getSymbol("get-type");
        public static SymbolAtom DecAmount = SymbolTable.getSymbol("dec-amount");
        public static SymbolAtom Minus = SymbolTable.getSymbol(":-");
        public static SymbolAtom SimplifyArithmeticExpression = SymbolTable.getSymbol("simplify-arithmetic-expression");
        public static SymbolAtom Variant = SymbolTable.getSymbol("&variant");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom GenerateCollectionReferenceMappingFunction = SymbolTable.getSymbol("generate-collection-reference-mapping-function");
        public static SymbolAtom Integer = SymbolTable.getSymbol("&integer");
        public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
        public static SymbolAtom AddInsertImageArg = SymbolTable.getSymbol("add-insert-image-arg");
        public static SymbolAtom StringType = SymbolTable.getSymbol("&string");
        public static SymbolAtom AddInsertDefaultArg = SymbolTable.getSymbol("add-insert-default-arg");
        public static SymbolAtom AddInsertIbuttonsControl = SymbolTable.getSymbol("add-insert-ibuttons-control");
        public static SymbolAtom AddInsertMap = SymbolTable.getSymbol("add-insert-map");
        public static SymbolAtom TypeDot = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom RubyCallEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
        public static SymbolAtom RubyHandlersCorrectionToIncludeContainedObjects = SymbolTable.getSymbol("rubyhandlerscorrectiontoincludecontainedobjects");
        public static SymbolAtom RubyEventMouseUpDownMoveCorrection = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
        public static SymbolAtom RubyCallEventDefaultCorrection = SymbolTable.getSymbol("rubycalleventdefault-correction");
        public static SymbolAtom DefaultChangeRubyEventParamsToWfcEvent = SymbolTable.getSymbol("defaultchangerubyeventparamstowfcevent");
        public static SymbolAtom RubyCallEventFunNoMigrateToWfc = SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
        public static SymbolAtom RubyEventMigrationFunNoMigrateToWfc = SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        public static SymbolAtom RubyCallEventToolbarButtonMenuClickCorrection = SymbolTable.getSymbol("rubycalleventtoolbarbuttonmenuclick-correction");
        public static SymbolAtom RubyEventToolbarButtonMenuClickCorrection = SymbolTable.getSymbol("rubyeventtoolbarbuttonmenuclick-correction");
        public static SymbolAtom RubyCallEventToolbarButtonDropdownCorrection = SymbolTable.getSymbol("rubycalleventtoolbarbuttondropdown-correction");
        public static SymbolAtom RubyEventToolbarButtonDropdownCorrection = SymbolTable.getSymbol("rubyeventtoolbarbuttondropdown-correction");
        public static SymbolAtom RubyCallEventToolbarButtonClickCorrection = SymbolTable.getSymbol("rubycalleventtoolbarbuttonclick-correction");
        public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
        public static SymbolAtom ApplyEventCall = SymbolTable.getSymbol(">>apply-event-call");
        public static SymbolAtom RubyEventToolbarButtonClickCorrection = SymbolTable.getSymbol("rubyeventtoolbarbuttonclick-correction");
        public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
        public static SymbolAtom List = SymbolTable.getSymbol("list");
        public static SymbolAtom ApplyEventDecl = SymbolTable.getSymbol(">>apply-event-decl");
        public static SymbolAtom Kind = SymbolTable.getSymbol("kind");
        public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
        public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
        public static SymbolAtom GetListviewCausesValidation = SymbolTable.getSymbol("get-listviewcausesvalidation");
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
        public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
        public static SymbolAtom Boolean = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom Call = SymbolTable.getSymbol("&call");
        public static SymbolAtom ParamList = SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Str2 = SymbolTable.getSymbol("str2");
        public static SymbolAtom Str1 = SymbolTable.getSymbol("str1");
        public static SymbolAtom Str = SymbolTable.getSymbol("str");
        public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
        public static SymbolAtom GetMscomctllibCursor = SymbolTable.getSymbol("get-mscomctllibcursor");
        public static SymbolAtom ToResCursor = SymbolTable.getSymbol("to-res-cursor");
        public static SymbolAtom MapListViewImage = SymbolTable.getSymbol("map-list-view-image");
        public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
        public static SymbolAtom AndAssign = SymbolTable.getSymbol("&=");
        public static SymbolAtom Z = SymbolTable.getSymbol("z");
        public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
        public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
        public static SymbolAtom Nop = SymbolTable.getSymbol(":nop");
        public static SymbolAtom Id = SymbolTable.getSymbol(":id");
        public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom Dot = SymbolTable.getSymbol(":dot");
        public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
        public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
        public static SymbolAtom Y = SymbolTable.getSymbol("y");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static SymbolAtom E = SymbolTable.getSymbol("e");
        public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }
}
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable like the other closure types here; the state it carries is the environment
    /// passed to the base ClosureAtom.
    /// </summary>
    [Serializable()]
    public class MSComctlLib_IButtonMenus_Count : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment passed here is later extended with the argument frame in apply and must
        /// supply segment, &amp;integer and standard-field-options.
        /// </summary>
        public MSComctlLib_IButtonMenus_Count(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        /// <summary>
        /// Produces the translation for this member by applying standard-field-options twice: first
        /// to a segment built from ToolBarMapTable.CountName and an &amp;integer type value, then
        /// to the single caller argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	// Passed as the env argument to BindFirstArgument.
	Zenletia.Kablok.Runtime.evaluator.environments.Environment unboundEnv = null;
// The empty stream signals an argument list whose length is not one, so no frame can be built for
// e.
if(BindFirstArgument(args, unboundEnv, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// Raised for both an empty argument list and one with two or more elements, before any
		// rule function is looked up.
		throw new System.Exception("Map out the language");
     }
   Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
    	// BindFirstArgument runs again here and builds a fresh frame; its head is cast to Frame
    	// and adjoined to the closure's environment, so the later lookup of e yields the caller's
    	// argument.
    	boundEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)BindFirstArgument(args, unboundEnv, globals).getHead());
    	// The first apply turns the segment into a function, and the second applies that function
    	// to (e). The inner segment argument is built from CountName and the value of &integer
    	// applied to no arguments; the null exp and the shared globals are passed along at every
    	// call.
    	return boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.StandardFieldOptions)
               .apply(boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.Segment)
                      .apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.ToolBarMapTable.CountName)
                             .crossCons(boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.Integer)
	                                        .apply(Compound.nil, 
	                                               null,
	                                               globals)
	                                        .crossCons(Compound.nil)), 
                             null,
                             globals)
                      .crossAppend(Compound.nil), 
                      null,
                      globals)
               .apply(boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.E)
                          .crossCons(Compound.nil), 
                      null,
                      globals);
    }
    /// <summary>
    /// Turns an argument list into a frame that binds e to its single element, or into the empty
    /// stream when the list does not hold exactly one element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                                      Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Starts from the empty pair frame, so the result holds only the e binding.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // True only when exp is non-nil and its cdr is nil. For args (x) the test is !(false ||
        // false), which is true, and the frame binds e to x. For () or (x y) it is false.
        if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { 
            // The element is cast to Flowable without evaluation, so e holds whatever value the
            // caller passed.
            theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.E, 
                                                                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            // A Frame is returned where a Flowable is expected, which lets apply compare it with
            // the empty stream and take its head.
            return theFrame;
        }
        else {
            // This sentinel is compared by reference in apply, so the same shared instance must be
            // returned here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    }
}

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Serializable so it can be stored together with the mapping closures; the lazily built rule
    /// it uses is held in a static field of ToolBarMapTable and not in the instance.
    /// </summary>
    [Serializable()]
    public class MSComctlLib_IButtonMenus_Item : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The construction environment must define segment and
        /// generate-collection-reference-mapping-function, because apply resolves them through it.
        /// </summary>
        public MSComctlLib_IButtonMenus_Item(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        /// <summary>
        /// Applies generate-collection-reference-mapping-function to a segment built from the
        /// shared MappingRule01 list, then applies the returned function to the single caller
        /// argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
	Zenletia.Kablok.Runtime.evaluator.environments.Environment unboundEnv = null;
// Same one-argument check as in the Count closure: anything but a one-element list yields the
// empty stream.
if(BindFirstArgument(args, unboundEnv, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
		// Thrown before the mapping rule is created, so a bad call leaves MappingRule01 untouched
		// on the first use.
		throw new System.Exception("Map out the language");
     }
   Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
    	// Rebuilds the frame binding e to the lone argument and puts it over the construction
    	// environment for the lookups below.
    	boundEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)BindFirstArgument(args, unboundEnv, globals).getHead());
    	// MappingRule01 is built on the first call as the two-element list (TRUE
    	// ToolStripMenuItemTypeName) and stored in ToolBarMapTable. Later calls, from any
    	// instance, reuse the stored list and do not rebuild it. Segment receives that list, and
    	// its result, after crossAppend with nil, becomes the argument of the mapping-function
    	// generator.
    	return boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.GenerateCollectionReferenceMappingFunction)
               .apply(boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.Segment)
                      .apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.ToolBarMapTable.MappingRule01==null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.ToolBarMapTable.MappingRule01=new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE,new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.ToolBarMapTable.ToolStripMenuItemTypeName,Compound.nil)):Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.ToolBarMapTable.MappingRule01), 
                             null,
                             globals)
                      .crossAppend(Compound.nil), 
                      null,
                      globals)
               .apply(boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.E)
                          .crossCons(Compound.nil), 
                      null,
                      globals);
    }
    /// <summary>
    /// Same contract as in the Count closure: returns a frame binding e to the only element of exp,
    /// or the empty stream for any other length.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                                      Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                                      Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // For args (item) this holds and e is bound to item; for () the nil test fails, and for (a
        // b) the cdr test fails.
        if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) { 
            theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDPNDUMMJC_UppmCbs_drarovel.SymbolNames.E, 
                                                                                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return theFrame;
        }
        else {
            // apply checks for this value by reference and throws "Map out the language" when it
            // is returned.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    }
}

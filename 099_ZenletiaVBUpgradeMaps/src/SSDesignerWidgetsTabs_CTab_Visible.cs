/*
 * Defines two compiled mapping closures for tab designer widgets, plus the symbol and literal
 * tables the first closure reads. Both closures work the same way. A bind method accepts exactly
 * one argument and puts it in a new one-binding frame. apply throws when that check fails;
 * otherwise it joins the frame onto the captured environment and evaluates a fixed call expression
 * through it. SSDesignerWidgetsTabs_CTab_Visible sends the literal "Visible" through segment into
 * log-was-not-upgraded-func, then calls the result with its argument, while
 * SSDesignerWidgetsTabs_CTabs hands four pairs, built by the ExtendedPairSymbol function, to the
 * ExtendSymbol function. Literal lists are built on first use and kept in static fields for later
 * calls.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// For a single argument, this closure calls log-was-not-upgraded-func with the segment of the
	/// list ("Visible"). It then calls the value that returns with the argument, and returns that
	/// second result.
	/// </summary>
	[Serializable] public class SSDesignerWidgetsTabs_CTab_Visible : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// This is the environment that apply extends with the argument frame. segment and
		/// log-was-not-upgraded-func are looked up through that extended environment on every call.
		/// </summary>
		public SSDesignerWidgetsTabs_CTab_Visible(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// args is the evaluated argument list and must hold exactly one element. exp is not read
		/// here. The return value is whatever the second call, on the value returned by
		/// log-was-not-upgraded-func, yields.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// argEnv is still null when it is passed. BindArgument does not read its env
			// parameter, and the real environment is built only after binding succeeds.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment argEnv = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindResult = BindArgument(args, argEnv, globals); 
			// BindArgument reports a wrong argument count by returning the shared
			// KStream.theEmptyStream, and this compares against it by reference.
			if (bindResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ 
				// This runs for zero arguments or for two or more. For example, args (a b) has a
				// non-nil cdr, so BindArgument returns the empty stream and the body is never
				// evaluated.
				throw new System.Exception("Map out the language");
			}
			// The frame comes back as the head of the bound result and is adjoined to the captured
			// env, so e and the function names are all looked up through argEnv. The steps run in
			// this order: call segment with the cached list ("Visible"), crossAppend nil to its
			// result, pass that to log-was-not-upgraded-func, and call what it returns with e
			// consed onto nil. CachedList01 is created on the first call only, so later calls pass
			// the same list object to segment.
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()); return 
			argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.LogNotUpgradedFunc).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.SegmentSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList01 != null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList01:(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.CachedList01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.MapLiterals.VisibleName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);}
		
		/// <summary>
		/// exp must be a one-element list. For that input this returns a frame binding e
		/// (ExprSymbol) to its element, and for any other input it returns theEmptyStream. For
		/// example, (v) gives a frame with e bound to v, while () and (v w) both give the empty
		/// stream. The env and globals parameters are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// valframe starts from the empty PairFrame.nil. The condition holds only when exp is
			// not nil and its cdr is nil, which means exactly one element.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame valframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// exp.car is cast to Flowable so it can be the binding's value. An element that is
				// not a Flowable makes this cast throw InvalidCastException before any frame is
				// returned.
				valframe = valframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel.SymbolNames.ExprSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// The frame is returned through the Flowable return type. apply recovers it with
				// getHead and casts it back to Frame.
				return valframe;
			}
			else 
			{
				// This is the same sentinel instance that apply tests by reference before it
				// raises its exception.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbc_drarovel
{
	/// <summary>
	/// Holds symbol atoms fetched once with SymbolTable.getSymbol when the class is first used,
	/// then kept in static fields. This spares the closures from looking each name up again on
	/// every call.
	/// </summary>
	[Serializable] public class SymbolNames
	{
		/// <summary>
		/// All members are static, so this constructor is never needed to reach them.
		/// </summary>
		public SymbolNames(){}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// The closure calls the function held under this name twice: first with the segment
		/// result, then with the argument list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// BindArgument binds the single argument under this name, and apply looks it up again to
		/// pass the argument on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		/// <summary>
		/// apply looks this up and calls it with the cached one-element list holding "Visible".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Holds literal atoms and literal lists built on demand. The CachedList fields start as null
	/// and are filled by the first closure call that uses them. The string atoms are created once,
	/// when the class is initialized, and are shared by every call.
	/// </summary>
	[Serializable] public class MapLiterals
	{
		public MapLiterals(){}
		/// <summary>
		/// The first SSDesignerWidgetsTabs_CTab_Visible call sets this to the one-element list
		/// ("Visible"), and apply reuses it from then on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList01 = null;
		/// <summary>
		/// Like CachedList01, this field and the numbered fields after it start as null and hold a
		/// list only once code assigns one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedList18 = null;
		/// <summary>
		/// This is the only element of CachedList01, so segment receives a list containing exactly
		/// this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMetaHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMetaHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PagesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageNavigationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNavigation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Page");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlEnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabPageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TabPage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps 
{
	/// <summary>
	/// For a single argument, this closure calls the ExtendSymbol function with a four-element list
	/// of pairs, each built by the ExtendedPairSymbol function. Its symbols and literals come from
	/// SymbolLookup and Literals2, not from SymbolNames and MapLiterals.
	/// </summary>
	[Serializable] public class SSDesignerWidgetsTabs_CTabs : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// apply adjoins the argument frame to this environment. ExtendSymbol, ExtendedPairSymbol,
		/// TypeMarker and ConstructorKeyword are all looked up through the result.
		/// </summary>
		public SSDesignerWidgetsTabs_CTabs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// args must hold exactly one element, and exp is not read. The return value is what the
		/// ExtendSymbol function gives back for the list of four pairs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in the other closure, argEnv is null here and BindArgs does not read it. The
			// environment is built only after the count check passes.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment argEnv = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindResult = BindArgs(args, argEnv, globals); 
			// The empty-stream sentinel means the argument count was not exactly one.
			if (bindResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ 
				// Both zero arguments and two or more arguments end here, with the same message
				// the other closure uses.
				throw new System.Exception("Map out the language");
			}
			// The four pairs, in order: ExtendedPairSymbol on cached CompoundCache04, which is
			// (ActiveXToIntrinsicKey TabPageCollectionTypeName); InheritanceKey consed onto
			// TypeMarker's result for (VbControlExtenderIntrinsicName); TypeMapsKey consed onto
			// ConstructorKeyword's result for (TabPageCollectionTypeName); and cached
			// CompoundCache01, which is (DefaultPropertiesKey ItemName). The nested crossCons
			// calls end in nil, so ExtendSymbol receives the pairs in that order. The middle two
			// are recomputed on every call. The four CompoundCache lists are built on first use
			// and reused afterwards.
			argEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()); return 
			argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExtendSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExtendedPairSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache04 != null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache04:(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.ActiveXToIntrinsicKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.TabPageCollectionTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExtendedPairSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.InheritanceKey).crossCons(argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.TypeMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache03 != null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache03:(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.VbControlExtenderIntrinsicName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExtendedPairSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.TypeMapsKey).crossCons(argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ConstructorKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache02 != null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache02:(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.TabPageCollectionTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) argEnv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.ExtendedPairSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache01 != null?Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache01:(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.CompoundCache01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.DefaultPropertiesKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.Literals2.ItemName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);}
		
		/// <summary>
		/// This checks the same one-element rule as BindArgument but binds the element to x
		/// (SymbolLookup.XSymbol) instead of e. For example, (v) gives a frame with x bound to v,
		/// while () and (v w) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty. The branch is taken only for a non-nil list whose cdr is
			// nil.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame valframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The element must be a Flowable, or this cast throws before any frame is
				// returned.
				valframe = valframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEftjhofsXjehfutUbct_DUbct_drarovel.SymbolLookup.XSymbol , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// apply unwraps this frame with getHead and adjoins it to the captured
				// environment.
				return valframe;
			}
			else 
			{
				// apply compares against this shared instance by reference and throws when it
				// matches.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

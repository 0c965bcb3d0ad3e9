/*
 * Implements a one-argument closure that yields the mapped value for a tiled picture background
 * style. It first checks that exactly one argument was passed and binds that argument to x in a
 * new frame laid over the closure's captured environment. It then looks up the function bound to
 * the :id symbol and calls it with a one-element list holding the tiled background style name.
 * ListbarSymbols supplies the symbols used for the lookup and the binding. ListbarCache holds
 * string constants and static slots in which argument lists are built once and then reused.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// A serializable closure atom: the environment passed to the constructor is the one that every
	/// call extends with its argument frame.
	/// </summary>
	[Serializable]
    public class Listbar_Constants_PictureBackgroundStyle_ssPictureTiled : ClosureAtom
	{
        public Listbar_Constants_PictureBackgroundStyle_ssPictureTiled(Environment env) : base(env)
        {}
		/// <summary>
		/// Ignores exp and returns whatever the :id function returns. For a call with the argument
		/// list (a), x is bound to a, yet the callee receives only (tiled-style-name), not the
		/// value of x.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Stays null until the argument check succeeds, so the lookup below always runs
			// against the extended environment.
			Environment env = null;
			Flowable eval = BuildArgsFrame(args, env, globals);
			// The empty stream is how BuildArgsFrame signals a wrong argument count, either zero
			// arguments or two or more, which ends the call with an exception.
			if(eval == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// Lays the frame taken from the head of BuildArgsFrame's result over the captured
				// environment, which makes the binding of x visible to the lookup below.
				env = this.env.adjoin(eval.getHead() as Frame);
			}
			// Resolves the callee through the symbol in ListbarSymbols.IdKeyword within the
			// environment built above.
			Flowable f_T_TMap_SS_PictureBackgroundStyle_PictureBackgroundStyle = env.lookupVariable(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarSymbols.IdKeyword);
			Compound soup_1;
			// The argument list is built on the first call and kept in a static field, so every
			// instance and every later call reuses the same Compound; a change to
			// TiledBackgroundStyleName after that first call would not reach it.
			if(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarCache.TiledStyleArgs != null)
				soup_1 = global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarCache.TiledStyleArgs;
			else
			{
				// A one-element list: the tiled style name string atom followed by the nil
				// terminator.
				soup_1 = new Compound(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarCache.TiledBackgroundStyleName as Sexp, Compound.nil as Compound);
				global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarCache.TiledStyleArgs = soup_1;
			}
			// Passes null for the expression argument and returns the callee's result unchanged.
			return f_T_TMap_SS_PictureBackgroundStyle_PictureBackgroundStyle.apply(soup_1, null, globals);
		}
		/// <summary>
		/// Validates the argument list and binds its sole element to x. Example: (s) yields a frame
		/// with x bound to s, while () or (s t) yields KStream.theEmptyStream.
		/// </summary>
		public Flowable BuildArgsFrame(Compound exp, Environment env, Globals globals)
		{
			Frame localFrame = PairFrame.nil;
			// The condition holds only when the list is non-empty and its tail is nil, which means
			// exactly one argument.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Starting from PairFrame.nil, the returned frame carries the binding of x to the
				// first element.
				localFrame = localFrame.addBinding(new Binding(global::Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarSymbols.XSymbol, exp.car));
				return localFrame;
			}
			return KStream.theEmptyStream;
		}
	}
	namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel
	{
		/// <summary>
		/// Each symbol is obtained from SymbolTable.getSymbol once, when the class is initialised,
		/// and is then reused by every lookup that reads the field.
		/// </summary>
		[Serializable] public class ListbarSymbols
		{
			/// <summary>
			/// The name under which apply finds its callee, so the value bound to this symbol
			/// decides what the tiled style maps to.
			/// </summary>
			public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
			public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
			public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("&type");
			public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
			public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
			public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
			public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
			public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
			public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
			public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
			public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
			public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
			/// <summary>
			/// The parameter name under which BuildArgsFrame binds the closure's single argument.
			/// </summary>
			public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
			public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
			public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
			public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
			public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		}
		/// <summary>
		/// Shared static state: the Compound slots start as null and are filled lazily by closures
		/// such as apply above, while the StringAtom fields are fixed constants created at class
		/// initialisation.
		/// </summary>
		[Serializable] public class ListbarCache
		{
			/// <summary>
			/// Filled on the first call to apply with the list (TiledBackgroundStyleName), and
			/// nothing in this code clears it afterwards.
			/// </summary>
			public static Compound TiledStyleArgs = null;
			public static Compound CompoundCache01 = null;
			public static Compound CompoundCache02 = null;
			public static Compound CompoundCache03 = null;
			public static Compound CompoundCache04 = null;
			public static Compound CompoundCache05 = null;
			public static Compound CompoundCache06 = null;
			public static Compound CompoundCache07 = null;
			public static Compound CompoundCache08 = null;
			public static Compound CompoundCache09 = null;
			public static Compound CompoundCache10 = null;
			public static Compound CompoundCache11 = null;
			public static Compound CompoundCache12 = null;
			public static Compound CompoundCache13 = null;
			public static Compound StyleNameList = null;
			public static Compound ControlExtenderList = null;
			public static Compound ActiveXStyleList = null;
			public static Compound CompoundCache14 = null;
			public static Compound CompoundCache15 = null;
			public static Compound CompoundCache16 = null;
			public static Compound CompoundCache17 = null;
			public static Compound CompoundCache18 = null;
			public static Compound CompoundCache19 = null;
			public static Compound CompoundCache20 = null;
			public static Compound CompoundCache21 = null;
			public static Compound CompoundCache22 = null;
			public static Compound CompoundCache23 = null;
			public static Compound CompoundCache24 = null;
			public static Compound CompoundCache25 = null;
			public static Compound CompoundCache26 = null;
			public static Compound CompoundCache27 = null;
			public static Compound CompoundCache28 = null;
			public static Compound CompoundCache29 = null;
			public static Compound CompoundCache30 = null;
			public static Compound CompoundCache31 = null;
			public static Compound CompoundCache32 = null;
			public static Compound CompoundCache33 = null;
			public static Compound CompoundCache34 = null;
			public static Compound CompoundCache35 = null;
			/// <summary>
			/// The string placed in TiledStyleArgs; changing it after the first call to apply has
			/// no effect on the call, because the list is already cached by then.
			/// </summary>
			public static StringAtom TiledBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
			public static StringAtom StretchedBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
			public static StringAtom CenteredBackgroundStyleName = new StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
			public static StringAtom ImageBackgroundStyleTypeName = new StringAtom("Infragistics.Win.ImageBackgroundStyle");
			public static StringAtom ItemsName = new StringAtom("Items");
			public static StringAtom BackColorPropertyName = new StringAtom("Appearance.BackColor");
			public static StringAtom ForeColorPropertyName = new StringAtom("Appearance.ForeColor");
			public static StringAtom NameProperty = new StringAtom("Name");
			public static StringAtom KeyProperty = new StringAtom("Key");
			public static StringAtom TextProperty = new StringAtom("Text");
			public static StringAtom GroupTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Group");
			public static StringAtom SmallIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
			public static StringAtom LargeIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
			public static StringAtom ListBarStyleTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
			public static StringAtom DefaultBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
			public static StringAtom RaisedBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
			public static StringAtom NoneBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
			public static StringAtom InsetBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
			public static StringAtom BorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
			public static StringAtom CountName = new StringAtom("Count");
			public static StringAtom GroupsCollectionTypeName = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
			public static StringAtom LargeImageListAddPath = new StringAtom("LargeImageList.Images.Add");
			public static StringAtom IconsLargeName = new StringAtom("IconsLarge");
			public static StringAtom PictureDispTypeName = new StringAtom("IPictureDisp");
			public static StringAtom SmallImageListAddPath = new StringAtom("SmallImageList.Images.Add");
			public static StringAtom AddName = new StringAtom("Add");
			public static StringAtom IconsSmallName = new StringAtom("IconsSmall");
			public static StringAtom ImagesName = new StringAtom("Images");
			public static StringAtom ImagesCountName = new StringAtom("Images.Count");
			public static StringAtom TypeMapsKeyName = new StringAtom("TYPEMAPS");
			public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
			public static StringAtom InheritanceKeyName = new StringAtom("INHERITANCE");
			public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
			public static StringAtom ActiveXIntrinsicKeyName = new StringAtom("ACTIVEXTOINTRINSIC");
			public static StringAtom PlaceholderStringAtom = new StringAtom("");
		}
	}
}

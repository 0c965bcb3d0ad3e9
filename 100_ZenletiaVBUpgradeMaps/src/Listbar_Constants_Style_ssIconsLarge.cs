/*
 * Implements a one-argument closure for the large-icons list-bar style constant. apply checks that
 * exactly one argument was passed and binds it under the symbol x in a frame adjoined to the
 * closure's environment. It then looks up the :id function in that environment and returns
 * whatever :id yields for a one-element list holding the large-icons style name string.
 * BindSingleArgument does the matching, and apply depends on its frame-or-empty-stream result. The
 * second namespace holds interned symbols and lazily built argument lists, kept as static state
 * shared by this closure and the small-icons one.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// Closure value whose captured environment, this.env, is where :id is resolved once the
	/// argument frame has been adjoined.
	/// </summary>
	[System.Serializable()]
	public class Listbar_Constants_Style_ssIconsLarge : ClosureAtom
	{
		/// <summary>
		/// The environment passed here becomes this.env, the outer scope that each call extends
		/// with its own argument frame.
		/// </summary>
		public Listbar_Constants_Style_ssIconsLarge(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Evaluates a call; exp is not read here, and globals is passed through to the :id
		/// function. Example: args (a) binds x to a, and :id then receives a list holding only the
		/// large-icons style name string.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_environment = null;
			Flowable main_Flowable = this.BindSingleArgument(args, new_environment, globals);
			// An empty stream means the argument list did not have exactly one element, e.g. () or
			// (a b); such calls end in an exception instead of returning a value.
			if (main_Flowable == KStream.theEmptyStream)
			{
				//No match found
				throw new System.Exception("Map out the language");
			}
			else
			{
				// The head of the returned stream is the binding frame; adjoining it puts x in
				// scope ahead of the closure's captured environment.
				new_environment = this.env.adjoin((Frame) main_Flowable.getHead());
			}
			// Looked up in the extended environment; the argument frame binds only x, so the :id
			// found here comes from the closure's captured scope.
			Flowable id_function = new_environment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.IdSymbol);
			// The one-element argument list is built on the first call and kept in a static field,
			// so every later call reuses the same list.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.LargeIconsArgs == null)
			{
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.LargeIconsArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.LargeIconsStyleName, (Compound) Compound.nil);
			}
			// exp is passed as null to the :id function, and its result is returned unchanged as
			// the value of this call.
			return id_function.apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.LargeIconsArgs, (Flowable) null, globals);
		}
		/// <summary>
		/// Matches args against the single pattern (x): the test accepts a list that is not nil and
		/// whose cdr is nil, i.e. exactly one element. In that case it returns a frame with x bound
		/// to that element, otherwise the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, so the returned frame holds only the x binding.
			Frame last_frame = PairFrame.nil;
			//This pattern can parse the given expression!
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				last_frame = last_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.XSymbol, (Flowable) exp.car));
				return last_frame;
			}
			//No more patterns, to match the given expression!
			return KStream.theEmptyStream;
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel
{
	
	/// <summary>
	/// Symbols are fetched from SymbolTable.getSymbol when the class is first initialized and are
	/// shared by every closure that reads these static fields.
	/// </summary>
	[System.Serializable()]
	public class ParserSymbols
	{
		/// <summary>
		/// Name of the function that apply looks up and calls with the style-name list.
		/// </summary>
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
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
		/// Symbol under which BindSingleArgument stores the single call argument.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	
	/// <summary>
	/// Static cache shared across calls. The Compound fields start null and are filled lazily by
	/// the closures that use them, while the StringAtom fields are created during type
	/// initialization.
	/// </summary>
	[System.Serializable()]
	public class CachedValues
	{
		public static Compound SmallIconsArgs = null;
		/// <summary>
		/// Filled by the large-icons closure on its first call with a one-element list of
		/// LargeIconsStyleName.
		/// </summary>
		public static Compound LargeIconsArgs = null;
		public static Compound ImageListArgs = null;
		public static Compound GroupArgs = null;
		public static Compound ItemArgs = null;
		public static Compound RaisedBorderArgs = null;
		public static Compound DefaultBorderArgs = null;
		public static Compound InsetBorderArgs = null;
		public static Compound NoneBorderArgs = null;
		public static Compound ListBarStyleArgs = null;
		public static Compound ImageAddArgs = null;
		public static Compound ImageCountArgs = null;
		public static Compound GroupsArgs = null;
		public static Compound CountArgs = null;
		public static Compound ItemsArgs = null;
		public static Compound CollectionArgs = null;
		public static Compound ControlArgs = null;
		public static Compound PictureArgs = null;
		public static Compound SmallAddArgs = null;
		public static Compound TypeMapArgs = null;
		public static Compound InheritanceArgs = null;
		public static Compound AddArgs = null;
		public static Compound IconsSmallArgs = null;
		public static Compound ImagesArgs = null;
		public static Compound ExtenderArgs = null;
		public static Compound ActiveXArgs = null;
		public static Compound EmptyArgs = null;
		public static StringAtom SmallIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		/// <summary>
		/// Sole element of LargeIconsArgs, and so the value the :id function receives from the
		/// large-icons closure.
		/// </summary>
		public static StringAtom LargeIconsStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		public static StringAtom ListBarStyleName = new StringAtom("Infragistics.Win.UltraWinListBar.Style");
		public static StringAtom DefaultBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static StringAtom RaisedBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom NoneBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static StringAtom InsetBorderStyleName = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static StringAtom BorderStyleTypeName = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom GroupsCollectionName = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		public static StringAtom LargeImageListAddName = new StringAtom("LargeImageList.Images.Add");
		public static StringAtom IconsLargeName = new StringAtom("IconsLarge");
		public static StringAtom PictureDispName = new StringAtom("IPictureDisp");
		public static StringAtom SmallImageListAddName = new StringAtom("SmallImageList.Images.Add");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom IconsSmallName = new StringAtom("IconsSmall");
		public static StringAtom ImagesName = new StringAtom("Images");
		public static StringAtom ImagesCountName = new StringAtom("Images.Count");
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BlankText = new StringAtom("");
	}
}

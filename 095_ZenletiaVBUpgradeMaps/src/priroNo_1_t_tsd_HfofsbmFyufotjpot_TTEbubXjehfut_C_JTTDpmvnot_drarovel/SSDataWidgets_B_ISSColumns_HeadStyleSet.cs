/*
 * Supplies the upgrade mappings for three members, HeadStyleSet, Remove and RemoveAll, as closures
 * that the Kablok evaluator applies. Each closure checks that it received exactly one argument and
 * binds it to the symbol e in a frame adjoined to its captured environment. It then calls the
 * environment's segment function on a one-element list holding the member name, and passes that
 * result to log-was-not-upgraded-func (HeadStyleSet, RemoveAll) or standard-fun-options (Remove).
 * What that call returns is applied to a list holding the argument. KeywordSymbols holds the
 * symbols used for these lookups, and MappingCache holds the string atoms plus the segment lists
 * that are built on first use and then reused.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser;
using parser = Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel
{
	/// <summary>
	/// Static symbol atoms, each obtained by name from parser.SymbolTable when the class is first
	/// initialised; the closures in this file pass them to lookupVariable and Binding instead of
	/// calling getSymbol on every apply.
	/// </summary>
	[Serializable]
	public class KeywordSymbols
	{
		/// <summary>
		/// Looked up only by SSActiveTreeView_SSNodes_Remove, as the function that receives the
		/// segment result.
		/// </summary>
		public static atoms.SymbolAtom StandardFunOptions = parser.SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// Looked up by the HeadStyleSet and RemoveAll closures in place of standard-fun-options.
		/// </summary>
		public static atoms.SymbolAtom LogWasNotUpgradedFunc = parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// The argument frames bind the closure's single argument under this symbol, and apply
		/// reads it back through the same field, so both sides always agree on the name.
		/// </summary>
		public static atoms.SymbolAtom VariableE = parser.SymbolTable.getSymbol("e");
		public static atoms.SymbolAtom IntegerTag = parser.SymbolTable.getSymbol("&integer");
		public static atoms.SymbolAtom ForceType = parser.SymbolTable.getSymbol("force-type");
		public static atoms.SymbolAtom FuncallKeyword = parser.SymbolTable.getSymbol(":funcall");
		public static atoms.SymbolAtom NewKeyword = parser.SymbolTable.getSymbol(":new");
		public static atoms.SymbolAtom IdKeyword = parser.SymbolTable.getSymbol(":id");
		public static atoms.SymbolAtom DotKeyword = parser.SymbolTable.getSymbol(":dot");
		public static atoms.SymbolAtom AssignKeyword = parser.SymbolTable.getSymbol(":=");
		public static atoms.SymbolAtom StatementsControl = parser.SymbolTable.getSymbol("*statements-control*");
		public static atoms.SymbolAtom AddPostStats = parser.SymbolTable.getSymbol("add-post-stats");
		public static atoms.SymbolAtom ColumnsRes = parser.SymbolTable.getSymbol("columns-res");
		public static atoms.SymbolAtom ParenTag = parser.SymbolTable.getSymbol("&paren");
		public static atoms.SymbolAtom ForceToIntegerOrString = parser.SymbolTable.getSymbol("force-to-integer-or-string");
		public static atoms.SymbolAtom ResArrow = parser.SymbolTable.getSymbol("->res");
		public static atoms.SymbolAtom ValInArrayKeyword = parser.SymbolTable.getSymbol(":valinarray");
		public static atoms.SymbolAtom CallTag = parser.SymbolTable.getSymbol("&call");
		public static atoms.SymbolAtom VariableF = parser.SymbolTable.getSymbol("f");
		public static atoms.SymbolAtom ParamListTag = parser.SymbolTable.getSymbol("&param-list");
		public static atoms.SymbolAtom Index = parser.SymbolTable.getSymbol("index");
		public static atoms.SymbolAtom DotTag = parser.SymbolTable.getSymbol("&dot");
		public static atoms.SymbolAtom VariableY = parser.SymbolTable.getSymbol("y");
		public static atoms.SymbolAtom Expression = parser.SymbolTable.getSymbol("expression");
		public static atoms.SymbolAtom ConstructorKeyword = parser.SymbolTable.getSymbol(":constructor");
		public static atoms.SymbolAtom TypeTag = parser.SymbolTable.getSymbol("&type");
		public static atoms.SymbolAtom EPair = parser.SymbolTable.getSymbol("epair");
		public static atoms.SymbolAtom Extend = parser.SymbolTable.getSymbol("extend");
		/// <summary>
		/// Looked up by all three closures and applied to the cached one-element name list before
		/// the outer function is called.
		/// </summary>
		public static atoms.SymbolAtom Segment = parser.SymbolTable.getSymbol("segment");
		public static atoms.SymbolAtom CallXOperator = parser.SymbolTable.getSymbol("callxoperator");
		public static atoms.SymbolAtom OriginalStructure = parser.SymbolTable.getSymbol("original-structure");
		public static atoms.SymbolAtom Functor = parser.SymbolTable.getSymbol("functor");
		public static atoms.SymbolAtom Rest = parser.SymbolTable.getSymbol("rest");
		public static atoms.SymbolAtom MapSegment = parser.SymbolTable.getSymbol("map-segment");
		public static atoms.SymbolAtom NewRest = parser.SymbolTable.getSymbol("new-rest");
		public static atoms.SymbolAtom VariableX = parser.SymbolTable.getSymbol("x");
		public static atoms.SymbolAtom Eval = parser.SymbolTable.getSymbol("eval");
		public static atoms.SymbolAtom Result = parser.SymbolTable.getSymbol("result");
		public static atoms.SymbolAtom EvalDepthFirst = parser.SymbolTable.getSymbol("eval-depth-first");
		public static atoms.SymbolAtom DeffIdentation = parser.SymbolTable.getSymbol("*deff-identation*");
		
		/// <summary>
		/// Holds only static members; an instance carries no state of its own.
		/// </summary>
		public KeywordSymbols()
		{
		}
		/// <summary>
		/// Further symbols, each obtained from SymbolTable under the same text as its field name.
		/// </summary>
		public static SymbolAtom z1167 = SymbolTable.getSymbol("z1167");
		public static SymbolAtom m194 = SymbolTable.getSymbol("m194");
		public static SymbolAtom z1195 = SymbolTable.getSymbol("z1195");
		public static SymbolAtom m198 = SymbolTable.getSymbol("m198");
		public static SymbolAtom m200 = SymbolTable.getSymbol("m200");
		public static SymbolAtom m222 = SymbolTable.getSymbol("m222");
		public static SymbolAtom z1219 = SymbolTable.getSymbol("z1219");
		public static SymbolAtom z1217 = SymbolTable.getSymbol("z1217");
		public static SymbolAtom m214 = SymbolTable.getSymbol("m214");
		public static SymbolAtom m212 = SymbolTable.getSymbol("m212");
		public static SymbolAtom z1209 = SymbolTable.getSymbol("z1209");
		public static SymbolAtom z1205 = SymbolTable.getSymbol("z1205");
		public static SymbolAtom z1253 = SymbolTable.getSymbol("z1253");
		public static SymbolAtom m224 = SymbolTable.getSymbol("m224");
		public static SymbolAtom m254 = SymbolTable.getSymbol("m254");
		public static SymbolAtom z1255 = SymbolTable.getSymbol("z1255");
		public static SymbolAtom m256 = SymbolTable.getSymbol("m256");
		public static SymbolAtom z1257 = SymbolTable.getSymbol("z1257");
		public static SymbolAtom z1223 = SymbolTable.getSymbol("z1223");
		public static SymbolAtom m258 = SymbolTable.getSymbol("m258");
		public static SymbolAtom z1261 = SymbolTable.getSymbol("z1261");
		public static SymbolAtom m264 = SymbolTable.getSymbol("m264");
		public static SymbolAtom z1267 = SymbolTable.getSymbol("z1267");
		public static SymbolAtom m268 = SymbolTable.getSymbol("m268");
	}
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel
{
	/// <summary>
	/// Static holders shared by every closure in this file; each Compound field starts as null, and
	/// a static StringAtom field is set when the class is initialised.
	/// </summary>
	[Serializable]
	public class MappingCache
	{
		/// <summary>
		/// RemoveAllSegment, RemoveSegment and HeadStyleSetSegment are filled by the first apply of
		/// the matching closure with a list of the member name followed by nil; later calls test
		/// for null and reuse that same Compound instead of allocating a new one.
		/// </summary>
		public static sexpressions.compounds.Compound RemoveAllSegment = null;
		public static sexpressions.compounds.Compound RemoveSegment = null;
		public static sexpressions.compounds.Compound HeadStyleSetSegment = null;
		public static sexpressions.compounds.Compound CachedCompound01 = null;
		public static sexpressions.compounds.Compound CachedCompound02 = null;
		public static sexpressions.compounds.Compound CachedCompound03 = null;
		public static sexpressions.compounds.Compound CachedCompound04 = null;
		public static sexpressions.compounds.Compound CachedCompound05 = null;
		public static sexpressions.compounds.Compound CachedCompound06 = null;
		public static sexpressions.compounds.Compound CachedCompound07 = null;
		public static sexpressions.compounds.Compound CachedCompound08 = null;
		public static sexpressions.compounds.Compound CachedCompound09 = null;
		public static sexpressions.compounds.Compound CachedCompound10 = null;
		public static sexpressions.compounds.Compound CachedCompound11 = null;
		public static sexpressions.compounds.Compound CachedCompound12 = null;
		public static sexpressions.compounds.Compound CachedCompound13 = null;
		public static sexpressions.compounds.Compound CachedCompound14 = null;
		public static sexpressions.compounds.Compound CachedCompound15 = null;
		public static sexpressions.compounds.Compound CachedCompound16 = null;
		public static sexpressions.compounds.Compound CachedCompound17 = null;
		public static sexpressions.compounds.Compound CachedCompound18 = null;
		/// <summary>
		/// RemoveAllName, RemoveName and HeadStyleSetName become the single element of the three
		/// cached segment lists.
		/// </summary>
		public static sexpressions.atoms.StringAtom RemoveAllName = new sexpressions.atoms.StringAtom("RemoveAll");
		public static sexpressions.atoms.StringAtom RemoveName = new sexpressions.atoms.StringAtom("Remove");
		public static sexpressions.atoms.StringAtom HeadStyleSetName = new sexpressions.atoms.StringAtom("HeadStyleSet");
		public static sexpressions.atoms.StringAtom InsertName = new sexpressions.atoms.StringAtom("Insert");
		public static sexpressions.atoms.StringAtom ValueListTypeName = new sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
		public static sexpressions.atoms.StringAtom ValueListName = new sexpressions.atoms.StringAtom("ValueList");
		public static sexpressions.atoms.StringAtom ColumnsCollectionTypeName = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
		public static sexpressions.atoms.StringAtom ValueName = new sexpressions.atoms.StringAtom("Value");
		public static sexpressions.atoms.StringAtom SelStartName = new sexpressions.atoms.StringAtom("SelStart");
		public static sexpressions.atoms.StringAtom SelLengthName = new sexpressions.atoms.StringAtom("SelLength");
		public static sexpressions.atoms.StringAtom UltraGridCellTypeName = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
		public static sexpressions.atoms.StringAtom AllowColSwappingWithinGroup = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
		public static sexpressions.atoms.StringAtom AllowColSwappingNotAllowed = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
		public static sexpressions.atoms.StringAtom AllowColSwappingDefault = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
		public static sexpressions.atoms.StringAtom TypeMapsKey = new sexpressions.atoms.StringAtom("TYPEMAPS");
		public static sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static sexpressions.atoms.StringAtom InheritanceKey = new sexpressions.atoms.StringAtom("INHERITANCE");
		public static sexpressions.atoms.StringAtom AllowColSwappingTypeName = new sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
		public static sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Holds the empty string as an atom.
		/// </summary>
		public static sexpressions.atoms.StringAtom EmptyString = new sexpressions.atoms.StringAtom("");
		
		/// <summary>
		/// Holds only static members; an instance carries no state of its own.
		/// </summary>
		public MappingCache()
		{
		}
		/// <summary>
		/// Compound slots in this group start as null like the ones above.
		/// </summary>
		public static Compound z1197 = null;
		/// <summary>
		/// Each StringAtom here takes the value of the same-named field of UpgradeMappings when
		/// MappingCache is first initialised.
		/// </summary>
		public static StringAtom z141 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z141;
		public static StringAtom m196 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m196;
		public static StringAtom m44 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m44;
		public static Compound z1199 = null;
		public static StringAtom m46 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m46;
		public static StringAtom m48 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m48;
		public static Compound z1201 = null;
		public static Compound m260 = null;
		public static StringAtom z1259 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z1259;
		public static Compound z1263 = null;
		public static StringAtom m262 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m262;
		public static Compound m266 = null;
		public static StringAtom z1265 = Zenletia.VBUpgrade.Maps.UpgradeMappings.z1265;
		public static StringAtom m6 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m6;
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure for HeadStyleSet: the segment built from the member name goes to
	/// log-was-not-upgraded-func, and the function that call returns is applied to the argument.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_ISSColumns_HeadStyleSet : ClosureAtom
	{
		/// <summary>
		/// The environment handed to the base ClosureAtom is the one apply later extends with the
		/// argument frame.
		/// </summary>
		public SSDataWidgets_B_ISSColumns_HeadStyleSet(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Stays null until a valid frame exists, so no lookup happens before the argument
			// count is checked.
			Environment localEnv = null;
			Flowable t_result = BuildHeadStyleArgumentFrame(args, localEnv, globals);
			// A reference comparison against the sentinel the frame builder returns when the
			// argument list does not hold exactly one element.
			if (t_result == KStream.theEmptyStream)
			{
				// Reached for calls with zero arguments or with two or more; no environment lookup
				// or segment caching has happened yet.
				throw new Exception("Map out the language");
			}
			else
			{
				// The head of the returned value is cast to a Frame and adjoined to the closure's
				// environment, so lookupVariable on localEnv can resolve e to the argument.
				localEnv = env.adjoin((environments.Frame) t_result.getHead());
				// Evaluation runs inside out. Segment is applied to the cached list, built on the
				// first call as (HeadStyleSet); that result is crossAppended with nil to form the
				// argument list for log-was-not-upgraded-func. The value that call returns is
				// applied to a one-element list holding e's value. In all three calls the exp
				// parameter is passed as null.
				return localEnv.lookupVariable(KeywordSymbols.LogWasNotUpgradedFunc).apply(
					localEnv.lookupVariable(KeywordSymbols.Segment).apply(
						((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.HeadStyleSetSegment != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.HeadStyleSetSegment :
						(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.HeadStyleSetSegment = new sexpressions.compounds.Compound(
						(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.HeadStyleSetName), (compounds.Compound)compounds.Compound.nil))), null, globals
					).crossAppend((Flowable)compounds.Compound.nil), null, globals).apply(
					localEnv.lookupVariable(KeywordSymbols.VariableE).crossCons((Flowable)compounds.Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// Accepts args only when it is non-nil and its cdr is nil, meaning exactly one element,
		/// and binds e to that element's car. For (x) it returns a frame with e bound to x. For ()
		/// the first test fails and for (x y) the second does, and both return
		/// KStream.theEmptyStream, which apply turns into an exception.
		/// </summary>
		public Flowable BuildHeadStyleArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty PairFrame and keeps the frame that addBinding returns.
			environments.Frame pframe = environments.PairFrame.nil;
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(KeywordSymbols.VariableE, exp.car));
				return pframe;
			}
			else
			{
				// Returned as a sentinel, not as a frame, which is why apply compares against it
				// before casting.
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Closure for Remove; it differs from the other two closures only in passing the segment
	/// result to standard-fun-options and in caching its list in RemoveSegment.
	/// </summary>
	[Serializable]
	public class SSActiveTreeView_SSNodes_Remove : ClosureAtom
	{
		/// <summary>
		/// The captured environment is the one apply extends with the frame binding e.
		/// </summary>
		public SSActiveTreeView_SSNodes_Remove(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Fails with the same exception as the other closures unless exactly one argument is
		/// given.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// The frame is built before any lookup, so a wrong argument count never touches the
			// environment or the cache.
			Flowable t_result = BuildRemoveArgumentFrame(args, localEnv, globals);
			if (t_result == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// Adjoins the new frame so that e is visible to lookupVariable on localEnv.
				localEnv = env.adjoin((environments.Frame) t_result.getHead());
				// On the first call the RemoveSegment slot is filled with (Remove). Segment's
				// result is appended to nil and passed to standard-fun-options. The function
				// returned by that call is then applied to the list (e), so that function decides
				// how the single argument is used.
				return localEnv.lookupVariable(KeywordSymbols.StandardFunOptions).apply(localEnv.lookupVariable(KeywordSymbols.Segment).apply(
					((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveSegment != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveSegment :
					(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveSegment = new sexpressions.compounds.Compound(
					(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveName), (compounds.Compound)compounds.Compound.nil))), null, globals
					).crossAppend((Flowable) compounds.Compound.nil), null, globals).apply(
					localEnv.lookupVariable(KeywordSymbols.VariableE).crossCons((Flowable) compounds.Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// Same one-argument test as the other frame builders: (x) gives a frame binding e to x,
		/// and an empty or longer list gives KStream.theEmptyStream.
		/// </summary>
		public Flowable BuildRemoveArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			environments.Frame pframe = environments.PairFrame.nil;
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				// Only the car is bound; since the cdr must be nil here, no argument is dropped.
				pframe = pframe.addBinding(new Binding(KeywordSymbols.VariableE, exp.car));
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// Closure for RemoveAll; its flow matches the HeadStyleSet closure, with RemoveAllName as the
	/// segment element and RemoveAllSegment as the cache slot.
	/// </summary>
	[Serializable]
	public class SSActiveTreeView_SSNodes_RemoveAll : ClosureAtom
	{
		/// <summary>
		/// The captured environment is the one apply extends with the frame binding e.
		/// </summary>
		public SSActiveTreeView_SSNodes_RemoveAll(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Applies the three calls in the same order as the HeadStyleSet closure, after the same
		/// one-argument check.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			// Any result other than the empty-stream sentinel is treated as a frame below.
			Flowable t_result = BuildRemoveAllArgumentFrame(args, localEnv, globals);
			if (t_result == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				localEnv = env.adjoin((environments.Frame) t_result.getHead());
				// The first call stores (RemoveAll) in RemoveAllSegment, and later calls reuse it.
				// Segment's result is appended to nil and handed to log-was-not-upgraded-func. The
				// result of that call is applied to a list holding the value of e.
				return localEnv.lookupVariable(KeywordSymbols.LogWasNotUpgradedFunc).apply(localEnv.lookupVariable(KeywordSymbols.Segment).apply(
					((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveAllSegment != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveAllSegment :
					(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveAllSegment = new sexpressions.compounds.Compound(
					(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTDpmvnot_drarovel.MappingCache.RemoveAllName), (compounds.Compound)compounds.Compound.nil))), null, globals
					).crossAppend((Flowable) compounds.Compound.nil), null, globals).apply(
					localEnv.lookupVariable(KeywordSymbols.VariableE).crossCons((Flowable) compounds.Compound.nil), null, globals);
			}
		}
		
		/// <summary>
		/// Returns a frame binding e to the sole argument, or KStream.theEmptyStream when args is
		/// nil or has a non-nil cdr, for example () or (a b).
		/// </summary>
		public Flowable BuildRemoveAllArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			environments.Frame pframe = environments.PairFrame.nil;
			if (!(exp == compounds.Compound.nil || exp.cdr != compounds.Compound.nil))
			{
				// The binding uses KeywordSymbols.VariableE, the same symbol apply looks up
				// afterwards.
				pframe = pframe.addBinding(new Binding(KeywordSymbols.VariableE, exp.car));
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}

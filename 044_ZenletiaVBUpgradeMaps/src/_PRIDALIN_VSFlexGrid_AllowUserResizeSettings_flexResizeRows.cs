/*
 * Maps a call with one argument to the string "C1.Win.C1FlexGrid.AllowResizingEnum.Rows". The
 * closure binds the argument to x, then applies whatever :id resolves to in its environment to a
 * one-element list holding that string. LispSymbols interns the symbols used for binding and
 * lookup. FlexGridMapCache holds string atoms for the AllowResizingEnum member names and several
 * Compound fields that start null. Of those fields, RowsResizeCache is filled on the closure's
 * first call and reused afterwards. All of these atoms are created when the static fields of their
 * class initialize, not per call.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

		namespace Zenletia.VBUpgrade.Maps{
		namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BmmpxVtfsSftj_fTfuujoht_drarovel{
			[System.Serializable]
			public class LispSymbols {
		/// <summary>
		/// SymbolTable.getSymbol runs once per name, at type initialization. The closure in this
		/// file uses XSymbol to bind its argument and IdSymbol to find the function it applies.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");}
		
		}
		namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_BmmpxVtfsSftj_fTfuujoht_drarovel{
			[System.Serializable]
			public class FlexGridMapCache {
		/// <summary>
		/// Starts null. The first apply call sets it to the list (RowsResizingValue), and every
		/// later call passes that same list.
		/// </summary>
		public static Compound RowsResizeCache = null;
		public static Compound SpareCompoundSeven = null;
		public static Compound SpareCompoundSix = null;
		public static Compound SpareCompoundFive = null;
		/// <summary>
		/// These atoms hold fully qualified AllowResizingEnum names. Only RowsResizingValue is read
		/// by the closure in this file.
		/// </summary>
		public static StringAtom AllowResizingEnumName = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static Compound SpareCompoundFour = null;
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static Compound SpareCompoundThree = null;
		public static StringAtom BothResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BothUniformResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
		public static Compound SpareCompoundTwo = null;
		public static StringAtom ColumnsResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
		public static StringAtom NoneResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
		public static Compound SpareCompoundOne = null;
		public static StringAtom RowsResizingValue = new StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
		public static StringAtom UnnamedStringValue = new StringAtom("");}
		
		}
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_AllowUserResizeSettings_flexResizeRows : ClosureAtom {
		public _PRIDALIN_VSFlexGrid_AllowUserResizeSettings_flexResizeRows(Environment env) : base(env) {}
		/// <summary>
		/// Throws unless the argument list holds exactly one element. Otherwise :id is looked up in
		/// the extended environment, so whatever env binds to :id decides the value returned for
		/// the Rows name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment environment = null;
			Flowable frames = BuildArgumentFrame(args, environment, globals);
			if (frames == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			environment = env.adjoin((Frame) frames.getHead());
			Flowable result5 = environment.lookupVariable(LispSymbols.IdSymbol);
			Compound result6;
			// Lazy caching means the one-element list is allocated only on the first successful
			// call.
			if (FlexGridMapCache.RowsResizeCache != null) result6 = FlexGridMapCache.RowsResizeCache;
			else {
				result6 = new Compound((Sexp) FlexGridMapCache.RowsResizingValue, (Compound) Compound.nil);
				FlexGridMapCache.RowsResizeCache = result6;
			}
			return result5.apply(result6, null, globals);
		}
		/// <summary>
		/// For args (v) it returns a frame binding x to v. An empty list, or a list of two or more
		/// elements, returns KStream.theEmptyStream, which apply turns into an exception.
		/// </summary>
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}else{
				return KStream.theEmptyStream;}
		}
	}
		}

/*
 * Three closure atoms in this file each take exactly one argument and turn it into a call that
 * receives a fixed cursor-name string. apply first calls BindArguments, which wraps the single
 * argument in a frame binding the symbol x. apply then adjoins that frame to the environment
 * captured at construction and looks up the :id symbol through the result. It then applies
 * whatever it finds to a one-element list holding the class's cursor-name StringAtom. MapSymbols
 * supplies the interned symbols, and CursorAtoms holds the name strings plus static list caches
 * that apply fills on first use and then reuses across every instance.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	/// <summary>
	/// Closure atom that always passes the UpArrow cursor name, wrapped in a list, to the value
	/// found under :id. The argument it receives only ends up bound to x.
	/// </summary>
	[Serializable]
	public class MSMask_MousePointerConstants_mskUpArrow : ClosureAtom {
		/// <summary>
		/// The environment passed here becomes the base field env, which apply extends with the
		/// argument frame on each call.
		/// </summary>
		public MSMask_MousePointerConstants_mskUpArrow(Environment env)
			: base(env) { }
		/// <summary>
		/// The exp parameter is not read. The result is whatever the :id value returns for the
		/// cached one-element list.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			// mapEnv is still null when handed to BindArguments. It gets its real value only after
			// binding succeeds, from env.adjoin.
			Environment mapEnv = null;
			// Must run before the adjoin, because the frame to adjoin comes from its result.
			Flowable flo1 = BindArguments(args, mapEnv, globals);
			// BindArguments returns theEmptyStream for an empty argument list or one with two or
			// more elements, so any call without exactly one argument ends here with an exception.
			if (flo1 == KStream.theEmptyStream) throw new Exception("Map out the language");
			// Extends the captured env with the new frame instead of replacing it. Names not bound
			// by the frame, which binds only x, are still resolved through env.
			mapEnv = env.adjoin((Frame)(flo1.getHead()));

			// The callee is looked up by :id, not by x. The argument bound to x does not decide
			// which function is called.
			Flowable flo2 = mapEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.IdSymbol);
			// The list (UpArrow name) is built once, stored in the static MappingCache33 and
			// shared by all instances. Later calls skip the allocation and pass the same Compound
			// object.
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache33 == (Compound)null) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache33 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.UpArrowCursorName, Compound.nil);
			// Passes null as the exp argument of the callee's apply.
			return flo2.apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache33, (Flowable)(null), globals);
		}


		/// <summary>
		/// Accepts only a one-element argument list, and its env and globals parameters are not
		/// read. For args = (v), it returns a frame binding x to v. For () or (a b), it returns
		/// theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
			// Starts from the empty frame, so the returned frame holds nothing but the x binding
			// added below.
			Frame frame = PairFrame.nil;

			// The nil check comes first so that cdr is only read on a non-empty list. A list of
			// length one is the only shape that passes.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				// Binds x to the first element as is, without evaluating it.
				frame = frame.addBinding(new Binding(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.XSymbol,
					(Flowable)(exp.car)
				));
				// Returned as a Flowable. apply takes its head and casts it to Frame.
				return frame;
			}
			// theEmptyStream marks a failed binding. apply compares against it by reference before
			// using the result.
			return KStream.theEmptyStream;
		}
	}

}

namespace Zenletia.VBUpgrade.Maps {

	/// <summary>
	/// Same shape as the UpArrow class, but the list passed to the :id value holds the SizeNS
	/// cursor name and is cached in MappingCache35.
	/// </summary>
	[Serializable]
	public class MSMask_MousePointerConstants_mskSizeNS : ClosureAtom {
		/// <summary>
		/// The captured env is the base that each apply call extends with a frame binding x.
		/// </summary>
		public MSMask_MousePointerConstants_mskSizeNS(Environment env)
			: base(env) { }
		/// <summary>
		/// Exactly one argument is required. Otherwise BindArguments returns theEmptyStream and the
		/// exception below is thrown.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment mapEnv = null;
			// mapEnv is still null here. This call only builds the frame and does not read the
			// environment.
			Flowable flo1 = BindArguments(args, mapEnv, globals);
			if (flo1 == KStream.theEmptyStream) throw new Exception("Map out the language");
			// The frame binding x is layered over env, so :id is resolved through that combined
			// chain.
			mapEnv = env.adjoin((Frame)(flo1.getHead()));

			// The function to call comes from :id, not from the bound argument.
			Flowable flo2 = mapEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.IdSymbol);
			// The list (SizeNS name) is created on the first call only and reused afterwards
			// through the static MappingCache35.
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache35 == (Compound)null) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache35 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.SizeNsCursorName, Compound.nil);
			// The callee's apply receives the cached list and a null exp.
			return flo2.apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache35, (Flowable)(null), globals);
		}


		/// <summary>
		/// The same binding rule as the other classes. For args = (v), it binds x to v. Any other
		/// length yields theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;

			// Both tests together accept only a list of length one.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				// Adds a single binding, x to the unevaluated first element.
				frame = frame.addBinding(new Binding(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.XSymbol,
					(Flowable)(exp.car)
				));
				return frame;
			}
			// Signals to apply that the argument list had the wrong length.
			return KStream.theEmptyStream;
		}
	}

}

namespace Zenletia.VBUpgrade.Maps {

	/// <summary>
	/// Same shape again, passing the SizeNWSE cursor name to the :id value and caching the list in
	/// MappingCache34.
	/// </summary>
	[Serializable]
	public class MSMask_MousePointerConstants_mskSizeNWSE : ClosureAtom {
		/// <summary>
		/// Stores the environment that apply extends on every call.
		/// </summary>
		public MSMask_MousePointerConstants_mskSizeNWSE(Environment env)
			: base(env) { }
		/// <summary>
		/// The exp parameter is not read. Only args and globals affect the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment mapEnv = null;
			// Binding happens before mapEnv is assigned, so the null passed here does not matter
			// to the frame it builds.
			Flowable flo1 = BindArguments(args, mapEnv, globals);
			// Reached for an empty argument list or one with more than one element.
			if (flo1 == KStream.theEmptyStream) throw new Exception("Map out the language");
			// Adjoining keeps env's bindings visible alongside the new x binding.
			mapEnv = env.adjoin((Frame)(flo1.getHead()));

			// :id is resolved through the combined environment and becomes the function applied
			// below.
			Flowable flo2 = mapEnv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.IdSymbol);
			// The one-element list is built lazily. A later change to SizeNwseCursorName would not
			// reach a list already cached in MappingCache34.
			if(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache34 == (Compound)null) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache34 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.SizeNwseCursorName, Compound.nil);
			// Hands the cached list to the looked-up function with a null exp.
			return flo2.apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.CursorAtoms.MappingCache34, (Flowable)(null), globals);
		}


		/// <summary>
		/// Accepts only a single argument and binds it to x. All other lengths return
		/// theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;

			// The nil test guards the cdr access. A cdr equal to nil confirms exactly one element.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel.MapSymbols.XSymbol,
					(Flowable)(exp.car)
				));
				// apply reads this frame through getHead before adjoining it.
				return frame;
			}
			// apply checks for this value by reference and throws when it sees it.
			return KStream.theEmptyStream;
		}
	}

}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel {
	/// <summary>
	/// Symbols interned through SymbolTable.getSymbol when the class is first used. The closures
	/// above use only XSymbol, as the binding name, and IdSymbol, as the lookup key.
	/// </summary>
	[Serializable]
	public class MapSymbols {
		// Literals
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");	// eval-depth-first
		/// <summary>
		/// Each field is created from its literal by name, so two fields with the same literal
		/// would share one interned symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");	// result
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");	// *deff-identation*
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");	// functor
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");	// map-segment
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");	// extend
		/// <summary>
		/// The name each closure's BindArguments binds its single argument to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = SymbolTable.getSymbol("x");	// x
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");	// eval
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");	// segment
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");	// original-structure
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");	// callxoperator
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");	// new-rest
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");	// epair
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = SymbolTable.getSymbol("&type");	// &type
		/// <summary>
		/// The name each closure looks up to find the function it calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");	// :id
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");	// :constructor
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");	// rest
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CombineSymbol = SymbolTable.getSymbol("combine");	// combine
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntrySymbol = SymbolTable.getSymbol("entry");	// entry
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderSymbol = SymbolTable.getSymbol("extender");	// extender
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("argument");	// argument
	}


	/// <summary>
	/// Shared static data for the closures: Compound fields that start null and are filled on
	/// demand, and StringAtom fields created once at class initialization.
	/// </summary>
	[Serializable]
	public class CursorAtoms {
		// Compounds
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache40 = null;
		/// <summary>
		/// Every Compound field here starts null. In the code shown, only MappingCache33,
		/// MappingCache34 and MappingCache35 are assigned, each by its own closure on first call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CursorTypeMapping = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache50 = null;
		/// <summary>
		/// Set by the SizeNWSE closure to the list (SizeNwseCursorName) the first time it runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache34 = null;
		/// <summary>
		/// Set by the UpArrow closure to the list (UpArrowCursorName) the first time it runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache33 = null;
		/// <summary>
		/// Set by the SizeNS closure to the list (SizeNsCursorName) the first time it runs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingCache46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CursorMapping = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExtenderIntrinsicMapping = null;

		// Strings
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");	// "System.Windows.Forms.Cursors.WaitCursor"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new StringAtom("");	// ""
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new StringAtom("System.Windows.Forms.Cursors.Default");	// "System.Windows.Forms.Cursors.Default"
		/// <summary>
		/// The string atoms are created once when the class initializes and are shared by reference
		/// wherever they are placed in a list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.Arrow");	// "System.Windows.Forms.Cursors.Arrow"

		/// <summary>
		/// The sole element of MappingCache33.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");	// "System.Windows.Forms.Cursors.UpArrow"
		/// <summary>
		/// The sole element of MappingCache34.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNwseCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");	// "System.Windows.Forms.Cursors.SizeNWSE"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new StringAtom("System.Windows.Forms.Cursors.IBeam");	// "System.Windows.Forms.Cursors.IBeam"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");	// "System.Windows.Forms.Cursors.AppStarting"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");	// "System.Windows.Forms.BorderStyle"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");	// "TYPEMAPS"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNeswCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");	// "System.Windows.Forms.Cursors.SizeNESW"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExcludePromptAndLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals");	// "System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IncludeLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.IncludeLiterals");	// "System.Windows.Forms.MaskFormat.IncludeLiterals"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");	// "System.Windows.Forms.Cursors.SizeAll"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");	// "System.Windows.Forms.Cursor"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new StringAtom("System.Windows.Forms.Cursors.Cross");	// "System.Windows.Forms.Cursors.Cross"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskFormatTypeName = new StringAtom("System.Windows.Forms.MaskFormat");	// "System.Windows.Forms.MaskFormat"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");	// "ACTIVEXTOINTRINSIC"
		/// <summary>
		/// The sole element of MappingCache35.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNsCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");	// "System.Windows.Forms.Cursors.SizeNS"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new StringAtom("System.Windows.Forms.Cursors.Help");	// "System.Windows.Forms.Cursors.Help"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");	// "_VbControlExtender_Intrinsic"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new StringAtom("INHERITANCE");	// "INHERITANCE"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingleBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");	// "System.Windows.Forms.BorderStyle.FixedSingle"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.None");	// "System.Windows.Forms.BorderStyle.None"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWeCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");	// "System.Windows.Forms.Cursors.SizeWE"
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new StringAtom("System.Windows.Forms.Cursors.No");	// "System.Windows.Forms.Cursors.No"
	}

}

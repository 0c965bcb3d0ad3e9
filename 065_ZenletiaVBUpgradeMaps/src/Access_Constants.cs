/*
 * Defines interpreter closures that act as upgrade maps for Access constant references, and each
 * closure takes exactly one argument. Access_Constants ignores the value of its argument. It
 * returns what the environment's extend procedure gives for two epair entries: ACTIVEXTOINTRINSIC
 * paired with a class reference, and TYPEMAPS paired with a constructor. *helpers* functions
 * produce both values from a cached one-element type name list. Each member closure binds its
 * argument to --expr and passes it, with a fully qualified UpgradeHelpers target name, to the
 * environment's standard-map procedure. SymbolNames and StringAtoms hold the shared symbols and
 * string atoms in static fields.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.VBUpgrade.Maps.SymbolTables2;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	//-------------------------- Access_Constants Class -----------------------//
	[Serializable]
	public class Access_Constants : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants(Environment env) : base(env) {
		}
		/// <summary>
		/// Evaluates a call in three steps: it checks the arity, builds the two map entries in a
		/// fixed order, and returns what extend gives for them. Because pars is an empty frame, the
		/// argument itself never reaches the new environment.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// A one-element argument list gives an empty frame. Zero arguments, or two or more,
			// give the empty stream, which becomes the exception below.
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			// Extends the closure's captured environment with the empty frame, so extend, epair
			// and *helpers* resolve from the environment the closure was built in.
			env = base.env.adjoin((Frame)pars.getHead());
			// The list ("AccessConstants") is built on the first call and stored in a static
			// field, so later calls from any instance reuse the same Compound.
			Compound typeName = StringAtoms.AccessConstantsList;
			if (typeName == null) {
				typeName = new Compound((Sexp)StringAtoms.AccessConstants, (Compound)Compound.nil);
				StringAtoms.AccessConstantsList = typeName;
			}
			Flowable extend = env.lookupVariable(SymbolNames.Extend);
			// Builds the list (ACTIVEXTOINTRINSIC classref) and passes it to epair. Here classref
			// is the result of applying the sc+class-ref-str helper, taken from *helpers*, to the
			// type name list.
			Flowable activeXPair = env.lookupVariable(SymbolNames.EPair).apply(
				((Sexp)StringAtoms.ActiveXToIntrinsic).crossCons(
					MUtils.the_sexecuting(SymbolNames.ScClassRefStr, env.lookupVariable(SymbolNames.Helpers))
						.apply(typeName, null, globals)
						.crossCons((Flowable)Compound.nil)),
				null, globals);
			// Has the same shape as the ActiveX entry, but the key is TYPEMAPS and the second
			// element comes from the sc+constructor helper.
			Flowable typeMapsPair = env.lookupVariable(SymbolNames.EPair).apply(
				((Sexp)StringAtoms.TypeMaps).crossCons(
					MUtils.the_sexecuting(SymbolNames.ScConstructor, env.lookupVariable(SymbolNames.Helpers))
						.apply(typeName, null, globals)
						.crossCons((Flowable)Compound.nil)),
				null, globals);
			// extend receives a two-element list with the ActiveX entry first and the type-map
			// entry second.
			return extend.apply(
				activeXPair.crossCons(
					typeMapsPair.crossCons((Flowable)Compound.nil)),
				null, globals);

		}
		/// <summary>
		/// Checks only the arity: a non-empty list whose cdr is nil, that is exactly one argument,
		/// gives the empty PairFrame with nothing bound. For example, (x) gives PairFrame.nil,
		/// while () or (x y) give KStream.theEmptyStream.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acFormBar Class -----------------------//
	[Serializable]
	public class Access_Constants_acFormBar : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acFormBar(Environment env) : base(env) {
		}
		/// <summary>
		/// Expects exactly one argument and returns what standard-map gives for the list (argument,
		/// "UpgradeHelpers.Gui.AccessConstants.AcFormBar"). Any other arity throws.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			// --expr resolves from the frame just adjoined, so it is the caller's argument and not
			// any outer binding of that name.
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcFormBar)
				.crossCons((Flowable)Compound.nil))), null, globals);
		}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// Binds the car of the argument list, the single argument expression, to --expr.
				// Since the frame starts from PairFrame.nil, it holds only this binding.
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acEditMenu Class -----------------------//
	[Serializable]
	public class Access_Constants_acEditMenu : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acEditMenu(Environment env) : base(env) {
		}
		/// <summary>
		/// Follows the same flow as the acFormBar map, with AcEditMenu as the target name passed to
		/// standard-map.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcEditMenu)
				.crossCons((Flowable)Compound.nil))), null, globals);
		}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acSaveRecord Class -----------------------//
	[Serializable]
	public class Access_Constants_acSaveRecord : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acSaveRecord(Environment env) : base(env) {
		}
		/// <summary>
		/// Follows the same flow as the acFormBar map, with AcSaveRecord as the target name passed
		/// to standard-map.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcSaveRecord)
				.crossCons((Flowable)Compound.nil))), null, globals);
			}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acRecordsMenu Class -----------------------//
	[Serializable]
	public class Access_Constants_acRecordsMenu : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acRecordsMenu(Environment env) : base(env) {
		}
		/// <summary>
		/// Follows the same flow as the acFormBar map, with AcRecordsMenu as the target name passed
		/// to standard-map.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcRecordsMenu)
				.crossCons((Flowable)Compound.nil))), null, globals);
			}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acMenuVer70 Class -----------------------//
	[Serializable]
	public class Access_Constants_acMenuVer70 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acMenuVer70(Environment env) : base(env) {
		}
		/// <summary>
		/// Follows the same flow as the acFormBar map, with AcMenuVer70 as the target name passed
		/// to standard-map.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcMenuVer70)
				.crossCons((Flowable)Compound.nil))), null, globals);
		}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
	//-------------------------- Access_Constants_acDataErrContinue Class -----------------------//
	[Serializable]
	public class Access_Constants_acDataErrContinue : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public Access_Constants_acDataErrContinue(Environment env) : base(env) {
		}
		/// <summary>
		/// Follows the same flow as the acFormBar map, with AcDataErrContinue as the target name
		/// passed to standard-map.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable pars = BindArguments(args, env, globals);
			if (pars == KStream.theEmptyStream) {
				throw new System.Exception ("Map out the language");
			}
			env = base.env.adjoin((Frame)pars.getHead());
			return env.lookupVariable(SymbolNames.StandardMap).apply((env.lookupVariable(SymbolNames.Expr)
				.crossCons(((Sexp)StringAtoms.AcDataErrContinue)
				.crossCons((Flowable)Compound.nil))), null, globals);
		}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals){
			Frame pars = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				pars = pars.addBinding(new Binding(SymbolNames.Expr, (Flowable)exp.car));
				return pars;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.SymbolTables2 {
	[Serializable]
	public class SymbolNames {
		/// <summary>
		/// Each symbol is obtained once through SymbolTable.getSymbol when the class is first used.
		/// The closures above look up environment bindings by these shared instances.
		/// </summary>
		public static SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");
		/// <summary>
		/// This is the name under which each member closure binds its one argument before calling
		/// standard-map.
		/// </summary>
		public static SymbolAtom Expr = SymbolTable.getSymbol("--expr");
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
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
	[Serializable]
	public class StringAtoms {
		/// <summary>
		/// Caches the ("AccessConstants") type name list. It stays null until the first
		/// Access_Constants call fills it.
		/// </summary>
		public static Compound AccessConstantsList = null;
		/// <summary>
		/// These are the target names passed as the second element of the standard-map argument
		/// list, one for each member closure.
		/// </summary>
		public static StringAtom AcDataErrContinue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static StringAtom AcMenuVer70 = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static StringAtom AcRecordsMenu = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static StringAtom AcSaveRecord = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static StringAtom AcEditMenu = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static StringAtom AcFormBar = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// This key and ACTIVEXTOINTRINSIC head the two epair entries that Access_Constants passes
		/// to extend.
		/// </summary>
		public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
		public static StringAtom AccessConstants = new StringAtom("AccessConstants");
		public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom Empty = new StringAtom("");
	}
}

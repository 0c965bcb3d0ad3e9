/*
 * Three closure classes for the Kablok runtime each accept exactly one argument, bind it to the
 * symbol x in a new frame over the closure's environment, and then call functions looked up in
 * that environment by symbol. Symbols holds the interned SymbolAtom names used for those lookups.
 * Constants holds string atoms, plus argument lists that stay null until an apply call first
 * builds and caches them. The first closure passes extend a list of three epair results built from
 * type-map strings and from the results of &type and :constructor. The other two return :id
 * applied to a single border-style enum name, and any argument count other than one makes apply
 * throw before any lookup.
 */
using System;
using Microsoft.Win32;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using parser = Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Maps
{
	namespace BorderStyleSettingsMap
	{
		/// <summary>
		/// Each field is fetched once, at class initialization, by passing its Lisp-style name to
		/// SymbolTable.getSymbol.
		/// </summary>
		[System.Serializable]
		public class Symbols
		{
			public Symbols()
			{
			}
			/// <summary>
			/// The atoms the apply methods use serve as keys for lookupVariable, or for X as the
			/// name the argument is bound under, so each string here must match the name under
			/// which the function is bound in the closure's environment.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Kablok.Runtime.parser.SymbolTable.getSymbol("result");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Kablok.Runtime.parser.SymbolTable.getSymbol("x");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpType = Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
			public static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		}
		/// <summary>
		/// Shared literal data for the closures below, split into lazily built argument lists and
		/// string atoms created at class initialization.
		/// </summary>
		[System.Serializable]
		public class Constants
		{
			public Constants()
			{
			}
			/// <summary>
			/// The Compound fields start null and are filled in by apply on first use; of these,
			/// the closures below assign ActiveXToIntrinsicArgs, IntrinsicTypeArgs,
			/// BorderStyleEnumArgs, Fixed3DArgs and NoneArgs.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs01 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs02 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs03 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs04 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs05 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs06 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs07 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs08 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs09 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs10 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs11 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs12 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs13 = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound SpareArgs14 = null;
			/// <summary>
			/// Because these fields are static, each cached list is shared by every instance of
			/// every closure class that reads it. Once built, it is reused on later calls rather
			/// than rebuilt.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXToIntrinsicArgs = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound IntrinsicTypeArgs = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound BorderStyleEnumArgs = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound Fixed3DArgs = null;
			public static Kablok.Runtime.parser.sexpressions.compounds.Compound NoneArgs = null;
			/// <summary>
			/// These string atoms are placed as elements into the argument lists that apply builds,
			/// so changing a value here changes what every later call passes on.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom Empty = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsic = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
			/// <summary>
			/// The AllowResizing and AutoSearch atoms hold fully qualified enum type and member
			/// names in the same dotted form as the BorderStyle atoms below.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingEnum = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inheritance = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMaps = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingBoth = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingBothUniform = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingColumns = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingNone = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowResizingRows = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSearchEnum = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSearchFromCursor = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSearchFromTop = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSearchNone = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
			/// <summary>
			/// BorderStyleEnum appears twice: as the second element of ActiveXToIntrinsicArgs and
			/// as the only element of BorderStyleEnumArgs. Fixed3D and None each feed one of the
			/// two single-value closures.
			/// </summary>
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnum = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3D = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
			public static Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNone = new Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
		}
	}
	/// <summary>
	/// Closure that, given one argument, returns what extend produces from a three-element list of
	/// epair results. Its captured environment must bind extend, epair, &amp;type and :constructor.
	/// </summary>
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_BorderStyleSettings : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is the one apply later adjoins the argument frame onto, so it
		/// must supply every function apply looks up.
		/// </summary>
		public _PRIDALIN_VSFlexGrid_BorderStyleSettings(Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Works in four steps: bind the single argument, adjoin the frame to env, make sure the
		/// cached argument lists exist, then evaluate the nested call to extend.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment newenv = null;
			// Binding depends only on args, so the still-null newenv passed here has no effect;
			// the real environment is built only after binding succeeds.
			Kablok.Runtime.evaluator.streams.Flowable bindexp = BindArguments(args, newenv, globals);
			// An empty stream means the argument list did not have exactly one element, as with ()
			// or (a b). In that case the call fails with a System.Exception instead of returning a
			// value.
			if (bindexp == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The frame holding x is adjoined to the captured env, and later lookups go through
			// this new environment. The cast requires the head of the bound result to be that
			// Frame.
			newenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) bindexp.getHead());
			// Each cached list is built only while its static field is null, so the first call
			// allocates it and later calls reuse it. This one is the two-element list
			// ("ACTIVEXTOINTRINSIC" "C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum").
			if (Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.ActiveXToIntrinsicArgs == null)
			{
				Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.ActiveXToIntrinsicArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.ActiveXToIntrinsic, new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleEnum, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			}
			// One-element list holding "_VbControlExtender_Intrinsic", later passed to &type.
			if (Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.IntrinsicTypeArgs == null)
			{
				Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.IntrinsicTypeArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.VbControlExtenderIntrinsic, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			// One-element list holding the BorderStyleEnum type name, later passed to
			// :constructor.
			if (Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleEnumArgs == null)
			{
				Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleEnumArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleEnum, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			// C# evaluates this left to right: epair on ActiveXToIntrinsicArgs, then &type, the
			// second epair, :constructor, the third epair, and finally extend. crossCons is used
			// as cons, with the receiver as head and the argument as tail ending in Compound.nil.
			// So extend receives (E1 E2 E3), where E1 = epair("ACTIVEXTOINTRINSIC"
			// "...BorderStyleEnum"), E2 = epair("INHERITANCE" T) with T =
			// &type("_VbControlExtender_Intrinsic"), and E3 = epair("TYPEMAPS" C) with C =
			// :constructor("...BorderStyleEnum"). Every inner call gets null for exp.
			return newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.Extend).apply(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.Epair).apply(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.ActiveXToIntrinsicArgs, null, globals).crossCons(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.Epair).apply(((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.Inheritance).crossCons(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.AmpType).apply(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.IntrinsicTypeArgs, null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.Epair).apply(((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.TypeMaps).crossCons(newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.ConstructorKeyword).apply(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleEnumArgs, null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Kablok.Runtime.evaluator.streams.Flowable) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument. For (a) it returns a frame binding x to a; for () or (a b
		/// ...) it returns KStream.theEmptyStream, which apply treats as failure.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame and adds at most one binding.
			Kablok.Runtime.evaluator.environments.Frame myframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The cdr test is what rejects extra arguments, since a one-element list has nil as
			// its cdr; the first test rejects the empty list.
			if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// exp.car is cast to Flowable and bound under the symbol x, and the resulting
				// frame is returned as the success value.
				myframe = myframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.X, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return myframe;
			}
			else
			{
				// This sentinel is compared by reference in apply, so it must be this exact shared
				// instance.
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Closure that takes one argument and returns :id applied to the one-element list
	/// ("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D").
	/// </summary>
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_BorderStyleSettings_flexBorderFlat : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The captured environment must bind :id, the only function this closure looks up.
		/// </summary>
		public _PRIDALIN_VSFlexGrid_BorderStyleSettings_flexBorderFlat(Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Same binding, failure and adjoin path as the first closure's apply; only the final call
		/// differs.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment newenv = null;
			Kablok.Runtime.evaluator.streams.Flowable bindexp = BindArguments(args, newenv, globals);
			if (bindexp == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			newenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) bindexp.getHead());
			// Built on the first call and then shared through the static field by all instances of
			// this class.
			if (Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.Fixed3DArgs == null)
			{
				Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.Fixed3DArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleFixed3D, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			// The value bound to :id in the adjoined environment is applied to Fixed3DArgs with
			// null for exp, and its result is returned directly.
			return newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.IdKeyword).apply(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.Fixed3DArgs, null, globals);
		}
		/// <summary>
		/// Same rule as the first closure: exactly one element yields a frame binding x, and
		/// anything else yields the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame myframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				myframe = myframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.X, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return myframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// Closure that takes one argument and returns :id applied to the one-element list
	/// ("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None").
	/// </summary>
	[System.Serializable]
	public class _PRIDALIN_VSFlexGrid_BorderStyleSettings_flexBorderNone : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// As with the Fixed3D closure, the captured environment must bind :id.
		/// </summary>
		public _PRIDALIN_VSFlexGrid_BorderStyleSettings_flexBorderNone(Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Follows the Fixed3D closure step for step, differing only in which cached list is passed
		/// to :id.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Environment newenv = null;
			// An argument list of any length other than one makes this return the empty stream,
			// and the next check throws.
			Kablok.Runtime.evaluator.streams.Flowable bindexp = BindArguments(args, newenv, globals);
			if (bindexp == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			newenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame) bindexp.getHead());
			// NoneArgs is built once, like Fixed3DArgs, and then reused by all instances of this
			// class.
			if (Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.NoneArgs == null)
			{
				Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.NoneArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.BorderStyleNone, (Kablok.Runtime.parser.sexpressions.compounds.Compound) Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			// The result of :id on NoneArgs is returned unchanged.
			return newenv.lookupVariable(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.IdKeyword).apply(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Constants.NoneArgs, null, globals);
		}
		/// <summary>
		/// Exactly one argument is bound to x; the empty list or two or more arguments produce the
		/// empty stream, and apply throws.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame myframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				myframe = myframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.BorderStyleSettingsMap.Symbols.X, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return myframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

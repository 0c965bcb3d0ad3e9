/*
 * Defines three closures, plus the symbol constants they use. Each closure's apply accepts exactly
 * one argument and binds it to x in a frame adjoined to the captured environment. It then looks up
 * helper functions by symbol in that environment and calls them. The first closure passes extend
 * the results of three epair calls, while the other two pass :id a one-element list holding a
 * name. Lists built from constants are created on first use and cached in static fields of
 * GridPropertyMap, so later calls reuse the same Compound instance.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using KSA = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel;
#pragma warning disable 0169
#pragma warning disable 0168
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure that combines three paired entries through the environment's extend function.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Constants_TabNavigation:ClosureAtom
	{
		
		public SSDataWidgets_B_Constants_TabNavigation(Environment env):base(env)
		 {
		}
		
		/// <summary>
		/// Argument binding must succeed before any lookup, because every helper is resolved
		/// through newEnv rather than the captured env.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			Flowable unified_0 = BindSingleArgument(args, newEnv, globals);
			// Any call that does not pass exactly one argument ends here, so apply never yields an
			// empty result for bad arity.
			if (unified_0 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			else
			{
				// The new frame holds only x and is checked before the captured environment, so
				// the symbol lookups below see the outer bindings unless one is also named x.
				newEnv = env.adjoin((Frame) unified_0.getHead());
			}
			Flowable k_0 = newEnv.lookupVariable(Keywords.Extend);
			Flowable k_13 = newEnv.lookupVariable(Keywords.EPair);
			// The list (ActiveXToIntrinsicName TabNavigationName) is built once and stored in
			// m1656; the null check means the first call assigns it and every later call reuses
			// it.
			Flowable k_1 = k_13.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1656 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1656 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1656 = new Compound(
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.ActiveXToIntrinsicName,
				(Compound) new Compound(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.TabNavigationName, (Compound) Compound.nil))), null, globals);
			Flowable k_14 = newEnv.lookupVariable(Keywords.EPair);
			Flowable k_15 = newEnv.lookupVariable(Keywords.TypeMarker);
			// The &type function runs first on the cached list holding m46, and its result is
			// paired with InheritanceName as epair's two-element argument list.
			Flowable k_2 = k_14.apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.InheritanceName).crossCons(
				((Flowable) k_15.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1658 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1658 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1658 = new Compound(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m46,
					(Compound) Compound.nil)), null, globals)).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable k_16 = newEnv.lookupVariable(Keywords.EPair);
			Flowable k_17 = newEnv.lookupVariable(Keywords.Constructor);
			// Same shape as the previous step, with :constructor applied to a cached list holding
			// TabNavigationName and its result paired with TypeMapsName.
			Flowable k_3 = k_16.apply(((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.TypeMapsName).crossCons(
				((Flowable) k_17.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1660 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1660 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1660 = new Compound(
					priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.TabNavigationName,
					(Compound) Compound.nil)), null, globals)).crossCons((Flowable) Compound.nil)), null, globals);
			// extend receives the three epair results in the order k_1, k_2, k_3, and its return
			// value becomes the closure's result.
			return k_0.apply(k_1.crossCons(k_2.crossCons(k_3.crossCons((Flowable) Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Returns a frame binding x to the sole argument when args has exactly one element,
		/// otherwise the empty stream, which apply treats as an arity error. For example, (a) binds
		/// x to a, while () and (a b) both fail.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frList = PairFrame.nil;
			// The double negation reduces to: exp is not nil and exp has no second element.
			if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				frList = frList.addBinding(new Binding(Keywords.XSymbol,(Flowable) exp.car));
				return frList;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure that returns the :id function's result for a one-element list holding NextCellName;
	/// the argument bound to x is not read by this body.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Constants_TabNavigation_ssMoveToNextCell:ClosureAtom
	{
		
		public SSDataWidgets_B_Constants_TabNavigation_ssMoveToNextCell(Environment env):base(env)
		 {
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			Flowable unified_0 = BindSingleArgument(args, newEnv, globals);
			if (unified_0 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			else
			{
				newEnv = env.adjoin((Frame) unified_0.getHead());
			}
			Flowable k_0 = newEnv.lookupVariable(Keywords.Id);
			// The list is cached in m1666 on first call, so :id receives the same Compound on
			// every call.
			return k_0.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1666 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1666 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.m1666 = new Compound(
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.NextCellName,
				(Compound) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Identical to the first class's binder; each closure keeps its own copy, so a change to
		/// the arity rule must be made in all three.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frList = PairFrame.nil;
			if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				frList = frList.addBinding(new Binding(Keywords.XSymbol,(Flowable) exp.car));
				return frList;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same pattern as the NextCell closure, but the cached list holds NextControlName.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Constants_TabNavigation_ssMoveToNextControl:ClosureAtom
	{
		
		public SSDataWidgets_B_Constants_TabNavigation_ssMoveToNextControl(Environment env):base(env)
		 {
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			Flowable unified_0 = BindSingleArgument(args, newEnv, globals);
			if (unified_0 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			else
			{
				newEnv = env.adjoin((Frame) unified_0.getHead());
			}
			Flowable k_0 = newEnv.lookupVariable(Keywords.Id);
			// The list is cached in z11671 on first call and reused afterwards.
			return k_0.apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.z11671 != null) ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.z11671 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.z11671 = new Compound(
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.GridPropertyMap.NextControlName,
				(Compound) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same single-argument rule: exactly one element binds x, anything else yields the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frList = PairFrame.nil;
			if(!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				frList = frList.addBinding(new Binding(Keywords.XSymbol,(Flowable) exp.car));
				return frList;
			}
			return KStream.theEmptyStream;
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel
{
	/// <summary>
	/// Static symbol constants shared by the closures above, which use them as lookup keys into the
	/// environment and as parameter names.
	/// </summary>
	[System.Serializable()]
	public class Keywords
	{
		
		public Keywords()
		 {
		}
		/// <summary>
		/// All fields are initialized once when the class is first used; the closures compare and
		/// look up by these instances rather than by rebuilding symbols on every call.
		/// </summary>
		public static SymbolAtom Id = SymbolTable.getSymbol(":id");
		public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The parameter name under which every BindSingleArgument stores the closure's sole
		/// argument.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
	} //end priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel.Keywords
} //end Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_UbcObwjhbujpo_drarovel
#pragma warning restore 0169
#pragma warning restore 0168

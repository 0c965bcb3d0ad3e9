/*
 * Runs a closure that takes exactly one argument. The argument is matched into a frame that binds
 * x, and that frame is added on top of the environment the closure captured. Inside the extended
 * environment, the procedures bound to epair and extend are looked up and applied in turn. The
 * argument list for epair is a constant two-element compound, built on first use and then cached
 * in a static field. The symbols used for binding and lookup come from the xxxx holder at the end
 * of the file.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Applicable = Zenletia.Kablok.Runtime.evaluator.Procedure;
namespace Zenletia.VBUpgrade.Maps{
	/// <summary>
	/// Keeps no state of its own beyond the environment handed to the base constructor, so every
	/// apply starts from a fresh frame.
	/// </summary>
	[Serializable]
	public class MSFlexGridLib___Library__:ClosureAtom{
		public MSFlexGridLib___Library__(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Environment unnamedEnvironment = null;
			// m644 receives a null environment, which it does not read; any argument count other
			// than one yields the empty stream and apply throws.
			Flowable eresult = m644((Compound)(args), (Environment)unnamedEnvironment, (Globals)globals);
			if (eresult==(KStream)KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			// The head of the match result is cast to a frame and adjoined, so the lookups below
			// see x layered over the bindings captured in env.
			unnamedEnvironment = env.adjoin((Frame)(object)(eresult.getHead()));
			Flowable unnamedFlowable = (Flowable)(unnamedEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxx.m646));
			Flowable unnamedFlowable1 = (Flowable)(unnamedEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxx.z1647));
			Compound unnamedCompound2;
			// The first call builds the list and stores it in z1649; later calls find the field
			// non-null and reuse that same instance.
			unnamedCompound2 = ((priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxxx.z1649 == null)?(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxxx.z1649 = new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxxx.z141), new Compound((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxxx.m648), (Compound)(Compound.nil)))):priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxxx.z1649);
			// The result of epair, passed through crossCons with the empty compound, becomes the
			// argument list for extend; both calls pass a null expression.
			return ((Applicable)(unnamedFlowable)).apply((Compound)(((Applicable)(unnamedFlowable1)).apply((Compound)(unnamedCompound2), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Matches exactly one argument. For (a) it returns a frame binding x to a. For () the nil
		/// test fails, and for (a b) the cdr is not nil, so both return the empty stream.
		/// </summary>
		public Flowable m644(Compound exp, Environment env, Globals globals){
			Frame unnamedFrame = (Frame)(PairFrame.nil);
			if (!(exp==Compound.nil || exp.cdr!=Compound.nil)){
				unnamedFrame = unnamedFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel.xxxx.z1619, (Flowable)(exp.car)));
				return unnamedFrame;
			}
			return KStream.theEmptyStream;
		}
	}
}
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel{
	/// <summary>
	/// Symbols are fetched from SymbolTable by C# static initialization, before the class is first
	/// used; apply reads m646 and z1647, and m644 binds z1619.
	/// </summary>
	[Serializable]
	public class xxxx{
		public static SymbolAtom z1647 = SymbolTable.getSymbol("epair");
		public static SymbolAtom m646 = SymbolTable.getSymbol("extend");
		public static SymbolAtom m642 = SymbolTable.getSymbol("segment");
		public static SymbolAtom z1641 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom m636 = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom z1629 = SymbolTable.getSymbol("functor");
		public static SymbolAtom m628 = SymbolTable.getSymbol("rest");
		public static SymbolAtom m624 = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom z1623 = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom z1619 = SymbolTable.getSymbol("x");
		public static SymbolAtom m618 = SymbolTable.getSymbol("eval");
		public static SymbolAtom z1617 = SymbolTable.getSymbol("result");
		public static SymbolAtom m614 = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom z1613 = SymbolTable.getSymbol("*deff-identation*");
	}
}

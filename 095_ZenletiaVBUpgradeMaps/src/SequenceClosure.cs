/*
 * Two closures that take no arguments, picked by closureid, run a search loop whose state lives in
 * environment variables. Closure 0 evaluates the loop test from IsFound, IndexSymbol and
 * ColumnsCount. Closure 1 runs one body step: it compares ValueSymbol with a design property of
 * ComboSymbol, whose name is built from two cached constants placed around the index text. Both
 * chain Flowable results through flatmap with ifinternalfunction objects that carry pairs of
 * branch labels, and ifmethod holds the code for each label. The body updates IndexSymbol or
 * IsFound, and the test reads them back.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SequenceClosure : ClosureAtom
	{
		
		/// <summary>
		/// Branch bodies keyed by label. Each label belongs to one ifinternalfunction pair built in
		/// EvaluateLoop or EvaluateCondition, so the numbers here must stay in step with those
		/// constructors. Any unlisted label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rt__result__ = null;
			switch (label)
			{
				// Label 21, from the body's 22/21 pair, rebinds IndexSymbol to its current value
				// plus the cached constant m502, using the environment's PlusOperator.
				case 21:
					rt__result__ = env.setVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.PlusOperator).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol).crossCons(((Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m502).crossCons(Compound.nil)), null, globals));
					break;
				// Label 22 sets IsFound to TRUE, which the loop test reads on its next evaluation.
				case 22:
					rt__result__ = env.setVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsFound, Globals.TRUE);
					break;
				// Pair 20/19 is the test's second stage. Label 19 yields FALSE outright and label
				// 20 yields IndexSymbol < ColumnsCount, so the test is only true while the index
				// is below the count.
				case 19:
					rt__result__ = Globals.FALSE;
					break;
				case 20:
					rt__result__ = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LessThanOperator).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ColumnsCount).crossCons(Compound.nil)), null, globals);
					break;
				// Pair 18/17 reduces the IsFound value to a plain TRUE or FALSE before the second
				// stage.
				case 17:
					rt__result__ = Globals.TRUE;
					break;
				case 18:
					rt__result__ = Globals.FALSE;
					break;
			}
			return rt__result__;
		}
		
		/// <summary>
		/// Operators are looked up by symbol at each call, so rebinding them in the environment
		/// changes this step. The property name is StringAppend(m504, NumberToString(index), m506).
		/// That property of ComboSymbol is compared with ValueSymbol through IsEqual, then the
		/// result branches through labels 22 and 21.
		/// </summary>
		public Flowable EvaluateLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ValueSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.ComboSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.StringAppend).apply(((Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m504).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.NumberToString).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IndexSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m506).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).flatmap(new ifinternalfunction(22, 21, this, env, globals));
		}
		
		/// <summary>
		/// The two flatmaps run in sequence: IsFound feeds pair 18/17, and that stage's result
		/// feeds pair 20/19.
		/// </summary>
		public Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.IsFound).flatmap(new ifinternalfunction(18, 17, this, env, globals)).flatmap(new ifinternalfunction(20, 19, this, env, globals));
		}
		/// <summary>
		/// Chooses what apply runs: 0 for the test, 1 for the body. Any other value leaves the
		/// result null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored, which is why getcopy can pass null.
		/// </summary>
		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// An empty argument list evaluates the chosen closure in env extended by an empty
		/// PairFrame. A non-empty list sets frame to the empty stream and skips evaluation.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable rt__result__ = null;
			Flowable frame = null;
			switch (this.closureid)
			{
				case 1:
					if ((args != Compound.nil))
					{
						frame = KStream.theEmptyStream;
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rt__result__ = this.EvaluateLoop(env.adjoin(((Frame) frame.getHead())), globals);
					}
					break;
				case 0:
					if ((args != Compound.nil))
					{
						frame = KStream.theEmptyStream;
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						rt__result__ = this.EvaluateCondition(env.adjoin(((Frame) frame.getHead())), globals);
					}
					break;
			}
			// Reached only with a non-empty argument list. CallXOperator as exp yields the empty
			// stream, any other symbol is returned itself, and anything else throws
			// OutOfTheLanguageException.
			if ((frame == KStream.theEmptyStream))
			{
				if ((exp == Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.CallXOperator))
				{
					rt__result__ = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						rt__result__ = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rt__result__;
		}
		
		/// <summary>
		/// Rebuilds the closure with the same id over a new environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosure(this.closureid, env, null);
		}
	}
}

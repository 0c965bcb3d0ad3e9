/*
 * Defines a matcher registered as TdbGridSplit that accepts an expression when a condition on it
 * holds. smatch puts the expression into a fresh frame as SymbolX. processMatch then evaluates
 * checkCondition in the caller's environment joined with that frame. The frame comes back as the
 * match result on success, and the empty stream otherwise. call handles the per-value test when
 * the condition produces a stream of results.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	[Serializable]
	public class ExistsMatchRule : Property
	{
        /// <summary>
        /// Takes the frame built by applicationFrame and returns either that frame or the empty
        /// stream. When the condition gives several values, it returns a stream.
        /// </summary>
        public Flowable processMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
            result = checkCondition(env.adjoin((Frame)matchresult), globals);
			// An empty condition result means no match, so the empty stream passes through.
			if (result == KStream.theEmptyStream)
            {
				result = KStream.theEmptyStream;
			}
            else if (result.isSingletonStream())
            {
                // Only the Globals.FALSE object counts as failure. Any other single value accepts
                // the frame.
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                // The frame is passed in state[0] so that call can return it for each value that
                // is not Globals.FALSE. For example, results FALSE and one other value leave the
                // frame once.
                result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
            }
			return result;
		}

        public Flowable checkCondition(Environment env, Globals globals)
		{
			// Computes IsEqual(GetMapAlias(GetCompleteNameSafe(SymbolX)), PridalinGridSplitName), with
			// the symbol table map supplied to the name lookup.
			return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(VbLiteralAtoms.PridalinGridSplitName.crossCons(Compound.nil)), null, globals);
		}

        public Flowable applicationFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp));
			return cframe;
		}

        /// <summary>
        /// The label 0 and state array read here are the ones processMatch passes to
        /// GenericInternalFunction. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
		{
            Flowable result = null;
            // Dispatch table
			switch (label)
			{
				case 0:  // Conditional labeled expression
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
            return result;
		}

		/// <summary>
		/// The constructor stores the environment and globals in inherited fields and sets the type
		/// symbol. It also binds this instance under TdbGridSplit in e.
		/// </summary>
		public ExistsMatchRule(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.TdbGridSplit;
            env.defineVariable(UpgradeSymbols.TdbGridSplit, this);
		}

        /// <summary>
        /// Always starts from PairFrame.nil, so SymbolX is the only binding the condition adds.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
            Flowable flow = null;
            Flowable frame = applicationFrame(exp, PairFrame.nil, env, globals);
            flow = processMatch(frame, env, globals);
            return flow;
		}
	}
}

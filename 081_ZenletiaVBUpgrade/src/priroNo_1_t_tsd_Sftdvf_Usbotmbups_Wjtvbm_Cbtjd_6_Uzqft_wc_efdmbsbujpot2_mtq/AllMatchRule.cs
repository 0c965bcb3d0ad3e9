/*
 * Registers a matcher under TdbGridSplits and tests one expression with it. smatch binds the
 * expression to SymbolX in a new frame. processMatch evaluates checkCondition in the environment
 * extended by that frame. The frame is returned when the condition holds. A condition that yields
 * several values is filtered one value at a time through call.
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
	public class AllMatchRule : Property
	{
        /// <summary>
        /// matchresult must be a Frame because it is cast before adjoin. A single value other than
        /// Globals.FALSE returns that frame unchanged. Globals.FALSE or an empty result returns the
        /// empty stream.
        /// </summary>
        public Flowable processMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = checkCondition(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                    return matchresult;

                return KStream.theEmptyStream;
            }

            // Each value goes to call with label 0 and the frame as state[0]. For example, two
            // non-FALSE values and one FALSE give the frame twice.
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }

        public Flowable checkCondition(Environment env, Globals globals)
		{
			// Same name resolution chain as the other rules; only the compared literal,
			// PridalinGridSplitsName, differs.
			return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(VbLiteralAtoms.PridalinGridSplitsName.crossCons(Compound.nil)), null, globals);
		}

        /// <summary>
        /// The binding is what makes SymbolX visible to checkCondition once processMatch adjoins
        /// this frame.
        /// </summary>
        public Flowable applicationFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp));
			return cframe;
		}

        /// <summary>
        /// Labels other than 0 skip the switch and return null.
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
		/// env, globals and type are inherited fields. defineVariable makes this rule reachable by
		/// the TdbGridSplits name in e.
		/// </summary>
		public AllMatchRule(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.TdbGridSplits;
            env.defineVariable(UpgradeSymbols.TdbGridSplits, this);
		}
		
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
            Flowable flow = null;
            Flowable frame = applicationFrame(exp, PairFrame.nil, env, globals);
            flow = processMatch(frame, env, globals);
            return flow;
		}
	}
}

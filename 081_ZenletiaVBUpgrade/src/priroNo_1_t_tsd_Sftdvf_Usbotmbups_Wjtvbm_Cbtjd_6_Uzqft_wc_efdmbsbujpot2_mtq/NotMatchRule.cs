/*
 * Matches an expression registered under TdbGridGrid by testing a name condition on it. The
 * expression is bound to SymbolX in a new frame. The condition is evaluated with that frame
 * adjoined to the environment. The frame itself is the success value. When the condition result
 * has more than one value, each value is checked through call, and a frame is kept for every one
 * that is not Globals.FALSE.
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
	public class NotMatchRule : Property
	{
        /// <summary>
        /// Returns the empty stream for an empty frame, an empty condition or a Globals.FALSE
        /// condition, and returns the unchanged frame for any other single value.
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

            // With several condition values, each is tested in call. For example, a result of
            // three non-FALSE values yields the frame three times.
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
        }

        public Flowable checkCondition(Environment env, Globals globals)
		{
			// Resolves the symbol's full name, maps it through the alias table, then compares it
			// with PridalinGridControlName.
			return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(VbLiteralAtoms.PridalinGridControlName.crossCons(Compound.nil)), null, globals);
		}

        /// <summary>
        /// The cframe argument is not modified in place. The returned frame carries the new
        /// binding.
        /// </summary>
        public Flowable applicationFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SymbolX, exp));
			return cframe;
		}

        /// <summary>
        /// Case 0 returns state[0], the frame from processMatch, unless the value is Globals.FALSE.
        /// Other labels give null.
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
		/// Registers this rule in e under TdbGridGrid, after filling the inherited env, globals and
		/// type fields.
		/// </summary>
		public NotMatchRule(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = UpgradeSymbols.TdbGridGrid;
            env.defineVariable(UpgradeSymbols.TdbGridGrid, this);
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

/*
 * Maps an argument-free m778 or m784 expression to a one-item quoted list. apply binds the
 * arguments to z1773 in the closure's environment. EvaluateClauses then reads the head of that
 * binding and tests the m778 form before the m784 form. The first form that matches adjoins its
 * frame and calls the function bound to z1779. If neither matches, the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_UECHsje_drarovel.xxxx;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable]
    public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundColumnFetch : ClosureAtom
    {
        public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundColumnFetch(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // The environment returned by mmpat holds z1773 and becomes the sole input to
            // EvaluateClauses.
            matchEnv = MUtils.mmpat(MapSymbols.z1773, args, env);
            return EvaluateClauses(matchEnv, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            Sexp exp = (Sexp)env.lookupVariable(MapSymbols.z1773).getHead();
            Flowable letValue = null;
            Frame cframe = PairFrame.nil;
            // The m778 clause is tested first. The empty stream signals no match, so the else-if
            // runs only after it fails.
            if ((letValue = MatchFirstPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)letValue.getHead());
                // The list holds just m814, quoted and terminated with Compound.nil. For example,
                // m778 with no arguments yields a one-item list passed to z1779 with a null exp.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.m814).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else if ((letValue = MatchSecondPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)letValue.getHead());
                // The m784 clause differs only in the symbol it sends, which is z1817.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.z1817).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            else
            {
                // Neither form matched, so the caller receives Compound.nil.
                letValue = (Frame)PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp has functor m784. Otherwise its
            // cdr goes to the argument check.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.m784)) != null)
            {
                return MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument at all makes the match fail. Only the bare functor returns cframe.
            if (exp == (Compound)Compound.nil)
            {
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This mirrors the m784 check, but for the m778 functor tested first.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.m778)) != null)
            {
                return MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == (Compound)Compound.nil)
            {
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}

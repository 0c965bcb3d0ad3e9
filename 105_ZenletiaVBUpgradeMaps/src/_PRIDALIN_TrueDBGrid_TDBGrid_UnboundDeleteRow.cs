/*
 * Rewrites an argument-free m778 or m784 expression into a quoted description of the "RowsRemoved"
 * event. apply binds the argument list to the pattern variable z1773 in the captured environment.
 * EvaluateClauses reads the head of that binding and tries m778 before m784. Each successful match
 * adjoins its frame and calls the function bound to z1779 with a list of quoted items. If nothing
 * matches, the result is Compound.nil.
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
    public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundDeleteRow : ClosureAtom
    {
        public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundDeleteRow(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat binds the arguments under z1773. The resulting environment is the only thing
            // EvaluateClauses receives.
            matchEnv = MUtils.mmpat(MapSymbols.z1773, args, env);
            return EvaluateClauses(matchEnv, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            // The head of the z1773 binding is the expression that both patterns examine.
            Sexp exp = (Sexp)env.lookupVariable(MapSymbols.z1773).getHead();
            Flowable letValue = null;
            Frame cframe = PairFrame.nil;
            // A reference comparison with KStream.theEmptyStream decides the match. Only when the
            // m778 form fails is the m784 form tried.
            if ((letValue = MatchFirstPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)letValue.getHead());
                // Builds five quoted items ending in Compound.nil: m780, "RowsRemoved", "Object",
                // the DataGridViewRowsRemovedEventArgs type name and m1370. These go to z1779 with
                // a null exp.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.m780).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("RowsRemoved")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("Object")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.DataGridViewRowsRemovedEventArgs")).crossCons((Sexp)new QuotedAtom((Sexp)MapSymbols.m1370).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            else if ((letValue = MatchSecondPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)letValue.getHead());
                // The m784 form sends only three items: z1785, "RowsRemoved" and z11373.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.z1785).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("RowsRemoved")).crossCons((Sexp)new QuotedAtom((Sexp)MapSymbols.z11373).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else
            {
                // No form matched, so the empty compound is returned.
                letValue = (Frame)PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null return means the functor is m784. The argument list is then checked
            // separately.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.m784)) != null)
            {
                return MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The form matches only with zero arguments, and then returns the unchanged cframe.
            // For example, m784 with two arguments yields the empty stream.
            if (exp == (Compound)Compound.nil)
            {
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same shape of check as the second pattern, applied to m778.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.m778)) != null)
            {
                return MatchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list must be exactly Compound.nil for the first clause to fire.
            if (exp == (Compound)Compound.nil)
            {
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}

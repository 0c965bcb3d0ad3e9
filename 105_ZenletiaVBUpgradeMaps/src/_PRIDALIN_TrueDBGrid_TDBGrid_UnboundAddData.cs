/*
 * Classifies an incoming expression by its functor and builds a replacement description for it.
 * When the closure is applied, apply binds the argument list to the pattern variable z1773 in the
 * captured environment, and EvaluateClauses takes the head of that binding. EvaluateClauses first
 * tries an argument-free m778 form, then an argument-free m784 form. On the first match it calls
 * the function bound to z1779 with a quoted list that names the "RowValidated" event. If neither
 * form matches, it returns Compound.nil.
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
    public class _PRIDALIN_TrueDBGrid_TDBGrid_UnboundAddData : ClosureAtom
    {
        public _PRIDALIN_TrueDBGrid_TDBGrid_UnboundAddData(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The environment returned by mmpat carries the binding for z1773, and it is handed to
        /// EvaluateClauses unchanged.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(MapSymbols.z1773, args, env);
            return EvaluateClauses(matchEnv, globals);
        }

        public Flowable EvaluateClauses(Environment env, Globals globals)
        {
            Sexp exp = (Sexp)env.lookupVariable(MapSymbols.z1773).getHead();
            Flowable letValue = null;
            Frame cframe = PairFrame.nil;
            // Clause order matters: the m778 check runs before m784. KStream.theEmptyStream is the
            // failure marker, compared by reference.
            if ((letValue = MatchFirstPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // The matched frame is adjoined before the lookup of z1779. With these
                // argument-free patterns, that frame is the starting cframe.
                env = env.adjoin((Frame)letValue.getHead());
                // Builds a five-item proper list ending in Compound.nil: m780, "RowValidated",
                // "Object", the DataGridViewCellEventArgs type name and m1350. The call passes
                // null for exp.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.m780).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("RowValidated")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("Object")).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("System.Windows.Forms.DataGridViewCellEventArgs")).crossCons((Sexp)new QuotedAtom((Sexp)MapSymbols.m1350).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            else if ((letValue = MatchSecondPattern(exp, cframe, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)letValue.getHead());
                // The m784 form gets a shorter three-item list: z1785, "RowValidated" and z11353.
                return env.lookupVariable(MapSymbols.z1779).apply((Sexp)new QuotedAtom((Sexp)MapSymbols.z1785).crossCons((Sexp)new QuotedAtom((Sexp)new StringAtom("RowValidated")).crossCons((Sexp)new QuotedAtom((Sexp)MapSymbols.z11353).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else
            {
                // No clause matched, so the empty compound is the result.
                letValue = (Frame)PairFrame.nil;
                return Compound.nil;
            }
        }

        public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result means exp has functor m784. Its cdr is the argument list that must
            // then be empty.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.m784)) != null)
            {
                return MatchSecondPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches, and it returns cframe as the success value. For
            // example, m784 with one argument yields the empty stream.
            if (exp == (Compound)Compound.nil)
            {
                return (Flowable)cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same check as the second pattern, but for functor m778.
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

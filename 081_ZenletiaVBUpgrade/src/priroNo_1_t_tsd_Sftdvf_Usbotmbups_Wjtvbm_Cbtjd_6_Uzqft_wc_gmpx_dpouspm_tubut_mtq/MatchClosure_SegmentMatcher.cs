/*
 * Matches a pattern (EqualOperator (IdOperator n) s), where n must equal the ChName bound in the
 * frame and s, the only remaining argument, must be a non-empty StringAtom. The string's character
 * list is split into its first element, bound as Value, and the rest, bound as a SegmentAtom under
 * Others. The IdOperator check runs first, and each frame it yields is sent through call label 0
 * with the remaining arguments in state. Example: for s = "abc", Value is the first element of
 * toCharList and Others wraps the remaining two.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    public partial class MatchClosure
    {
        [Serializable]
        public class SegmentMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public SegmentMatcher(Environment e)
            {
                env = e;
            }
            public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.EqualOperator)) != null) return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Frames from the IdOperator check flow to MatchSegmentSingle through call label
                // 0, with exp.cdr, env and globals kept in state.
                if (exp != Compound.nil) return MatchSegmentHead(exp.car, cframe, env, globals)
                            .flatmap(
                                 (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0,
                            exp.cdr,
                            env,
                            globals
                            )
                        );
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSegmentSingle(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Exactly one argument must follow the IdOperator form.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) return KStream.theEmptyStream;
                else return MatchSegmentString(exp.car, cframe, env, globals);
            }
            public Flowable MatchSegmentString(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                // Any argument that is not a StringAtom gives the empty stream.
                if (exp is StringAtom) return MatchSegmentCharacters(((StringAtom)exp).toCharList(), cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSegmentCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // An empty string has no first character, so it fails instead of binding an empty
                // Value.
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Value, ((Flowable)exp.car)));
                    exp = ((Compound)exp.cdr);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                return BindSegment(exp, exp, cframe, env, globals);
            }
            public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                // The segment wraps the list after the first character, with Compound.nil as its
                // end; for a one-character string that list is empty.
                return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Others,
                (Flowable)new SegmentAtom(exp, Compound.nil)));
            }
            public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null) return MatchSegmentBoundValue(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSegmentBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Reads the ChName value bound by MatchTailPattern and compares it with equalp
                // against the single IdOperator argument.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!(
                    cframe.getBinding(VbSymbolAtoms.ChName).firstValue().equalp(
                exp.car))))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 0:
                        // arg is a frame from the IdOperator check; state holds the remaining
                        // arguments, env and globals, in that order.
                        result = MatchSegmentSingle((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
                        break;
                }
                return result;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSegmentExpression(exp, cframe, env, globals);
            }
        }
    }
}

/*
 * Matches forms whose head is the AmpId symbol and whose argument list holds exactly one element,
 * binding that element into a frame. MatchArguments binds the element under Pmev. ExpandArguments
 * first binds it under Obj through CheckArguments, then flat-maps each resulting frame through
 * call with label 0, which also binds the whole expression under ObjId. Any form that does not
 * match yields the empty stream, so no frames reach later steps.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    public partial class AmbClosure : ClosureAtom
    {
        public partial class EnvironmentMatcherFunc2 : SchMatcherFunc
        {
            public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // The helper result replaces exp: non-null means an AmpId form, so the Compound
                // cast is valid and its cdr is the argument list.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
                {
                    return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                    return KStream.theEmptyStream;
            }

            public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // For an argument list (x), cdr is nil, so x is bound. An empty list, or a list of
                // two or more elements, yields the empty stream.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    // The result of addBinding is kept, and that frame itself is returned as the
                    // one-result Flowable.
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.Pmev, (Flowable)exp.car));
                    return cframe;

                }
                else
                    return KStream.theEmptyStream;
            }

            public Flowable ExpandArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable retFlowable = null;
                retFlowable = CheckArguments(exp, cframe, env, globals);
                // State order {exp, env, globals} must match the indexes call reads. This exp was
                // never reassigned, so ObjId gets the original expression.
                return retFlowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            }

            public Flowable BindWholeArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ObjId, (Flowable)exp));
                return cframe;

            }

            public Flowable CheckArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpId)) != null)
                {
                    return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                    return KStream.theEmptyStream;

            }

            public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(SymbolAtoms.Obj, (Flowable)exp.car));
                    return cframe;

                }
                else
                    return KStream.theEmptyStream;
            }

            /// <summary>
            /// Label 1 needs state[0] to be a Compound; any label other than 0 or 1 returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable opn = null;
                switch (label)
                {
                    case 1:
                        opn = MatchSingleItem((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        opn = BindWholeArgument((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;

                }
                return opn;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Matching is handed off entirely to MatchRoot.
                return MatchRoot(exp, cframe, env, globals);
            }
        }
    }
}

/*
 * Matches a keyword-headed list expression against a fixed shape and returns the frames that
 * satisfy it as a stream, where an empty stream means no match. smatch starts from an empty frame
 * and MatchForm strips the head. Leading modifier items are then skipped and the next item is
 * bound as the condition. A typed item must follow, then a run of pair forms, then exactly one
 * final typed item. When a step yields several frames, matching continues per frame through
 * flatmap, which calls back into call with a label naming the list walker to resume.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
    /// <summary>
    /// The constructor registers each instance under the same atom that its positional type checks
    /// name.
    /// </summary>
    [Serializable]
    public class TypedBindingForm : Property
    {
        public Flowable MatchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless the expression is headed by the keyword;
            // on success the cdr of the result is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.IfKeyword)) != null)
            {
                return MatchBindings(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBindingList(exp, exp, cframe, env, globals);
        }

        public Flowable MatchBindingList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fnext = null;
            Frame lframe = cframe;
            while (
            exp != Compound.nil
            )
            {
                // A singleton result just replaces the working frame. A multi-frame result hands
                // the rest of the list to flatmap, which re-enters here through call label 1 once
                // per frame.
                if ((fnext = MatchName(exp.car, lframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (!(fnext.isSingletonStream()))
                    {
                        return fnext.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        lframe = (Frame)fnext.getHead();
                    }
                }
                else
                {
                    // The first item that is not a modifier starts the binding part, and the list
                    // from that item on is passed. For example, with (m c T ...) and m a modifier,
                    // MatchBinding sees (c T ...).
                    return MatchBinding(exp, cframe, env, globals);
                }
            }
            // Reached when every item was a modifier, so MatchBinding gets nil and the match
            // fails.
            return MatchBinding(exp, cframe, env, globals);
        }

        public Flowable MatchName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(AMHelper.isType(VbStatementSymbols.RModifierAtom, exp, env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first remaining item becomes the condition binding without any type check;
                // the cast throws if it is not a Flowable.
                cframe = cframe.addBinding(new Binding(VbStatementSymbols.ConditionAtom, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // A second item is required and must have the registered type; if it is missing or
            // mistyped, the whole match fails.
            if (exp != Compound.nil)
            {
                if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchBodyList(exp, exp, cframe, env, globals);
        }

        public Flowable MatchBodyList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable fnext = null;
            Frame lframe = cframe;
            while (
            exp != Compound.nil
            )
            {
                // Pair forms are consumed greedily with no backtracking. If the last item is
                // itself a pair form, the list runs out, MatchSingleType gets nil and the match
                // fails.
                if ((fnext = MatchBodyItem(exp.car, lframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (!(fnext.isSingletonStream()))
                    {
                        return fnext.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        lframe = (Frame)fnext.getHead();
                    }
                }
                else
                {
                    // The first item that is not a pair form must also be the last item in the
                    // list and must have the registered type.
                    return MatchSingleType(exp, cframe, env, globals);
                }
            }
            return MatchSingleType(exp, cframe, env, globals);
        }

        public Flowable MatchBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchTypeForm(exp, cframe, env, globals);
        }

        public Flowable MatchSingleType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one item may remain; nil or two or more items fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTypeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.EpairAtom)) != null)
            {
                return MatchPairForm(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPairForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp is the argument list after the pair head, so two arguments are required. Only
            // the second is type-checked and the first is accepted as is; for example, (Epair a T)
            // passes when T has the type.
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                if (!(AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp.car, env, globals)))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry for flatmap: arg is one frame from a multi-frame stream, and state
        /// holds the rest of the list, the start segment, env and globals, as packed by the
        /// walkers. Label 1 resumes the modifier walk, label 0 resumes the pair walk, and any other
        /// label yields null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable frt = null;
            switch (label)
            {
                case (1):
                frt = 
                MatchBindingList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
                ;break;
                case (0):
                frt = 
                MatchBodyList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
                ;break;
            }
            return frt;
        }

        public TypedBindingForm(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;
            // Construction has a side effect: the given environment gains a definition of this
            // instance under its type atom.
            this.env.defineVariable(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
        }

        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable fnext = null;
            // Matching starts with no bindings, and the environment passed here, not the one given
            // at construction, is used for every check.
            Frame cframe = PairFrame.nil;
            fnext = MatchForm(exp, cframe, env, globals);
            return fnext;
        }
    }
}

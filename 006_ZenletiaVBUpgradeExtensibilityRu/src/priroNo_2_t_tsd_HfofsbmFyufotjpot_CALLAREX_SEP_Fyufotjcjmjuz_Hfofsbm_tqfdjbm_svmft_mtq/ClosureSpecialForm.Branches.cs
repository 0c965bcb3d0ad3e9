/*
 * Matches nested rule expressions against compound forms, producing a Flowable stream of binding
 * frames, where an empty stream means no match. Each functor-checking method tests the
 * expression's head symbol through WfeHelper and passes the argument list to a list walker. The
 * walker matches the first element and chains the remaining elements through a flatmap
 * continuation that carries the tail, env and globals. Bind methods extend the current frame,
 * which every step threads through as cframe, and the extended frame itself is returned as the
 * result.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq {

using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using utils = Zenletia.Kablok.Runtime.utils;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using Zenletia.Kablok.Runtime.matcher;
    using _ = Zenletia.Kablok.Runtime.matcher.MUtils;

    [System.Serializable]
    public partial class ClosureSpecialForm : ClosureAtom {
        /// <summary>
        /// Continuation dispatch by numeric label: labels 11 and 13 return the Exit variable
        /// unapplied, while 12 and 14 call the ExitFor value with an empty argument list and a null
        /// frame. Any other label leaves l null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable l=null ;
            switch (label) {
            case 13 :
                l = env.lookupVariable(RdoSymbols.Exit);
                break;
            case 14 :
                l = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, null, globals);
                break;
            case 11 :
                l = env.lookupVariable(RdoSymbols.Exit);
                break;
            case 12 :
                l = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, null, globals);
                break;
            }
            return l;
        }
        /// <summary>
        /// Matches each element of a list in turn, starting from a fresh empty frame. The first
        /// element goes to z13821, and continuation 164 takes the remaining elements with the
        /// resulting frames.
        /// </summary>
        public Flowable EvalSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe= PairFrame.nil;
            // An empty list produces no results at all, not an empty match, so a nil sequence
            // never succeeds.
            if((Sexp)(exp) != (Sexp)(Compound.nil)) {
                return z13821(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 164, new object[] { exp.cdr, env, globals } ));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on a one-element list. That element is evaluated, and continuation 163
        /// receives each resulting frame together with env and globals.
        /// </summary>
        public Flowable EvalLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil)) {
                return EvalExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 163, new object[] { env, globals } ));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a callable from the IsFeatureOn symbol and the SwitchableFeatureManager value. It
        /// applies that callable to an argument built by crossCons from the SwFeatureRdo value and
        /// the empty list, with no frame and the given globals.
        /// </summary>
        public Flowable ApplyNullaryCall(Environment env, Globals globals) {
            return (_.the_sexecuting(RdoSymbols.IsFeatureOn, env.lookupVariable(RdoSymbols.SwitchableFeatureManager))
)
.apply(env.lookupVariable(RdoSymbols.SwFeatureRdo).crossCons(Compound.nil), null, globals);
        }
        public Flowable EvalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvalFormTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only expressions whose functor check against DoUntil passes, then requires the
        /// argument list to hold exactly one operand.
        /// </summary>
        public Flowable EvalFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.DoUntil);
            if(exp != null) {
                return EvalSingleOperand(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The one-operand rule: for example, a list of one form is accepted, but a list of two
        /// forms or an empty list gives the empty stream.
        /// </summary>
        public Flowable EvalSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil)) {
                return EvalThenApply(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Each frame produced by the interleaved match goes to continuation 161, which also
        /// receives the original exp, so later steps can bind the expression itself.
        /// </summary>
        public Flowable EvalThenApply(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable sx=null ;
            sx = EvalInterleaved(exp, cframe, env, globals);
            return sx.flatmap(new GenericInternalFunction(this, 161, new object[] { exp, env, globals } ));
        }
        /// <summary>
        /// Binds LoopCond to the matched expression in the current frame and returns the extended
        /// frame. The cast assumes the Sexp is also a Flowable.
        /// </summary>
        public Flowable BindFrameValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RdoSymbols.LoopCond, (Flowable)(exp)));
        }
        /// <summary>
        /// The frame from before the match is saved so that the deferred alternative, promise 160,
        /// starts from the same bindings rather than from any frame z13849 produced. Interleaving
        /// lets results from both branches alternate instead of exhausting one first.
        /// </summary>
        public Flowable EvalInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame old_cframe= cframe;
            Flowable sx=null ;
            sx = z13849(exp, cframe, env, globals);
            return sx.interleave(new GenericPromise(this, 160, new object[] { exp, old_cframe, env, globals } ));
        }
        public Flowable EvalSpecialCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvalBodyForms(exp, cframe, env, globals);
        }
        /// <summary>
        /// EqualOp-headed forms: the functor check must pass, after which every argument is matched
        /// in sequence.
        /// </summary>
        public Flowable EvalBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.EqualOp);
            if(exp != null) {
                return EvalBodySequence(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the argument list: the head is matched as a clause, and continuation 158 handles
        /// the remaining arguments for each frame that results.
        /// </summary>
        public Flowable EvalBodySequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil)) {
                return EvalClauseForms(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 158, new object[] { exp.cdr, env, globals } ));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame through unchanged only for a one-element list whose element equalp
        /// Globals.FALSE. Any other shape or value yields no result.
        /// </summary>
        public Flowable FrameIfFalseLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil) && (exp).car.equalp(Globals.FALSE)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dot-headed forms: the arguments are matched in order, the first through EvalAndBind.
        /// </summary>
        public Flowable EvalClauseForms(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Dot);
            if(exp != null) {
                return EvalClauseSequence(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The head element is matched and bound, and continuation 157 continues with the tail. An
        /// empty argument list fails here rather than matching trivially.
        /// </summary>
        public Flowable EvalClauseSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil)) {
                return EvalAndBind(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 157, new object[] { exp.cdr, env, globals } ));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element and matches it against an Id-headed form.
        /// </summary>
        public Flowable EvalSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil)) {
                return EvalClauseTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalClauseTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id);
            if(exp != null) {
                return BindIfLiteral(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the sole argument equalp RdoLabels.EofLabel.
        /// For example, an Id form whose single argument is that label matches, while any other
        /// argument or a second argument fails.
        /// </summary>
        public Flowable BindIfLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil) && (exp).car.equalp(RdoLabels.EofLabel)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Each frame from the promise-backed match goes to continuation 156, which also captures
        /// the expression that was matched.
        /// </summary>
        public Flowable EvalAndBind(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable hd=null ;
            hd = EvalWithPromise(exp, cframe, env, globals);
            return hd.flatmap(new GenericInternalFunction(this, 156, new object[] { exp, env, globals } ));
        }
        /// <summary>
        /// Records the matched expression under Rs in the frame.
        /// </summary>
        public Flowable BindFrameMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(RdoSymbols.Rs, (Flowable)(exp)));
        }
        /// <summary>
        /// Same interleaving pattern as EvalInterleaved: z13885 supplies the immediate results, and
        /// promise 155 resumes from the saved frame.
        /// </summary>
        public Flowable EvalWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame old_cframe= cframe;
            Flowable sx=null ;
            sx = z13885(exp, cframe, env, globals);
            return sx.interleave(new GenericPromise(this, 155, new object[] { exp, old_cframe, env, globals } ));
        }
        public Flowable EvalBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvalDefinition(exp, cframe, env, globals);
        }
        public Flowable EvalGuarded(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvalArgumentList(exp, cframe, env, globals);
        }
        public Flowable EvalDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return z13879(exp, cframe, env, globals);
        }
        /// <summary>
        /// Id-headed forms with exactly one argument bind or check the RsName variable.
        /// </summary>
        public Flowable EvalDefinition(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id);
            if(exp != null) {
                return BindNamedValue(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Unifies the single argument with RsName, so repeated occurrences must agree. Example:
        /// with RsName unbound and argument foo, the frame gains RsName = foo. If RsName is already
        /// foo, argument foo keeps the frame, while argument bar yields the empty stream.
        /// </summary>
        public Flowable BindNamedValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            // This condition holds when the list is non-empty and its tail is nil, so it requires
            // exactly one element.
            if((Sexp)(exp) != (Sexp)(Compound.nil) && !((Sexp)((exp).cdr) != (Sexp)(Compound.nil))) {
                // A null value means RsName has no binding yet in this frame chain, so the first
                // occurrence binds it.
                if ((Sexp)(cframe.getValue(RdoSymbols.RsName)) != null ) {
                    if (!((cframe.getBinding(RdoSymbols.RsName)).firstValue())
                        .equalp(exp.car)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else {
                    // Extending the frame gives a new frame that is returned, so the binding
                    // reaches later steps only through the return value.
                    cframe = cframe.addBinding(new Binding(RdoSymbols.RsName, (Flowable)(exp.car)));
                    exp = exp.cdr;
                }
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Call-headed forms: the arguments are walked in order, the first through EvalSegmentArgs,
        /// with continuation 153 taking the rest.
        /// </summary>
        public Flowable EvalArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Call);
            if(exp != null) {
                return EvalArgumentSequence(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil)) {
                return EvalSegmentArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 153, new object[] { exp.cdr, env, globals } ));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument is allowed, and it must be a ParamList-headed form.
        /// </summary>
        public Flowable EvalSoleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && (Sexp)((exp).cdr) == (Sexp)(Compound.nil)) {
                return EvalAssignmentValue(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Everything after the ParamList functor is captured as a segment, whatever its length,
        /// including an empty list.
        /// </summary>
        public Flowable EvalAssignmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.ParamList);
            if(exp != null) {
                return EvalSegmentBody(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvalSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Index to a SegmentAtom holding the whole argument list, with nil as its second
        /// part, and returns the extended frame.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(RdoSymbols.Index, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Id-headed form whose single argument must agree with RsName, as in BindNamedValue.
        /// </summary>
        public Flowable EvalSegmentArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id);
            if(exp != null) {
                return BindFirstValue(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same agreement rule as BindNamedValue. The first occurrence binds RsName, and every
        /// later occurrence must equalp the bound first value, otherwise the match yields the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((Sexp)(exp) != (Sexp)(Compound.nil) && !((Sexp)((exp).cdr) != (Sexp)(Compound.nil))) {
                if ((Sexp)(cframe.getValue(RdoSymbols.RsName)) != null ) {
                    if (!((cframe.getBinding(RdoSymbols.RsName)).firstValue())
                        .equalp(exp.car)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else {
                    // An unbound RsName is bound to this argument, so later segment matches in the
                    // same frame are checked against it.
                    cframe = cframe.addBinding(new Binding(RdoSymbols.RsName, (Flowable)(exp.car)));
                    exp = exp.cdr;
                }
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Implements pattern-matched closures for an s-expression evaluator, where one integer id picks
 * the clause an instance runs. Each clause pairs a Bind method with a body method. The Bind method
 * matches the argument list and returns a new frame, or the shared empty stream on a mismatch. The
 * body method reads those bindings from the environment once it is extended by that frame. apply
 * dispatches on the id, runs the matching pair, and on a failed match answers according to the
 * caller's expression. Clause 2 builds a fresh id-3 instance and maps it over a list, so clauses
 * feed one another through functions bound in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq {
    [Serializable]
    public class EvaluatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Chooses the clause apply runs; ids 0 through 4 each have a case, set by the constructor
        /// and carried into copies by getcopy.
        /// </summary>
        public int closureid = 0;

        public EvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Clause 4 pattern: a list of exactly one element, bound to Code in a fresh frame; nil or
        /// longer lists give the empty stream.
        /// </summary>
        public Flowable BindQuoteArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // A non-nil list with a nil tail has exactly one element: (x) binds x, while () and (x
            // y) fall through.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(CodeSymbols.Code, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ReturnVariableValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Clause 4 body: returns the element bound by BindQuoteArgument unchanged.
            return env.lookupVariable(CodeSymbols.Code);
        }

        public Flowable BindTwoArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Clause 2 pattern: exactly two elements, the first bound to LabelNames and the second
            // to ThrowStatement; any other length gives the empty stream.
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(CodeSymbols.LabelNames, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(CodeSymbols.ThrowStatement, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 2 body: applies MapSegment to a new id-3 closure over this environment and the
        /// LabelNames list, so each label goes through clause 3, then applies
        /// GetUnhandledExceptionIf2 to the mapped result and ThrowStatement.
        /// </summary>
        public Flowable ApplyNestedCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable mapped = env.lookupVariable(CodeSymbols.MapSegment).apply(new EvaluatorClosure(3, env, globals).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            return env.lookupVariable(CodeSymbols.GetUnhandledExceptionIf2).apply(mapped.crossCons(env.lookupVariable(CodeSymbols.ThrowStatement).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Clause 3 pattern: the same one-element check as BindQuoteArgument, but it binds
        /// LabelName.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(CodeSymbols.LabelName, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Clause 3 body: passes LabelName through GetVarNameFromLabel, then IdKey, then NotKey,
        /// each call taking a one-element argument list.
        /// </summary>
        public Flowable BuildNestedCallForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable varName = env.lookupVariable(CodeSymbols.GetVarNameFromLabel).apply(env.lookupVariable(CodeSymbols.LabelName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable id = env.lookupVariable(CodeSymbols.IdKey).apply(varName.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            return env.lookupVariable(CodeSymbols.NotKey).apply(id.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Clause 1 pattern: two elements whose first is an empty SegmentAtom; only the second is
        /// bound, to ThrowStatement.
        /// </summary>
        public Flowable BindSegmentOrArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2) {
                return KStream.theEmptyStream;
            }
            // Rejects both a non-segment first element and a segment that holds anything.
            if (!((object)exp.car is SegmentAtom && ((SegmentAtom)(object)exp.car).isEmpty())) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(CodeSymbols.ThrowStatement, (Flowable)exp.car));
            exp = exp.cdr;
            return frame;
        }

        /// <summary>
        /// Clause 1 body: the result is the nil list whatever ThrowStatement holds.
        /// </summary>
        public Flowable ReturnNilList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return Compound.nil;
        }

        /// <summary>
        /// Clause 0 pattern: two elements whose first is a SegmentAtom holding exactly one element;
        /// that element becomes NegatedExpr and the second argument becomes ThrowStatement.
        /// </summary>
        public Flowable BindSegmentAndArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2) {
                return KStream.theEmptyStream;
            }
            if (!((object)exp.car is SegmentAtom)) {
                return KStream.theEmptyStream;
            }
            // The segment's contents go through the one-element rule, so a segment of zero or two
            // elements fails the whole clause here.
            Flowable cframe = BindFrameArgument(((SegmentAtom)(object)exp.car).segmentValue(), frame, env, globals);
            if ((object)cframe == (object)KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            frame = (Frame)(object)cframe;
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(CodeSymbols.ThrowStatement, (Flowable)exp.car));
            exp = exp.cdr;
            return frame;
        }

        /// <summary>
        /// Adds NegatedExpr to the frame passed in rather than to a fresh one, so the caller keeps
        /// building on it.
        /// </summary>
        public Flowable BindFrameArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(CodeSymbols.NegatedExpr, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ApplyConsOfFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Clause 0 body: applies IfKey to the two-element list of NegatedExpr and
            // ThrowStatement.
            return env.lookupVariable(CodeSymbols.IfKey).apply(env.lookupVariable(CodeSymbols.NegatedExpr).crossCons(env.lookupVariable(CodeSymbols.ThrowStatement).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// On a match, the head of the returned frame is adjoined to the closure's env before the
        /// body runs.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid) {
                case 3:
                    frame = BindSingleArgument(args, env, globals);
                    if ((object)frame != (object)KStream.theEmptyStream) {
                        result = BuildNestedCallForm(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
                case 4:
                    frame = BindQuoteArgument(args, env, globals);
                    if ((object)frame != (object)KStream.theEmptyStream) {
                        result = ReturnVariableValue(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
                case 2:
                    frame = BindTwoArguments(args, env, globals);
                    if ((object)frame != (object)KStream.theEmptyStream) {
                        result = ApplyNestedCons(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
                case 1:
                    frame = BindSegmentOrArgument(args, env, globals);
                    if ((object)frame != (object)KStream.theEmptyStream) {
                        result = ReturnNilList(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
                case 0:
                    frame = BindSegmentAndArgument(args, env, globals);
                    if ((object)frame != (object)KStream.theEmptyStream) {
                        result = ApplyConsOfFrame(env.adjoin((Frame)(object)frame.getHead()), globals);
                    }
                    break;
            }
            // On a mismatch, exp being the CallXOperator symbol yields the empty stream, any other
            // symbol is returned as is, and a non-symbol raises OutOfTheLanguageException.
            if ((object)frame == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)CodeSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if ((object)exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// A copy keeps the clause id but takes the given environment; globals can be null because
        /// the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EvaluatorClosure(closureid, env, null);
        }
    }
}

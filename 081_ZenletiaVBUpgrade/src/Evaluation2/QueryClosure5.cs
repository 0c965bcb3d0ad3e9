/*
 * Implements four closures, chosen by closureid, that work on a TypesForcedToPublic collection and
 * decide how a function's argument is passed. Each apply call checks arity while binding its
 * arguments into a fresh frame, then runs a body in the captured environment extended by that
 * frame. Ids 3 and 2 add a name to, or test a name against, TypesForcedToPublic; id 1 yields nil;
 * id 0 decides whether an argument is passed by value, from its descriptor or else from a type
 * default. Descriptors are tested by a stream-based matcher whose continuations re-enter the class
 * through call with numeric labels.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Evaluation2 {
    [Serializable]
    public class QueryClosure5 : ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument and binds it to CompleteName. An empty list or a second
        /// element yields the empty stream, which apply reads as an arity mismatch.
        /// </summary>
        public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName, exp.car));
            return frame;
        }

        public Flowable ExtendWithResult(Environment env, Globals globals) {
            // Applies ConsSegment to (CompleteName TypesForcedToPublic) and stores the result back
            // into TypesForcedToPublic; the value returned by setVariable becomes the closure's
            // result.
            return env.setVariable(
                    SymbolCatalog.TypesForcedToPublic,
                    env.lookupVariable(SymbolCatalog.ConsSegment)
                            .apply(env
                                    .lookupVariable(SymbolCatalog.CompleteName)
                                    .crossCons(
                                            env.lookupVariable(SymbolCatalog.TypesForcedToPublic)
                                                    .crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Same one-argument check and CompleteName binding as BuildSingleFrame, used by closure id
        /// 2.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Environment env,
                Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.CompleteName, exp.car));
            return frame;
        }

        /// <summary>
        /// Applies SegmentIncludesP to (CompleteName TypesForcedToPublic), testing the name against
        /// the collection without storing anything.
        /// </summary>
        public Flowable ApplyRuleToFrame(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SegmentIncludesP).apply(
                    env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
                            env.lookupVariable(SymbolCatalog.TypesForcedToPublic)
                                    .crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindTwoOperands(Compound exp, Environment env,
                Globals globals) {
            Frame frame = PairFrame.nil;
            // Requires two elements, the first being nil itself; for example (x 3) yields the
            // empty stream. Only the second element is bound, to ArgIndex.
            if (exp.Length() != 2 || exp.car != Compound.nil) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ArgIndex, exp.car));
            exp = exp.cdr;
            return frame;
        }

        /// <summary>
        /// Body of closure id 1: ignores the bound frame and always yields nil.
        /// </summary>
        public Flowable ReturnNil(Environment env, Globals globals) {
            return Compound.nil;
        }

        /// <summary>
        /// Binds the first of exactly two arguments to FunRef and the second to ArgIndex; for (f
        /// 2), FunRef is f and ArgIndex is 2.
        /// </summary>
        public Flowable BindPairOperands(Compound exp, Environment env,
                Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(SymbolCatalog.FunRef, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ArgIndex, exp.car));
            exp = exp.cdr;
            return frame;
        }

        public Flowable EvaluateRuleBody(Environment env, Globals globals) {
            return EvaluateUnique(env, globals);
        }

        /// <summary>
        /// Fetches FunRef's argument descriptors, binds them to Args and keeps that frame only if
        /// Args is a segment longer than ArgIndex; the descriptor at that index is then
        /// pattern-matched. Otherwise the answer comes from the default call property of FunRef's
        /// only type.
        /// </summary>
        public Flowable EvaluateUnique(Environment env, Globals globals) {
            // Only the head of GetArgumentsInfo's result stream is kept as the descriptor list.
            Sexp funvar = env.lookupVariable(SymbolCatalog.GetArgumentsInfo).apply(
                    env.lookupVariable(SymbolCatalog.FunRef).crossCons(Compound.nil),
                    null, globals).getHead();
            Flowable fuv = null;
            Frame frm = PairFrame.nil;
            // A non-empty filter result is the frame binding Args, so adjoining its head lets
            // ReturnTrueIfMatched see Args and ArgIndex together.
            if ((fuv = FilterMatchResult(AddMatchFrame(funvar, frm, env, globals), env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) fuv.getHead());
                return ReturnTrueIfMatched(env, globals);
            } else {
                // On the fallback path an empty frame is adjoined, so no Args binding is added.
                fuv = PairFrame.nil;
                env = env.adjoin((Frame) fuv.getHead());
                // Computes GetDefaultPropForCall(GetOnlyType(FunRef), FunRef, TRUE) and returns
                // IsArgumentByvalP applied to that result and ArgIndex.
                return env
                        .lookupVariable(SymbolCatalog.IsArgumentByvalP)
                        .apply(env
                                .lookupVariable(SymbolCatalog.GetDefaultPropForCall)
                                .apply(env
                                        .lookupVariable(SymbolCatalog.GetOnlyType)
                                        .apply(env.lookupVariable(SymbolCatalog.FunRef)
                                                .crossCons(Compound.nil), null,
                                                globals)
                                        .crossCons(
                                                env.lookupVariable(
                                                        SymbolCatalog.FunRef)
                                                        .crossCons(Globals.TRUE
                                                                .crossCons(Compound.nil))),
                                null, globals).crossCons(
                                env.lookupVariable(SymbolCatalog.ArgIndex)
                                        .crossCons(Compound.nil)), null, globals);
            }
        }

        public Flowable ReturnTrueIfMatched(Environment env, Globals globals) {
            // SegmentRef takes the descriptor at position ArgIndex of Args; the filter has already
            // shown that position exists.
            Sexp funvar = env
                    .lookupVariable(SymbolCatalog.SegmentRef)
                    .apply(env.lookupVariable(SymbolCatalog.ArgIndex).crossCons(
                            env.lookupVariable(SymbolCatalog.Args).crossCons(
                                    Compound.nil)), null, globals).getHead();
            Flowable fuv = null;
            Frame frm = PairFrame.nil;
            // Only emptiness of the match stream matters; its frames, including the ArgRest
            // binding, are discarded.
            if ((fuv = MatchAgainstFrames(funvar, frm, env, globals)) != KStream.theEmptyStream)
                return Globals.TRUE;
            fuv = PairFrame.nil;
            return Globals.FALSE;
        }

        /// <summary>
        /// The descriptor must pass the AmpArg check; its elements after the head then match when
        /// they are (AmpByval) followed by anything, or (AmpOptional), (AmpByval) followed by
        /// anything, each marker form having nothing after its marker.
        /// </summary>
        public Flowable MatchAgainstFrames(Sexp exp, Frame cframe, Environment env,
                Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArg)) != null) {
                return MatchRest(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchRest(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            return MatchConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// Interleaves two alternatives: when the first element is exactly (AmpOptional), the
        /// sequence after it is matched through label 2; the sequence starting at the first element
        /// itself is always tried as well.
        /// </summary>
        public Flowable MatchConjunction(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            if (Compound.nil == exp) {
                return MatchSequence(exp, cframe, env, globals);
            }
            Flowable exfl = MatchFirstQualifier(exp.car, cframe, env, globals);
            if (exfl != KStream.theEmptyStream)
                return exfl.flatmap(
                        new GenericInternalFunction(this, 2, new Object[] {
                                exp, env, globals })).interleave(
                        (Forzable) MatchSequence(exp, cframe, env, globals));
            return MatchSequence(exp, cframe, env, globals);
        }

        public Flowable MatchFirstQualifier(Sexp exp, Frame cframe, Environment env,
                Globals globals) {
            return MatchOperand(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs a first element that is exactly (AmpByval); each resulting frame goes through
        /// label 1 to MatchSegmentCall with the remaining elements. An empty list never matches.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            if (exp != Compound.nil)
                return MatchHead(exp.car, cframe, env, globals)
                        .flatmap(
                                new GenericInternalFunction(this, 1,
                                        new Object[] { exp.cdr, env, globals }));
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentCall(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe,
                Environment env, Globals globals) {
            // Binds ArgRest to a SegmentAtom over the remaining elements and always succeeds, so
            // anything may follow (AmpByval).
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgRest,
                    new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env,
                Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    SymbolCatalog.AmpByval)) != null) {
                return CheckEndOfSequence(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A form with anything after its marker, such as (AmpByval x), fails here.
        /// </summary>
        public Flowable CheckEndOfSequence(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape test as MatchHead, but for AmpOptional.
        /// </summary>
        public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env,
                Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    SymbolCatalog.AmpOptional)) != null) {
                return CheckEmptyList(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEmptyList(Compound exp, Frame cframe, Environment env,
                Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps matchresult only when ApplyFilterPredicate, evaluated with its Args binding, is
        /// not FALSE. A single value is compared directly; a stream of values goes through label 0,
        /// keeping matchresult per non-FALSE value.
        /// </summary>
        public Flowable FilterMatchResult(Flowable matchresult, Environment env,
                Globals globals) {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable b = null;
            b = ApplyFilterPredicate(env.adjoin((Frame) matchresult), globals);
            if (b == KStream.theEmptyStream)
                b = KStream.theEmptyStream;
            else if (b.isSingletonStream())
                b = (b != Globals.FALSE ? matchresult : KStream.theEmptyStream);
            else
                b = b.flatmap(new GenericInternalFunction(this, 0,
                        new Object[] { matchresult }));
            return b;
        }

        /// <summary>
        /// Returns FALSE without calling SegmentLength when Args is not a segment; otherwise
        /// GreaterThan(SegmentLength(Args), ArgIndex). A three-element segment passes for ArgIndex
        /// 2 (3 &gt; 2) but fails for 3.
        /// </summary>
        public Flowable ApplyFilterPredicate(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.SegmentP)
                    .apply(env.lookupVariable(SymbolCatalog.Args).crossCons(
                            Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE
                    : env.lookupVariable(SymbolCatalog.GreaterThan).apply(
                            env.lookupVariable(SymbolCatalog.SegmentLength).apply(
                                    env.lookupVariable(SymbolCatalog.Args)
                                            .crossCons(Compound.nil), null,
                                    globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.ArgIndex)
                                            .crossCons(Compound.nil)), null,
                            globals);
        }

        public Flowable AddMatchFrame(Sexp exp, Frame cframe, Environment env,
                Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp));
            return cframe;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction: state holds values captured at
        /// creation, arg is the element being flat-mapped. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            // state[0] is the whole list, so its cdr skips the (AmpOptional) element.
            case 2:
                result = this.MatchSequence(((Compound) state[0])
                        .cdr, (Frame) arg, (Environment) ((Object[]) state)[1],
                        (Globals) ((Object[]) state)[2]);
                break;
            case 1:
                result = this.MatchSegmentCall((Compound) ((Object[]) state)[0],
                        (Frame) arg, (Environment) ((Object[]) state)[1],
                        (Globals) ((Object[]) state)[2]);
                break;
            // A FALSE predicate value drops the candidate; any other passes the stored frame
            // through.
            case 0:
                if (arg != Globals.FALSE)
                    result = (Flowable) ((Object[]) state)[0];
                else
                    return KStream.theEmptyStream;
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects the closure body apply runs, 0 to 3; getcopy keeps it.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; apply receives it on each call.
        /// </summary>
        public QueryClosure5(int cid, Environment env,
                Globals globals) 
            : base(env)
		{
            this.closureid = cid;
        }

        public override Flowable apply(Compound args,
                Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable argFlowable = null;

            switch (this.closureid) {
            case 3:
                argFlowable = BuildSingleFrame(args, this.env, globals);
                if (argFlowable != KStream.theEmptyStream)
                    result = ExtendWithResult(this.env.adjoin((Frame) argFlowable.getHead()),
                            globals);
                break;
            case 2:
                argFlowable = BindFirstOperand(args, this.env, globals);
                if (argFlowable != KStream.theEmptyStream)
                    result = ApplyRuleToFrame(this.env.adjoin((Frame) argFlowable.getHead()),
                            globals);
                break;
            case 1:
                argFlowable = BindTwoOperands(args, this.env, globals);
                if (argFlowable != KStream.theEmptyStream)
                    result = ReturnNil(this.env.adjoin((Frame) argFlowable.getHead()),
                            globals);
                break;
            case 0:
                argFlowable = BindPairOperands(args, this.env, globals);
                if (argFlowable != KStream.theEmptyStream)
                    result = EvaluateRuleBody(this.env.adjoin((Frame) argFlowable.getHead()),
                            globals);
                break;
            }

            // An arity mismatch returns the empty stream for CallXOperator, returns any other
            // symbol unchanged, and otherwise throws OutOfTheLanguageException. An id outside 0 to
            // 3 leaves argFlowable null, so null is returned.
            if (argFlowable == KStream.theEmptyStream) {
                if (exp == SymbolCatalog.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        /// <summary>
        /// Rebinds the same closure id to another environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure5(this.closureid, env, null);
        }

    }
}

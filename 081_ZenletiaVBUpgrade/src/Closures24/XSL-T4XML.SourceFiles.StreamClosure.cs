/*
 * Implements a closure whose behaviour is chosen by an integer id, and whose results are streams
 * (Flowable) built by binding arguments into frames and evaluating a body in the extended
 * environment. apply runs one of four first steps on the arguments, which yields a stream whose
 * elements carry a Frame. It then either evaluates the body once for the first frame, or flatmaps
 * over every frame through a GenericInternalFunction that calls back into call with a numeric
 * label. call is the single dispatch point for all such labelled continuations. Labels 38, 37, 22
 * and 10 repeat apply's adjoin-then-evaluate step, and the other labels rebuild typed arguments
 * from a captured state array.
 */
namespace Zenletia.VBUpgrade.Closures24 {
    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    public partial class StreamClosure : ClosureAtom {
        
        /// <summary>
        /// Selects which of the four first-step and body pairs apply runs (0 to 3). It is set by
        /// the constructor and carried over unchanged by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored. Only the environment, through the base class, and
        /// the id are kept, which is why getcopy can pass null for it.
        /// </summary>
        public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Picks the first-step and body pair from closureid, e.g. id 2 pairs BindPair with
        /// RunRuleSet. The body runs in this.env adjoined with a frame taken from the first step's
        /// stream. exp decides how many frames are used and what comes back when the stream is
        /// empty.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = default(Flowable);
            Flowable aargument = default(Flowable);
            // Ids are tested from 3 down to 0. Each branch has the same shape and differs only in
            // the two methods and the continuation label (38, 37, 22, 10).
            if ((closureid == 3)) {
                aargument = Apply(args, this.env, globals);
                // Emptiness is tested against the shared KStream.theEmptyStream instance. An empty
                // result skips the body here and is handled by the fallback after the branches.
                if ((aargument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Unless exp is the call operator symbol, only the first frame of the stream
                    // is used, and any further frames are ignored.
                    if ((exp != SymbolCatalog.CallXOperatorSymbol)) {
                        // Example: if Apply yields frames f1, f2, the result is
                        // LookupValue(env.adjoin(f1)) and f2 is never evaluated.
                        retval = LookupValue(this.env.adjoin(((Frame)(aargument.getHead()))), globals);
                    }
                    else {
                        // With the call operator symbol, every frame is mapped through call with
                        // label 38, which adjoins that frame and runs LookupValue, and flatmap
                        // flattens the resulting streams. Globals travel in state[0] because the
                        // continuation receives only the element as its argument.
                        retval = aargument.flatmap(new GenericInternalFunction(this, 38, new object[] {
                                    globals}));
                    }
                }
            }
            else {
                if ((closureid == 2)) {
                    // Same pattern as id 3, with BindPair as the first step and label 37 as the
                    // per-frame continuation.
                    aargument = BindPair(args, this.env, globals);
                    if ((aargument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperatorSymbol)) {
                            retval = RunRuleSet(this.env.adjoin(((Frame)(aargument.getHead()))), globals);
                        }
                        else {
                            retval = aargument.flatmap(new GenericInternalFunction(this, 37, new object[] {
                                        globals}));
                        }
                    }
                }
                else {
                    if ((closureid == 1)) {
                        // Same pattern, with EvalFirstTwo feeding ApplyRuleBody directly or
                        // through label 22.
                        aargument = EvalFirstTwo(args, this.env, globals);
                        if ((aargument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperatorSymbol)) {
                                retval = ApplyRuleBody(this.env.adjoin(((Frame)(aargument.getHead()))), globals);
                            }
                            else {
                                retval = aargument.flatmap(new GenericInternalFunction(this, 22, new object[] {
                                            globals}));
                            }
                        }
                    }
                    else {
                        if ((closureid == 0)) {
                            // Same pattern, with MatchPairPattern feeding EvaluateRule directly or
                            // through label 10.
                            aargument = MatchPairPattern(args, this.env, globals);
                            if ((aargument != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                                if ((exp != SymbolCatalog.CallXOperatorSymbol)) {
                                    retval = EvaluateRule(this.env.adjoin(((Frame)(aargument.getHead()))), globals);
                                }
                                else {
                                    retval = aargument.flatmap(new GenericInternalFunction(this, 10, new object[] {
                                                globals}));
                                }
                            }
                        }
                    }
                }
            }
            // Runs when the first step produced the empty stream, so retval has not been set by
            // any branch.
            if ((aargument == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // In call-operator mode no frames means no results, so the empty stream is
                // returned rather than an error.
                if ((exp == SymbolCatalog.CallXOperatorSymbol)) {
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a symbol expression is handed back as the value itself, e.g. exp =
                    // foo yields foo when nothing matched.
                    if ((exp is SymbolAtom)) {
                        retval = exp;
                    }
                    else {
                        // Any other non-symbol exp with no matching frame is rejected as outside
                        // the language.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Produces the same kind of closure over a different environment. Only closureid is
        /// carried over, and null globals is harmless because the constructor ignores that
        /// argument.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new StreamClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction. label picks the target method, state
        /// holds the values captured when the continuation was built, and arg is the current stream
        /// element. In every case Globals is the last state slot, and where present the Environment
        /// sits just before it.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retVal = default(Flowable);
            switch (label) {
                // Labels 38, 37, 22 and 10 mirror apply's single-frame path. The adjoined
                // environment is written to the static InternalFunction.addjoinresult before the
                // body runs, so that field always holds the most recent adjoin from any closure
                // using it.
                case 38:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retVal = LookupValue(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 37:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retVal = RunRuleSet(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // In this shape arg itself is the Frame produced by the previous stage, and state
                // supplies the pattern lists, environment and globals in that order.
                case 36:
                    retVal = MatchSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 35:
                    retVal = MatchTail(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 34:
                    retVal = BindSingle2(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 33:
                    retVal = MatchSegmentLoop2(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 32:
                    retVal = MatchRepeat(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                // In this shape arg is not read. The frame comes from state[2], and the method
                // receives the cdr of the list in state[0], i.e. that list without its first
                // element.
                case 31:
                    retVal = InterleaveSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 30:
                    retVal = BindAllSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 29:
                    retVal = InterleaveAlternatives(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 28:
                    retVal = InterleaveGuarded(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                // Labels 27, 12 and 1 also ignore arg and take the expression, Frame, Environment
                // and Globals from state[0] to state[3].
                case 27:
                    retVal = MatchIfNotType(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 26:
                    // Labels 26, 25 and 24 treat arg as the expression to work on, and state holds
                    // only the Environment and Globals.
                    retVal = ResolveConditional(((Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 25:
                    retVal = ResolveNegatedConditional(((Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 24:
                    retVal = SimplifyConstantCondition(((Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 23:
                    retVal = MatchSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 22:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retVal = ApplyRuleBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 21:
                    retVal = EvalSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 20:
                    retVal = BindSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 19:
                    retVal = BindSingle(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 18:
                    retVal = EvalSegmentArgs(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 17:
                    retVal = EvalEachInto(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 16:
                    retVal = InterleaveSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 15:
                    retVal = BindInterleave(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    retVal = InterleaveSecondArgs(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 13:
                    retVal = MatchSegmentPattern(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 12:
                    retVal = MatchIsType(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 11:
                    retVal = MatchSegmentSequence(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 10:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retVal = EvaluateRule(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 9:
                    retVal = MatchSegmentSequence2(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 8:
                    retVal = BindWholeSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    retVal = BindValue(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    retVal = MatchSegmentLoop3(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 5:
                    retVal = MatchSequenceLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    retVal = MatchRepeatedSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 3:
                    retVal = BindTailSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    retVal = MatchOptionalSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 1:
                    retVal = MatchKindCheck(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 0:
                    retVal = MatchSegmentItems(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
            }
            // A label not listed in the switch leaves retVal at its default, so null is returned.
            return retVal;
        }
    }
}

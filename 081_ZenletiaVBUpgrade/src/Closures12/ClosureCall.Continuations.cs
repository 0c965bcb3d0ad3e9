/*
 * ClosureCall is a closure whose apply binds the call's arguments into a stream of frames and runs
 * a body in the captured environment extended by the first frame. The four binder and evaluator
 * pairs are chosen by closureid. The call method resumes deferred steps: a GenericPromise is built
 * from this closure, a label and a state array, and call maps each label to one step, casting the
 * stored state back to its expected types. Labels 14, 13 and 7 chain into later labels through
 * interleave, so alternative result streams are merged lazily rather than computed in full up
 * front.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    public partial class ClosureCall : ClosureAtom
    {
        
        /// <summary>
        /// Selects the binder and evaluator pair in apply. Only 0 to 3 have cases; any other id
        /// matches no case and leaves both fRep and resp null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The id is stored with no range check, env goes to the base closure, and globals is not
        /// kept.
        /// </summary>
        public ClosureCall(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Each case first binds args into a frame stream, where KStream.theEmptyStream means
        /// binding failed. Otherwise it evaluates the matching body in env adjoined with the head
        /// frame. For example, closureid 1 uses BindSingleOperand and then Evaluate.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable resp = null;
            Flowable fRep = null;
            switch (closureid)
            {
                case 3:
                    fRep = BindClauseArguments(args, env, globals);
                    // Only the head of the frame stream is used; any further frames the binder
                    // produced are ignored here.
                    if ((fRep != KStream.theEmptyStream))
                    {
                        resp = EvaluateClauseBody(env.adjoin(((Frame)(fRep.getHead()))), globals);
                    }
                    break;
                case 2:
                    fRep = BindPatternArguments(args, env, globals);
                    if ((fRep != KStream.theEmptyStream))
                    {
                        resp = EvaluatePatternBody(env.adjoin(((Frame)(fRep.getHead()))), globals);
                    }
                    break;
                case 1:
                    fRep = BindSingleOperand(args, env, globals);
                    if ((fRep != KStream.theEmptyStream))
                    {
                        resp = Evaluate(env.adjoin(((Frame)(fRep.getHead()))), globals);
                    }
                    break;
                case 0:
                    fRep = BuildSingleFrame(args, env, globals);
                    if ((fRep != KStream.theEmptyStream))
                    {
                        resp = EvaluateInEnvironment(env.adjoin(((Frame)(fRep.getHead()))), globals);
                    }
                    break;
                default:
                    break;
            }
            // Fallback when no frame was bound, decided by exp. The CallXOperator symbol turns the
            // failure into an empty result stream, any other symbol is returned unchanged, and
            // anything else is rejected with OutOfTheLanguageException.
            if ((fRep == KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallXOperator))
                {
                    return KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    return exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return resp;
        }
        
        /// <summary>
        /// The copy keeps the same closureid but captures the given environment. Passing null for
        /// globals is harmless because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ClosureCall(this.closureid, env, null);
        }
        
        /// <summary>
        /// Resumes the step registered under label. Two state layouts occur: term steps carry a
        /// frame in state[1], while sequence steps take their frame from arg, which is the frame
        /// reaching the continuation. Unknown labels fall to default and return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable resp = null;
            switch (label)
            {
                case 24:
                    // Term layout: state holds an expression, a frame, an environment and globals
                    // at indexes 0 to 3, and arg is not read.
                    resp = ResolveClauseTerm(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 23:
                    // Sequence layout: the frame comes from arg, so state holds only the compound,
                    // environment and globals at indexes 0 to 2.
                    resp = EvaluateClauseSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 22:
                    // Loop steps carry two compounds in state[0] and state[1], with environment
                    // and globals shifted to indexes 2 and 3, and the frame again taken from arg.
                    resp = EvaluateClauseSequenceLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 21:
                    resp = ResolvePatternTerm(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 20:
                    resp = EvaluatePatternSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 19:
                    resp = EvaluatePatternSequenceLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 18:
                    resp = BindOperand(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 17:
                    resp = MatchTerm(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 16:
                    resp = MatchSegmentSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 15:
                    resp = BindVariable(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    {
                        // Evaluates the head pattern's stream now and defers the rest. Label 13
                        // receives a fresh copy of the same four state values, so the results of
                        // 14, 13 and 12 are interleaved into one stream.
                        Flowable e = EvaluateHeadPattern(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        ClosureCall c_closureCall = this;
                        int c_lbl = 13;
                        object[] c_state = new object[4];
                        c_state[0] = ((Sexp)(state[0]));
                        c_state[1] = ((Frame)(state[1]));
                        c_state[2] = ((Environment)(state[2]));
                        c_state[3] = ((Globals)(state[3]));
                        resp = e.interleave(new GenericPromise(c_closureCall, c_lbl, c_state));
                    }
                    break;
                case 13:
                    {
                        // Same pattern as label 14, one step later: the rest pattern's stream is
                        // interleaved with a promise for label 12, which evaluates the tail.
                        Flowable h = EvaluateRestPattern(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        ClosureCall c_closureCall = this;
                        int c_lbl = 12;
                        object[] c_state = new object[4];
                        c_state[0] = ((Sexp)(state[0]));
                        c_state[1] = ((Frame)(state[1]));
                        c_state[2] = ((Environment)(state[2]));
                        c_state[3] = ((Globals)(state[3]));
                        resp = h.interleave(new GenericPromise(c_closureCall, c_lbl, c_state));
                    }
                    break;
                case 12:
                    resp = EvaluateTail(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 11:
                    // Acts as a filter. state[0] holds a prepared stream and arg is a test result.
                    // Any value other than Globals.FALSE passes the stored stream through, while
                    // FALSE returns the empty stream at once.
                    if ((arg != Globals.FALSE))
                    {
                        resp = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 10:
                    resp = ValidateRuleClause(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    resp = ValidateQueryClause(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    resp = EvaluateBodySequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    {
                        // The first alternative is evaluated eagerly and interleaved with a
                        // promise for label 6, so the second alternative's results join the stream
                        // only when it is forced.
                        Flowable k = EvaluateFirstAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                        ClosureCall c_closureCall = this;
                        int c_lbl = 6;
                        object[] c_state = new object[4];
                        c_state[0] = ((Sexp)(state[0]));
                        c_state[1] = ((Frame)(state[1]));
                        c_state[2] = ((Environment)(state[2]));
                        c_state[3] = ((Globals)(state[3]));
                        resp = k.interleave(new GenericPromise(c_closureCall, c_lbl, c_state));
                    }
                    break;
                case 6:
                    resp = EvaluateSecondAlternative(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 5:
                    resp = EvaluateTerm(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 4:
                    resp = EvaluateArgumentSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    resp = EvaluateArgumentSequenceLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    resp = ExpandFunctorCall(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 1:
                    resp = EvaluateSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    resp = EvaluateSequenceLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                default:
                    break;
            }
            return resp;
        }
    }
}

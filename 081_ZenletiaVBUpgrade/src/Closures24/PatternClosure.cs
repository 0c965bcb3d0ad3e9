/*
 * Implements two procedures in one closure atom, chosen by closureid, both built on lazy list
 * matching that yields Frame streams. Procedure 1 takes one argument s. Unless s is an empty
 * segment, it scans the elements of s for a no-argument PrivateModifierSymbol form and then for a
 * FriendModifierSymbol form, and calls the procedure bound to whichever matches first; when
 * neither matches, it calls the procedure bound to PublicModifierSymbol. Procedure 0 builds an
 * EpairSymbol pair from its argument and PropsExtraAttribSymbol and returns TRUE when that pair's
 * segment holds an inner pair with the same first element whose own segment contains a no-argument
 * ReservedNameSymbol form. Each segment scan binds a prefix SegmentAtom and returns its first hit
 * interleaved with a GenericPromise that resumes the scan, and its continuations come back through
 * call by integer label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures24 {
    [Serializable()]
    public class PatternClosure: ClosureAtom {
        /// <summary>
        /// Only env is handed to the base class, and globals is not stored; closureid decides which
        /// body apply runs.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Arity check for procedure 1, which succeeds only for a one-element list: (a) binds
        /// LetterSSymbol to a, while () or (a b) yield the empty stream, which apply treats as a
        /// failed call. The returned Frame serves as a Flowable whose head apply adjoins to the
        /// environment.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
                newframe = newframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, (Flowable) exp.car));
                return newframe;
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Works as an and inside an if. IsSegmentSymbol is applied to (s) first, and
        /// IsEmptySegmentSymbol is applied only when that head is not FALSE. The
        /// PublicModifierSymbol procedure runs directly only when both tests are non-FALSE; in
        /// every other case MatchSegmentPattern decides. For example, an s that is not a segment
        /// skips the emptiness test and goes on to the scans.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals) {
            return ((env.lookupVariable(SymbolCatalog.IsSegmentSymbol).apply(env.lookupVariable(SymbolCatalog.LetterSSymbol).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.LetterSSymbol).crossCons(Compound.nil), null, globals)).getHead()==Globals.FALSE ? MatchSegmentPattern(env, globals) : env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals));
        }
        
        /// <summary>
        /// Tries the PrivateModifierSymbol scan before the FriendModifierSymbol scan, so when s
        /// holds both forms the private procedure wins. Only the head of a successful stream, the
        /// first match's frame, is adjoined, and each chosen procedure is called with an empty
        /// argument list.
        /// </summary>
        public Flowable MatchSegmentPattern(Environment env, Globals globals) {
            Sexp seq = env.lookupVariable(SymbolCatalog.LetterSSymbol).getHead();
            Flowable newframe = null;
            Frame cframe = PairFrame.nil;
            if ((newframe=MatchSegmentItem(seq, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin(((Frame)newframe.getHead()));
                return env.lookupVariable(SymbolCatalog.PrivateModifierSymbol).apply(Compound.nil, null, globals);
            } else if ((newframe=MatchSegmentAtom(seq, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin(((Frame)newframe.getHead()));
                return env.lookupVariable(SymbolCatalog.FriendModifierSymbol).apply(Compound.nil, null, globals);
            } else {
                newframe = PairFrame.nil;
                env = env.adjoin(((Frame)newframe.getHead()));
                return env.lookupVariable(SymbolCatalog.PublicModifierSymbol).apply(Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// Entry to the FriendModifierSymbol scan; any value that is not a SegmentAtom fails at
        /// once with the empty stream.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchSegmentTail(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the scan with the current position and the segment start both at the first
        /// element.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentList(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds each position holding a no-argument FriendModifierSymbol form. ScratchSymbolZero
        /// is bound to a SegmentAtom running from iseg up to exp, and setEnd moves the end of that
        /// same seg object as elements are skipped. For example, in (a (F) b), where (F) is the
        /// wanted form, the first hit has prefix (a) and remainder (b).
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oldframe = cframe;
            Flowable newframe = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZero, (Flowable) seg));
            while (exp!=Compound.nil) {
                // A hit returns at once; otherwise the head element is skipped and becomes part of
                // the prefix.
                if ((newframe=MatchSegmentsInOrder(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    // The promise (label 7) restarts from the next element with oldframe, so the
                    // resumed scan binds its own fresh prefix rather than extending this one.
                    return ((Flowable)newframe.interleave(new GenericPromise(this, 7, exp, iseg, oldframe, env, globals)));
                } else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached only once exp is nil, where MatchSegmentsInOrder returns the empty stream,
            // so a list with no hit ends as no match.
            return MatchSegmentsInOrder(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the form at the head of exp and passes each frame it yields to continuation label
        /// 6 along with exp.cdr, so the remainder after the form gets bound.
        /// </summary>
        public Flowable MatchSegmentsInOrder(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRemainingSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ScratchSymbolOne to the elements after the matched form, up to the end of the
        /// list.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression reports as headed by
        /// FriendModifierSymbol; its argument list must then be empty.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FriendModifierSymbol))!=null) {
                return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when there are no arguments, so (F x) is
        /// rejected.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp==Compound.nil)) {
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Follows the same pattern as the FriendModifierSymbol scan but looks for a no-argument
        /// PrivateModifierSymbol form, using promise label 5 and continuation label 4.
        /// </summary>
        public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchSegmentItems(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Prefix binding, resuming from oldframe and ending with the empty stream once the list is
        /// exhausted all work as in MatchSegmentList.
        /// </summary>
        public Flowable MatchSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oldframe = cframe;
            Flowable newframe = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZero, (Flowable) seg));
            while (exp!=Compound.nil) {
                if ((newframe=MatchSegmentSequence(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return ((Flowable)newframe.interleave(new GenericPromise(this, 5, exp, iseg, oldframe, env, globals)));
                } else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            return MatchSegmentSequence(exp, cframe, env, globals);
        }
        
        public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return MatchRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRestSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ScratchSymbolOne to everything after the matched PrivateModifierSymbol form.
        /// </summary>
        public Flowable BindRestRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PrivateModifierSymbol))!=null) {
                return MatchRestTail(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp==Compound.nil)) {
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Arity check for procedure 0, which binds PropCompleteNameSymbol only when exactly one
        /// argument was passed.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
                newframe = newframe.addBinding(new Binding(SymbolCatalog.PropCompleteNameSymbol, (Flowable) exp.car));
                return newframe;
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable TestPattern(Environment env, Globals globals) {
            return TestPatternOutcome(env, globals);
        }
        
        /// <summary>
        /// Calls the EpairSymbol procedure on the argument and the value of PropsExtraAttribSymbol,
        /// then checks only whether the match stream is non-empty; the matched bindings are never
        /// read.
        /// </summary>
        public Flowable TestPatternOutcome(Environment env, Globals globals) {
            Sexp seq = env.lookupVariable(SymbolCatalog.EpairSymbol).apply(env.lookupVariable(SymbolCatalog.PropCompleteNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.PropsExtraAttribSymbol).crossCons(Compound.nil)), null, globals).getHead();
            Flowable newframe = null;
            Frame cframe = PairFrame.nil;
            if ((newframe=MatchTestPattern(seq, cframe, env, globals))!=KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                newframe = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The pair must be an EpairSymbol form whose first argument gets bound to LetterXSymbol
        /// and whose second and last argument must be a SegmentAtom.
        /// </summary>
        public Flowable MatchTestPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EpairSymbol))!=null) {
                return MatchTestTail(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp!=Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterXSymbol, (Flowable) exp.car));
                exp = exp.cdr;
            } else
                return KStream.theEmptyStream;
            // After the first argument is consumed, exactly one must remain: (x seg) passes, while
            // (x) and (x seg y) fail.
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
                return MatchTestItem(exp.car, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchTestItems(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchTestSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans the outer segment for an inner EpairSymbol form. The prefix is bound to
        /// ScratchSymbolOne, the remainder goes to ScratchSymbolTwo through continuation label 2,
        /// and promise label 3 resumes after each hit.
        /// </summary>
        public Flowable MatchTestSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oldframe = cframe;
            Flowable newframe = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolOne, (Flowable) seg));
            while (exp!=Compound.nil) {
                if ((newframe=MatchTestSegments(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return ((Flowable)newframe.interleave(new GenericPromise(this, 3, exp, iseg, oldframe, env, globals)));
                } else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            return MatchTestSegments(exp, cframe, env, globals);
        }
        
        public Flowable MatchTestSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return MatchTestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestRun(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTestRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ScratchSymbolTwo to the elements after the matched inner pair.
        /// </summary>
        public Flowable BindTestRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolTwo, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchTestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.EpairSymbol))!=null) {
                return MatchTestFunctorTail(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The inner pair's first argument must be equalp to the value bound to LetterXSymbol,
            // so only pairs keyed like the outer pair can match.
            if (!(exp==Compound.nil || !cframe.getBinding(SymbolCatalog.LetterXSymbol).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else
                return KStream.theEmptyStream;
            // The inner pair's second argument must also be its last, and must be a SegmentAtom
            // for MatchTestAtom to go on.
            if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
                return MatchTestAtom(exp.car, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchTestAtomItems(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestAtomItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchTestRestSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Innermost scan over the inner pair's segment, looking for a no-argument
        /// ReservedNameSymbol form. The prefix goes to ScratchSymbolZeroOne, the remainder to
        /// ScratchSymbolZeroTwo through label 0, and label 1 resumes the scan.
        /// </summary>
        public Flowable MatchTestRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oldframe = cframe;
            Flowable newframe = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZeroOne, (Flowable) seg));
            while (exp!=Compound.nil) {
                if ((newframe=MatchTestRestItems(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return ((Flowable)newframe.interleave(new GenericPromise(this, 1, exp, iseg, oldframe, env, globals)));
                } else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            return MatchTestRestItems(exp, cframe, env, globals);
        }
        
        public Flowable MatchTestRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp!=Compound.nil) {
                return MatchTestRestFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestRestRun(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTestRestRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ScratchSymbolZeroTwo to the elements after the matched ReservedNameSymbol form.
        /// </summary>
        public Flowable BindTestRestRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.ScratchSymbolZeroTwo, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchTestRestFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ReservedNameSymbol))!=null) {
                return MatchTestRestTail(((Compound) exp).cdr, cframe, env, globals);
            } else
                return KStream.theEmptyStream;
        }
        
        public Flowable MatchTestRestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp==Compound.nil)) {
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Set by the constructor and kept by getcopy; apply runs procedure 1 for the value 1 and
        /// procedure 0 for the value 0.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Dispatches the deferred steps created by the scans. Labels 7, 5, 3 and 1 come from a
        /// GenericPromise holding (exp, iseg, oldframe, env, globals) and restart a scan at
        /// exp.cdr. Labels 6, 4, 2 and 0 come from a GenericInternalFunction holding (rest, env,
        /// globals); they receive the matched frame as arg and bind the remainder. Any other label
        /// gives null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 7: {
                    result = MatchSegmentList((((Compound) state[0])).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                }
                case 6: {
                    result = MatchRemainingSegments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }
                case 5: {
                    result = MatchSegmentRun((((Compound) state[0])).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                }
                case 4: {
                    result = MatchRestSegments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }
                case 3: {
                    result = MatchTestSequence((((Compound) state[0])).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                }
                case 2: {
                    result = MatchTestRun(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }
                case 1: {
                    result = MatchTestRestSegments((((Compound) state[0])).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                }
                case 0: {
                    result = MatchTestRestRun(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Runs the selected body once its arity check passes. When the check yields the empty
        /// stream, the result depends on exp: CallXOperatorSymbol gives the empty stream, any other
        /// SymbolAtom is returned as is, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable newframe = null;
            switch (closureid) {
                case 1: {
                    if ((newframe=BindSingleArgument(args, env, globals))!=KStream.theEmptyStream) {
                        result = EvaluateCondition(env.adjoin(((Frame)newframe.getHead())), globals);
                    }
                    break;
                }
                case 0: {
                    if ((newframe=BindFirstOperand(args, env, globals))!=KStream.theEmptyStream) {
                        result = TestPattern(env.adjoin(((Frame)newframe.getHead())), globals);
                    }
                    break;
                }
            }
            if ((newframe==KStream.theEmptyStream)) {
                if ((exp==SymbolCatalog.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                } else if ((exp is SymbolAtom)) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns a closure with the same closureid bound to the given environment, passing null
        /// for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternClosure(closureid, env, null);
        }
        
    }
    
}

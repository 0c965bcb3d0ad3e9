/*
 * Pattern matchers for s-expressions that return streams of frames, each frame holding the
 * bindings for one way a pattern fits. Each matcher checks a form's head, walks the list with car
 * and cdr, and adds one binding per captured part, returning the empty stream when a shape test
 * fails. Lists of unknown length are searched by binding a segment of leading elements, testing
 * the next element against a nested matcher, and leaving later split points to a promise. Both
 * promises and flatmap continuations come back through call with an integer label and a state
 * array, so each label's array layout must match the casts in call.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq 
{
/// <summary>
/// Closure class that holds compiled matcher functions for nested structures
/// and segment processing. Contains several matcher classes for different patterns.
/// </summary>
public partial class RuleClosure4: ClosureAtom {
    
    /// <summary>
    /// Matcher that binds leading segments of a list and matches the remaining
    /// arguments against a conjunction pattern.
    /// </summary>
    public partial class BindingMatcher: SchMatcherFunc {
        /// <summary>
        /// Looks for the first split point whose element matches, with the segment from iseg up to
        /// exp bound as Exception2 to hold the skipped elements. It stops at the first non-empty
        /// result and interleaves it with a label 1 promise that restarts one element further on,
        /// so later splits are produced lazily. For (a b c) it tries a with an empty segment, then
        /// b with segment (a), then c with (a b).
        /// </summary>
        public Flowable MatchSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept without the segment binding so that the resumed search adds its own fresh
            // segment instead of stacking a second one.
            Frame outerFrame = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The binding holds seg itself, so the setEnd calls below widen the segment seen
            // through cframe without rebinding.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Exception2, seg));
            while(!(exp == Compound.nil)) {
                if(!((result = MatchArgumentList(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                     // seg is not changed after this return, so frames in result keep a segment
                     // that ends just before the matched element.
                     return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, outerFrame, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, and MatchArgumentList returns the empty stream for nil, so a search
            // that finds nothing yields no results.
            return MatchArgumentList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at exp against a ConjunctionMatcher through MatchSchArgs, passes
        /// each frame through the Sch3 internal function, then through label 0 of call, which binds
        /// the elements after it as Rest2. Each stage is a flatmap, so an empty stream at any stage
        /// drops that branch.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return
                    new MatchSchArgs().apply(new SchMatcherFuncList(new ConjunctionMatcher(env), null), exp.car, cframe, env, globals)
                    .flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch3, new SchMatcherFuncList(new ConjunctionMatcher(env), null), exp.car, env))
                    .flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through label 0 with the frame from the conjunction match; exp is the tail after
        /// the matched element.
        /// </summary>
        public Flowable MatchWholeExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The segment runs from exp to the end of the list, so it captures every remaining
            // element, or none when exp is nil.
            SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
            // The extended frame itself is returned as the result stream.
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest2, seg));
        }

/// <summary>
/// Label 1 resumes the split search with state {exp, iseg, outerFrame, env, globals}; label 0 gets
/// a frame as arg and state {tail, env, globals}. Any other label returns null.
/// </summary>
override public Flowable call(int label, Object[] state, Sexp arg) {
            
Flowable pxr_ret_val = null;
switch (label)
{
case 1:
{
// state[0] is the position that last matched, so taking its cdr avoids producing the same split
// twice.
pxr_ret_val = MatchSequenceFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 0:
{
pxr_ret_val = MatchWholeExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
}
return pxr_ret_val;
}

        override public Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchBinding(exp, cframe, env, globals);
        }
    }

    /// <summary>
    /// Matcher for a variable keyword form whose elements carry a name,
    /// an initial value expression and a type.
    /// </summary>
    [Serializable]
    public class FunctorSequenceMatcher: SchMatcherFunc {
        /// <summary>
        /// Set by the constructor; the methods below read their own env parameter, which hides this
        /// field inside them.
        /// </summary>
        Environment env = null;
        public FunctorSequenceMatcher(Environment e) {
            env = e;
        }

        /// <summary>
        /// Accepts only a form that passes the VariableKeyword functor check. Its arguments must
        /// then be one element passing the VarKeyword check, holding a name and one InitValue form,
        /// followed by exactly one type element. A match binds VarName1, Expr and VarType.
        /// </summary>
        public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null) {
                return MatchFunctorElements(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first element is matched as the VarKeyword form, then label 0 requires exactly one
        /// element left and binds it as VarType; an empty argument list gives no match.
        /// </summary>
        public Flowable MatchFunctorElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return
                    MatchFunctorElement(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Passes only when exp has exactly one element: it is not nil and its cdr is nil.
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null) {
                return MatchTwoElements(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument as VarName1, then requires exactly one more argument and hands
        /// it to the InitValue check; one argument, or three or more, fail.
        /// </summary>
        public Flowable MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarName1, exp.car));
                                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // On failure the frame holding VarName1 is dropped, because only the empty stream is
            // returned.
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                return MatchFunctorTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null) {
                return MatchSingleTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the single argument of the InitValue form as Expr; two or more arguments, or none,
        /// fail.
        /// </summary>
        public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

/// <summary>
/// Only label 0 is used, by MatchFunctorElements: state is {remaining elements, env, globals} and
/// arg is the frame from the element match.
/// </summary>
override public Flowable call(int label, Object[] state, Sexp arg) {
            
Flowable pxr_ret_val = null;
switch (label)
{
case 0:
{
pxr_ret_val = MatchSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
}
return pxr_ret_val;
}

        override public Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorForm(exp, cframe, env, globals);
        }
    }

    /// <summary>
    /// Matcher that binds the head of a list and tries each leading segment
    /// of the rest against the functor sequence pattern.
    /// </summary>
    [Serializable]
    public class SegmentMatcher: SchMatcherFunc {
        Environment env = null;
        public SegmentMatcher(Environment e) {
            env = e;
        }

        /// <summary>
        /// Accepts a compound expression, binds its head as Functor1 and searches its arguments for
        /// an element that a FunctorSequenceMatcher accepts.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchHead((Compound)exp, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Functor1, exp.car));
                                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // Position and segment start are both the argument list, so the first segment tried is
            // empty.
            return MatchRemainderSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The same lazy split search as in BindingMatcher, binding the skipped arguments as
        /// Exception1; the label 1 promise resumes past exp on the frame that lacks this segment.
        /// </summary>
        public Flowable MatchRemainderSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Exception1, seg));
            while(!(exp == Compound.nil)) {
                if(!((result = MatchArgumentElements(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                     return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, outerFrame, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here, which MatchArgumentElements turns into the empty stream.
            return MatchArgumentElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element is matched by a fresh FunctorSequenceMatcher and run through the Sch2
        /// internal function, and the arguments after it are bound as Rest1 through label 0.
        /// </summary>
        public Flowable MatchArgumentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return
                    new MatchSchArgs().apply(new SchMatcherFuncList(new FunctorSequenceMatcher(env), null), exp.car, cframe, env, globals)
                    .flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch2, new SchMatcherFuncList(new FunctorSequenceMatcher(env), null), exp.car, env))
                    .flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchWholeList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            SegmentAtom seg = new SegmentAtom(exp, Compound.nil);
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest1, seg));
        }

/// <summary>
/// Label layouts mirror BindingMatcher: 1 resumes the search past state[0], 0 binds the rest on the
/// frame passed as arg.
/// </summary>
override public Flowable call(int label, Object[] state, Sexp arg) {
            
Flowable pxr_ret_val = null;
switch (label)
{
case 1:
{
pxr_ret_val = MatchRemainderSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 0:
{
pxr_ret_val = MatchWholeList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
}
return pxr_ret_val;
}

        override public Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchExpression(exp, cframe, env, globals);
        }
    }

    /// <summary>
    /// Matcher for a variable list form: tries each leading segment and matches
    /// the single remaining element against the variable keyword pattern.
    /// </summary>
    [Serializable]
    public partial class EnvironmentMatcher: SchMatcherFunc {
        Environment env = null;
        public EnvironmentMatcher(Environment e) {
            env = e;
        }

        /// <summary>
        /// Accepts a form that passes the VariableList functor check, binds all its arguments but
        /// the last as the At1 segment, and requires the last to pass the VariableKeyword check.
        /// </summary>
        public Flowable MatchFormExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableList)) != null) {
                return MatchFormList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFormList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchFormSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Only a one-element tail passes MatchFormRest, so for arguments (a b c) the positions (a
        /// b c) and (b c) fail and the match is tried at (c) with At1 covering a and b. A result is
        /// interleaved with a label 3 promise carrying the usual search state.
        /// </summary>
        public Flowable MatchFormSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.At1, seg));
            while(!(exp == Compound.nil)) {
                if(!((result = MatchFormRest(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                     return result.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, outerFrame, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil here and MatchFormRest rejects nil, so this returns the empty stream.
            return MatchFormRest(exp, cframe, env, globals);
        }
        
        public Flowable MatchFormRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Requires exactly one element, so only the last element of the argument list is ever
            // tested.
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
                return MatchFormElement(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFormElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null) {
                return MatchFormArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
    }

}
} // namespace

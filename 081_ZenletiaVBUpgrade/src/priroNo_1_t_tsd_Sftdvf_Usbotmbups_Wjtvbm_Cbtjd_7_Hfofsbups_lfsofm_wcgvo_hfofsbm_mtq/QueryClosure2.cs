/*
 * Implements a compiled closure whose apply runs one of five argument patterns, chosen by
 * closureid. Each pattern turns an argument list into a frame of variable bindings. It then builds
 * a result by calling functions looked up in the environment extended with that frame. Matching
 * helpers walk a segment of the arguments position by position, trying three functor shapes on
 * each element and yielding lazy streams of frames. GenericPromise and GenericInternalFunction
 * objects carry pending work back into call by numeric label, and several fixed argument lists are
 * built on first use and kept in static StringConstants fields.
 */
using System;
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq {
    
    
    /// <summary>
    /// Closure whose behaviour apply picks by closureid, while call handles the resumptions
    /// labelled 0 to 5 that the class schedules for itself; its environment is the one handed to
    /// the base ClosureAtom constructor and read back through env.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Parse step for closureid 3: the whole argument list becomes one segment, starting from
        /// an empty frame, so any number of arguments, including none, succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return StartQueryFrame(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds z114015 to a SegmentAtom running from exp to Compound.nil, that is every
            // argument; for args (a b) it covers a and b. The frame itself is returned, and apply
            // compares it with the empty stream and takes its head as the frame to adjoin.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z114015, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body for closureid 3, run in env already extended with the z114015 binding. It stores a
        /// new closureid-4 closure under m14012, then calls m13988 with two arguments: m13964
        /// applied to the result of m14016 on the fixed list (FALSE z114055), and the result of
        /// calling the m14012 closure with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSession(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The closure is built over this env, so when it later runs ExecuteNegation it sees
            // z114015 and the other variables of this call; defining it first lets the lookup of
            // m14012 below find it. forceAllSolutions is applied to what defineVariable returns.
            env.defineVariable(SymbolAtoms.m14012, new QueryClosure2(4, env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcexp = env.lookupVariable(SymbolAtoms.m13988);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = env.lookupVariable(SymbolAtoms.m13964);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = env.lookupVariable(SymbolAtoms.m14016);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thearglist;
            // The list is built once and cached in StringConstants.m14056, so every later call
            // reuses the same two-element Compound instead of allocating a new one.
            if (StringConstants.m14056 != null)
                thearglist = StringConstants.m14056;
            else {
                thearglist = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringConstants.z114055, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                StringConstants.m14056 = thearglist;
            }
            // Read inner to outer: m14016 runs on the cached list, and its result is wrapped as
            // the single argument of m13964. That result and the result of the no-argument m14012
            // call then become the two arguments of m13988.
            return funcexp.apply(arglist.apply(env_.apply(thearglist, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.m14012).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Body for closureid 4, reached when that closure is called with an empty list. The shared
        /// part Y is z113991 applied to the spliced result of z113971, which is itself applied to
        /// m14014's result on the spliced z114015 segment. When ProbeMatch succeeds the result is
        /// z113991 applied to m13988(m13964(m14016(FALSE z114017)), Y); otherwise it is Y alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_;
            // ProbeMatch returns Globals.TRUE or Globals.FALSE, and the head of that result is
            // compared by reference with FALSE to choose the branch.
            if (ProbeMatch(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcexp = env.lookupVariable(SymbolAtoms.z113991);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(SymbolAtoms.m13988);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable args = env.lookupVariable(SymbolAtoms.m13964);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = env.lookupVariable(SymbolAtoms.m14016);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thearglist;
                // Cached in StringConstants.m14018 on first use, like the list in RunSession.
                if (StringConstants.m14018 != null)
                    thearglist = StringConstants.m14018;
                else {
                    thearglist = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringConstants.z114017, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    StringConstants.m14018 = thearglist;
                }
                // z113991 is applied twice here, once as the outer call and once inside Y, which
                // is built exactly as in the else branch.
                exp_ = funcexp.apply(func.apply(args.apply(env_.apply(thearglist, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113991).apply(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m14014).apply(env.lookupVariable(SymbolAtoms.z114015).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // The same Y as in the first branch, returned without the m13988 wrapper.
                exp_ = env.lookupVariable(SymbolAtoms.z113991).apply(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m14014).apply(env.lookupVariable(SymbolAtoms.z114015).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            return exp_;
        }
        
        /// <summary>
        /// Returns Globals.TRUE when at least one element of the z114015 segment fits one of the
        /// functor shapes tried by ExpandGoal, and Globals.FALSE otherwise. Only whether the match
        /// stream is empty matters; the frames it would yield are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The head of the z114015 value is the expression to match; MatchSexp goes on only if
            // it is a SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolAtoms.z114015).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restexp = null;
            // Matching starts from an empty frame, not from the bindings already in env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test is by reference against KStream.theEmptyStream, which every failing path in
            // this file returns.
            if ((restexp = MatchSexp(((Sexp)(exp)), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                restexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Only SegmentAtom values are matched, over the list their segmentValue returns; any other
        /// expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((SegmentAtom)(exp))))
                                .segmentValue(), cframe, env, globals);
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is passed as both the current position and the start, so the prefix before the
            // first element tried is empty.
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each element of exp in turn as the matched one, binding z114051 to the prefix from
        /// iseg up to it; BindSegment later binds z114041 to the elements after it. It returns at
        /// the first position with results, interleaved with a promise that restarts at the next
        /// position, so later positions are reached only on demand. Example: for (a b c) where only
        /// b fits, the frame has prefix (a) and rest (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // prev_ keeps the frame without the z114051 binding, so a resumed loop adds its own
            // fresh binding instead of stacking on this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // pseg starts empty, with start and end both at exp, and the frame below holds this
            // same object.
            SegmentAtom pseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z114051, pseg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = MatchEachSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 4 in call runs this method on exp.cdr with iseg and prev_, which
                    // creates a new SegmentAtom. The pseg in frames already returned is not moved
                    // again, because this call ends here.
                    return res.interleave(new GenericPromise(this, 4, new Object[] {exp, iseg, prev_, env, globals}));
                };
                // Moving the end of pseg widens the prefix seen through the z114051 binding
                // already in cframe. Frames for the next position therefore see every element
                // skipped so far.
                pseg.setEnd((exp = exp.cdr));
            }
            // exp is Compound.nil here, so this yields the empty stream: no position matched,
            // including the case of an empty list from the start.
            return MatchEachSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element of exp with ExpandGoal and, for each frame that yields, binds
        /// the remaining elements through label 3 in call; an empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // state carries exp.cdr so BindSegment receives the tail after the matched element,
            // while the frame itself arrives as the argument at resumption.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return ExpandGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is both position and start, so the whole tail is bound.
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds z114041 to SegmentAtom(exp, nil); for a tail (c) that segment holds c, and
            // after the last element it is empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z114041, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Tries three shapes for one element, in order: functor z114027 with any tail, functor
        /// z114031 with any tail, and functor m14034 with no tail. The first comes straight from
        /// CheckLeadingFunctor. The other two are delayed through promise label 2, which in turn
        /// interleaves with label 1, so they are computed only when the stream is consumed that
        /// far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // prev_ is the frame as passed in, and both delayed shapes start from it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame prev_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            return (res = CheckLeadingFunctor(exp, cframe, env, globals)).interleave(new GenericPromise(this, 2, new Object[] {exp, prev_, env, globals}));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Third shape, reached through promise label 1.
            return CheckFunctorTail(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Second shape, reached through promise label 2.
            return CheckFunctorNext(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds when WfeHelper.wfeFunctorCheckExpression returns non-null for exp and m14034
        /// and nothing follows the functor. It then yields cframe without adding a binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The checked expression replaces exp and is cast to Compound, so its cdr is the
            // argument tail after the functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.m14034)) != null) {
                return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Returns cframe itself as the result only when exp is Compound.nil. A term carrying the
        /// functor alone passes, while one with any argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Non-null means the check accepted exp for z114031; whatever follows the functor is
            // then bound as a segment.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.z114031)) != null) {
                return BindNextTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is both position and start, so the segment covers the whole tail.
            return BindNextTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m14024 to SegmentAtom(exp, nil), covering every element after the functor, and
            // returns the frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m14024, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // First shape, for functor z114027; it binds its tail under the same variable m14024
            // as the z114031 shape.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.z114027)) != null) {
                return BindLeadingTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is both position and start, so the segment covers the whole tail.
            return BindLeadingTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m14024 to SegmentAtom(exp, nil), the full tail after the functor, and returns
            // the frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m14024, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Parse step for closureid 2, which needs at least three arguments. It binds the first
        /// three to z114001, m14002 and z114003, dropping each from exp as it goes, and gives the
        /// empty stream as soon as the list runs out. Example: (a b c d e) binds a, b and c and
        /// leaves (d e); (a b) fails at the third check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each step tests for Compound.nil before reading car, so a short list is never read
            // past its end.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z114001, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m14002, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z114003, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
            // Whatever remains after three elements, possibly nil, goes to the rest binding.
            return BindThirdArgument(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds m14004 to SegmentAtom(exp, nil), the remaining arguments; with exactly three
            // arguments this segment is empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m14004, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body for closureid 2, run in env extended with the four bindings. It calls m13988 with
        /// two arguments. The first is z113963 applied to m13964((z113997)) and m13964((z113999)).
        /// The second is z113991 applied to four values, each being z113971 applied to one of
        /// z114001, m14002, z114003 and the spliced m14004 segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeArgCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcexp = env.lookupVariable(SymbolAtoms.m13988);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable arglist = env.lookupVariable(SymbolAtoms.z113963);
            // env_ here holds the m13964 lookup, which is looked up again for the second fixed
            // list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = env.lookupVariable(SymbolAtoms.m13964);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thearglist_1;
            // Cached in StringConstants.m13998 on first use.
            if (StringConstants.m13998 != null)
                thearglist_1 = StringConstants.m13998;
            else {
                thearglist_1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringConstants.z113997, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                StringConstants.m13998 = thearglist_1;
            }
            // The first list is evaluated before the second is built or looked up.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_1 = env_.apply(thearglist_1, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env__1 = env.lookupVariable(SymbolAtoms.m13964);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thearglist_2;
            // Cached in StringConstants.m14000 on first use.
            if (StringConstants.m14000 != null)
                thearglist_2 = StringConstants.m14000;
            else {
                thearglist_2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringConstants.z113999, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                StringConstants.m14000 = thearglist_2;
            }
            // The rest segment m14004 is joined with crossAppend, while the three single bindings
            // use crossCons.
            return funcexp.apply(arglist.apply(exp_1.crossCons(env__1.apply(thearglist_2, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113991).apply(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.z114001).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m14002).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.z114003).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m14004).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Parse step for closureid 1, which accepts exactly one argument and binds it to m13992.
        /// An empty list, or one whose cdr is not nil, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && !(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m13992, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Body for closureid 1: m13988 applied to m13964 of the cached list (z113989) and to
        /// z113991 of z113971 of the m13992 binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleArgCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcexp = env.lookupVariable(SymbolAtoms.m13988);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env_ = env.lookupVariable(SymbolAtoms.m13964);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thearglist;
            // Cached in StringConstants.m13990 on first use.
            if (StringConstants.m13990 != null)
                thearglist = StringConstants.m13990;
            else {
                thearglist = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringConstants.z113989, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                StringConstants.m13990 = thearglist;
            }
            return funcexp.apply(env_.apply(thearglist, null, globals).crossCons(env.lookupVariable(SymbolAtoms.z113991).apply(env.lookupVariable(SymbolAtoms.z113971).apply(env.lookupVariable(SymbolAtoms.m13992).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Parse step for closureid 0: exp.Length() must be exactly 2. For (x y) it binds z113955
        /// to x and m13958 to y, while (x) or (x y z) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.z113955, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.m13958, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Body for closureid 0: it returns StringConstants.m13956 as is and never reads env. The
        /// two arguments therefore matter only for the length check in ParseTwoArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildZeroArgCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return StringConstants.m13956;
        }
        
        /// <summary>
        /// Resumes work this class scheduled under a numeric label. state holds the values captured
        /// when the GenericPromise or GenericInternalFunction was made, and arg is the value
        /// supplied at resumption, which labels 4, 2 and 1 do not read. An unknown label returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label) {
                // Label 5 comes from apply for closureid 3 when exp is m13948: it adjoins the
                // frame at arg's head to this closure's env and runs RunSession.
                // InternalFunction.addjoinresult is a static field written here and read on the
                // next line.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = RunSession(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Label 4 continues MatchSegmentLoop: state[0] is the position that just produced
                // results, so the loop resumes at its cdr.
                case 4:
                    res = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                // Label 3: arg itself is the frame ExpandGoal produced for the matched element,
                // and BindSegment adds the tail held in state[0].
                case 3:
                    res = BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Label 2 runs the second functor shape, then schedules the third (label 1) with
                // the same captured state, keeping the order z114027, z114031, m14034.
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable supcall = ExecuteGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    res = supcall.interleave(new GenericPromise(this, 1, new Object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                    break;
                // Label 1 runs the third functor shape, which needs an empty tail.
                case 1:
                    res = ExecuteTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Label 0 works like label 5 but for closureid 2, running BuildThreeArgCall on
                // each frame.
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = BuildThreeArgCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                default:
                    break;
            }
            return res;
        }
        
        /// <summary>
        /// Chooses the branch of apply: 0 for exactly two arguments, 1 for one, 2 for three or
        /// more, 3 for the whole list as a segment, and 4 for no arguments. RunSession creates id
        /// 4, and getcopy keeps the id.
        /// </summary>
        public Int32 closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public QueryClosure2(Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the parse step for closureid, then the matching body in env extended with the
        /// parsed frame. For ids 2 and 3 with exp equal to SymbolAtoms.m13948, the body is mapped
        /// lazily over every parsed frame through call labels 0 or 5. If parsing yields the empty
        /// stream, the result is that empty stream for m13948, exp itself for a SymbolAtom, and an
        /// OutOfTheLanguageException otherwise. Any other id returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_ = null;
            switch (this.closureid) {
                case 4:
                    // Closure 4 accepts only an empty argument list; PairFrame.nil stands as its
                    // parse result, and env is extended with the head of PairFrame.nil before
                    // ExecuteNegation runs.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        exp_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = ExecuteNegation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp_.getHead()))), globals);
                    }
                    else {
                        // Any argument makes it fail, which leads to the fallback after the
                        // switch.
                        exp_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    };
                    break;
                case 3:
                    exp_ = StartQuery(args, env, globals);
                    if (exp_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // exp is compared by reference with the symbol SymbolAtoms.m13948; any
                        // other value uses only the first parsed frame.
                        if ((exp != SymbolAtoms.m13948)) {
                            res = RunSession(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp_.getHead()))), globals);
                        }
                        else {
                            // The function carries only globals, because the frame arrives at
                            // resumption in arg.
                            res = exp_.flatmap(new GenericInternalFunction(this, 5, new Object[] {globals}));
                        };
                    };
                    break;
                case 2:
                    exp_ = ParseThreeArgs(args, env, globals);
                    if (exp_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if ((exp != SymbolAtoms.m13948)) {
                            res = BuildThreeArgCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp_.getHead()))), globals);
                        }
                        else {
                            res = exp_.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
                        };
                    };
                    break;
                case 1:
                    exp_ = ParseSingleArg(args, env, globals);
                    if (exp_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Ids 1 and 0 have no mapped form, so for them exp matters only in the
                        // fallback.
                        res = BuildSingleArgCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp_.getHead()))), globals);
                    };
                    break;
                case 0:
                    exp_ = ParseTwoArgs(args, env, globals);
                    if (exp_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        res = BuildZeroArgCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(exp_.getHead()))), globals);
                    };
                    break;
                default:
                    break;
            }
            // Reached only when the parse step failed, since a successful parse never yields the
            // empty stream here.
            if (exp_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((exp == SymbolAtoms.m13948)) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        // A SymbolAtom exp is returned unchanged as the result.
                        res = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    };
                };
            };
            return res;
        }
        
        /// <summary>
        /// Makes a copy bound to another environment with the same closureid; the null globals has
        /// no effect, since the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(this.closureid, env, null);
        }
    }
}

/*
 * Matches lists of s-expressions by backtracking search and returns its results as lazy Flowable
 * streams, where the empty stream means no match. Many methods test one shape (a non-empty list, a
 * one-element list, an expression accepted by WfeHelper, a list checked against AmpDimList). They
 * either return KStream.theEmptyStream or pass the head to a deeper method and flatmap its results
 * into a GenericInternalFunction continuation on this closure that also receives the tail. Segment
 * variables (Name, Prev, PrevDim, IsRenames) are bound to a SegmentAtom that starts empty and is
 * widened element by element by scanning loops, and GenericPromise objects are merged in through
 * interleave. Frames grow by addBinding while env and globals pass through unchanged. A separate
 * group of condition methods reduces a constant argument: a symbolic one throws, and two of them
 * run a further check from the environment when the argument is FALSE.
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

namespace TyperCorrector
{
    [Serializable]
    public partial class TypeCorrectionClosure : ClosureAtom
    {
        /// <summary>
        /// Starts from an empty frame (PairFrame.nil), so no bindings from a caller are visible.
        /// z17383 handles the first element, and each of its results is flatmapped into a
        /// continuation that receives exp.cdr, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty list gives the empty stream, which counts as no match.
            if (exp != Compound.nil)
            {
                return z17383(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element. For example, (a) goes on to
        /// EvaluateSexp(a), while () or (a b) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSexp(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A null from wfeCheckExpression rejects the expression and yields no results. A non-null
        /// result is cast to Compound, so an accepted expression must be a list for the cast to
        /// hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WfeHelper.wfeCheckExpression((Sexp) exp)) != null)
            {
                return EvaluateWithBinding((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds F to the head of the list, then runs a segment scan over the tail. For example, (h
        /// x y) binds F to h and scans (x y). An empty list produces neither a binding nor results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.F, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Passes the tail as both the current position and the segment start, so the Name
            // segment begins empty.
            return EvaluateSegmentedSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for a split point. Name is bound to the segment from iseg up to exp, and every
        /// failed try widens it by one element. EvaluateCompoundHead only accepts a one-element
        /// remainder. Trace with (a b c): (a b c) fails and the segment becomes (a); (b c) fails
        /// and it becomes (a b); (c) is the first remainder that can match, and if it does, Name
        /// covers (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before Name was bound; this frame, not cframe, is handed to the
            // promise.
            Frame bp_1_1 = cframe;
            Flowable r=null;
            // Start and end are both iseg at first, which gives an empty segment.
            SegmentAtom _seg_atm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, _seg_atm));
            while (exp != Compound.nil)
            {
                if ((r = EvaluateCompoundHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns at the first position that gives results. interleave combines r with
                    // the promise, which is built from the current position, iseg, the pre-Name
                    // frame, env and globals.
                    return r.interleave(new GenericPromise(this, 34, new object[] {exp, iseg, bp_1_1, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    // The SegmentAtom object that was given to the Name binding is moved forward,
                    // keeping its end at the current position.
                    _seg_atm.setEnd(exp);
                }
            }
            // Reached only after the list is used up. With exp nil, EvaluateCompoundHead returns
            // the empty stream.
            return EvaluateCompoundHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same one-element test as EvaluateSingleElement, but it continues into EvaluateSexpHead
        /// and FlatmapCompoundList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSexpHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// As in EvaluateSexp, a null from wfeCheckExpression gives no results, and a non-null one
        /// is cast to Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WfeHelper.wfeCheckExpression((Sexp) exp)) != null)
            {
                return FlatmapCompoundList((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// m7392 handles the head, and each of its results is flatmapped into a continuation that
        /// receives the tail, env and globals. An empty list yields no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapCompoundList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m7392(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the Prev scan with the segment beginning at the first element of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as EvaluateSegmentedSequence, but it binds Prev and tests each remainder with
        /// EvaluateSequenceTail, which accepts any non-empty remainder. A match can therefore come
        /// with an empty Prev segment. For (p q), a success on (p q) leaves Prev empty; after a
        /// failure there, Prev becomes (p) and (q) is tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame bp_1_1 = cframe;
            Flowable r=null;
            SegmentAtom _seg_atm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, _seg_atm));
            while (exp != Compound.nil)
            {
                if ((r = EvaluateSequenceTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise carries the current position, iseg and the frame from before
                    // Prev was bound; interleave merges its stream with r.
                    return r.interleave(new GenericPromise(this, 32, new object[] {exp, iseg, bp_1_1, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    _seg_atm.setEnd(exp);
                }
            }
            // Runs with exp nil, where EvaluateSequenceTail returns the empty stream.
            return EvaluateSequenceTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// EvaluateFunctorBody yields results only for an element that passes the AmpDimList check.
        /// Each of its results is flatmapped into a continuation that receives the tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateFunctorBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rest receives everything from the start of exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentToFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Does no search. Rest is bound to the segment from exp to nil, and the extended frame is
        /// returned in place of a stream. For example, exp (x y) gives a frame in which Rest covers
        /// (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Checks exp against the functor AmpDimList. On success, the list after its head goes to
        /// EvaluateCdrBody, so (AmpDimList a b) continues with (a b). Anything else yields no
        /// results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WfeHelper.wfeFunctorCheckExpression((Sexp) exp, (Sexp) SymbolCatalog.AmpDimList)) != null)
            {
                return EvaluateCdrBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the PrevDim scan over these arguments, with the segment beginning at their first
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCdrBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan pattern, bound to PrevDim, testing each remainder with EvaluateTwoStages. That
        /// method needs only a non-empty remainder, so the segment may still be empty at the first
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame bp_1_1 = cframe;
            Flowable r=null;
            SegmentAtom _seg_atm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, _seg_atm));
            while (exp != Compound.nil)
            {
                if ((r = EvaluateTwoStages(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise receives the current position, iseg and the frame from before
                    // PrevDim was bound.
                    return r.interleave(new GenericPromise(this, 30, new object[] {exp, iseg, bp_1_1, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    _seg_atm.setEnd(exp);
                }
            }
            // Runs with exp nil, which gives the empty stream.
            return EvaluateTwoStages(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head passes through EvaluateSexpWrapper. Each of its results is flatmapped into a
        /// continuation that receives only env and globals, and each result of that into one that
        /// also receives the tail. The tail's continuation therefore sees only results that came
        /// through the first continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoStages(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateSexpWrapper(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] {env, globals})).flatmap(new GenericInternalFunction(this, 29, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same as EvaluateSegmentStart, but binds RestDim instead of Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentToSecondFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestDim to everything from exp through nil and returns the extended frame as the
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestDim, new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Looks up CorrectingSub in env and flatmaps each of its values into a continuation that
        /// receives env and globals. No frame is involved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironmentVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap(new GenericInternalFunction(this, 26, new object[] {env, globals}));
        }

        /// <summary>
        /// Forwards unchanged to EvaluateCheckedSexp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateCheckedSexp(exp, cframe, env, globals);
        }

        /// <summary>
        /// One link of a condition chain. A symbolic arg cannot be decided and throws. Any
        /// non-FALSE constant is returned as the result, and only FALSE goes on to the test below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionPositive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                Flowable condition;
                // Calls the TyperIsSharedModule value with a one-element argument list holding the
                // CurrentModuleNameLower value, and reads only the head of the result. The
                // condition is its negation: a non-FALSE head gives FALSE, and a FALSE head gives
                // TRUE.
                if (env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
                {
                    condition = Globals.FALSE;
                }
                else
                {
                    condition = Globals.TRUE;
                }
                // The chosen constant is flatmapped into the next continuation along with env and
                // globals.
                return condition.flatmap(new GenericInternalFunction(this, 25, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Same chain shape. A symbolic arg throws, a non-FALSE arg is returned, and only FALSE
        /// triggers the SegmentIncludes test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionNegated(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                // AmpPrivate is called with an empty argument list, and its result becomes the
                // first argument to SegmentIncludes.
                Flowable privateFlag = env.lookupVariable(SymbolCatalog.AmpPrivate).apply((Compound) Compound.nil, (Flowable) null, globals);
                // The argument list is (AmpPrivate result, PrevDim value), built by crossCons onto
                // nil.
                Flowable arguments = privateFlag.crossCons(env.lookupVariable(SymbolCatalog.PrevDim).crossCons((Flowable) Compound.nil));
                // The SegmentIncludes result is flatmapped into the next continuation along with
                // env and globals.
                return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(arguments, (Flowable) null, globals).flatmap(new GenericInternalFunction(this, 24, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// A symbolic arg throws. Otherwise the constant comes back unchanged, because the FALSE
        /// branch also returns FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// A null from wfeCheckExpression means no results. Otherwise the value is cast to Compound
        /// and its elements are handled by EvaluateCompoundList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) WfeHelper.wfeCheckExpression((Sexp) exp)) != null)
            {
                return EvaluateCompoundList((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// z17405 handles the head, and each of its results is flatmapped into a continuation that
        /// receives the tail. An empty list yields no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z17405(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the IsRenames scan at the first element of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy, unlike the other segment loops. Each element is evaluated against bp_1_1, the
        /// frame from before IsRenames was bound. While each element yields exactly one frame, that
        /// frame replaces bp_1_1 and the segment end advances. For (x y z), where x and y each give
        /// one frame and z gives none, the segment ends as (x y) and z17411 receives (z).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable r=null;
            Frame bp_1_1 = cframe;
            SegmentAtom _seg_atm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, _seg_atm));
            while (exp != Compound.nil)
            {
                // An element with no results ends the scan. z17411 receives the unconsumed list
                // starting at that element, together with cframe, which holds the IsRenames
                // binding.
                if ((r = EvaluateSexpDelegate(exp.car, bp_1_1, env, globals)) == KStream.theEmptyStream)
                {
                    return z17411(exp, cframe, env, globals);
                }
                // Advanced before the singleton test, so the flatmap branch below receives the
                // list after the current element.
                exp = exp.cdr;
                if (r.isSingletonStream())
                {
                    // The single result becomes the frame for the next element, which threads
                    // bindings along the segment.
                    bp_1_1 = (Frame) (object) r.getHead();
                }
                else
                {
                    // More than one result: the scan stops here and each result goes to a
                    // continuation with the remaining list and iseg. The segment end is not
                    // advanced for this element.
                    return r.flatmap(new GenericInternalFunction(this, 22, new object[] {exp, iseg, env, globals}));
                }
                _seg_atm.setEnd(exp);
            }
            // All elements were consumed, so z17411 receives nil and the frame whose IsRenames
            // segment spans the whole list.
            return z17411(exp, cframe, env, globals);
        }

        /// <summary>
        /// Forwards unchanged to z17425.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpDelegate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return z17425(exp, cframe, env, globals);
        }
    }
}

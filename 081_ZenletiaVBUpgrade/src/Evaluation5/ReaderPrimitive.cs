/*
 * Implements four rewrite primitives over s-expression code, and closureid chooses which one apply
 * runs: a width-property rewrite, a merge of two event-handler sub declarations, a pass-through,
 * and a merge of two code blocks into an include-call form. Each primitive first binds its
 * arguments into a Frame. It then runs a backtracking matcher that yields a stream of Frames,
 * adjoins a solution frame onto the closure environment and builds new code from the bound
 * variables. Matching steps are linked by flatmap and interleave, and each continuation is a
 * GenericPromise or GenericInternalFunction carrying an integer label that call maps back to the
 * next method. Scan methods enumerate the ways to split a list into prefix, matched element and
 * remainder, and they hold later split points lazily in promises.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
                
namespace Zenletia.VBUpgrade.Evaluation5 {
    /// <summary>
    /// Closure atom whose behaviour is chosen by closureid. Matching state travels only through
    /// method arguments and Frames, so the only instance state is closureid and the environment
    /// passed to the base constructor. Failure is signalled by returning KStream.theEmptyStream.
    /// Success is signalled by returning the Frame itself as the Flowable result, which callers
    /// turn back into a frame with getHead(). That is why the Bind and Check methods return Frames
    /// where a stream is expected.
    /// </summary>
    [System.Serializable]
    public class ReaderPrimitive : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  {
        /// <summary>
        /// Accepts exactly one argument, because the condition is true only when exp is non-empty
        /// and has no second element. For (p) it returns a fresh frame binding Properties to p. For
        /// () or (p q) it returns the empty stream, and apply then falls back to its no-match
        /// handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertiesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            // The frame starts from PairFrame.nil, so Properties is its only binding;
            // RewriteWidthProperty reads it back from the adjoined environment.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Properties, exp.car));
            return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for closureid 3 after Properties has been bound. It only forwards to
        /// RewriteWidthProperty, so env must already contain the Properties binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWidthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            return RewriteWidthProperty(env, globals);
        }

        /// <summary>
        /// Rewrites the first element of the Properties segment that has the VbPropKeyword functor
        /// and WidthName as its first argument, and leaves every other element in place. For a
        /// Properties segment (a (P WidthName 10 f) b), where P is the VbPropKeyword functor, the
        /// match binds S1=(a), NumericValue=10, Flag=(f) and S2=(b). The result is then the Segment
        /// of a, the rebuilt width property and b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteWidthProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp properties = env.lookupVariable(MigrationSymbols.Properties).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The matcher starts from an empty frame, so a solution frame holds only the bindings
            // the width matcher adds: S1, NumericValue, Flag and S2.
            match = MatchPropertiesSegment(properties, frame, env, globals);
            // Only the first solution, match.getHead(), is used, so when several width properties
            // are present the earliest one in the list is rewritten. The later split points wait
            // in an interleaved promise that this method never forces.
            if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Adjoining the solution frame makes S1, NumericValue, Flag and S2 visible to the
            // lookups in the expression below. The same env also supplies Segment, VbPropKeyword,
            // IsNumber and Plus.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
            // The new width is NumericValue unchanged when IsNumber returns Globals.FALSE;
            // otherwise it is Plus applied to NumericValue and SExpressionAtoms.IntegerAtom195.
            // S1, Flag and S2 are spliced in with crossAppend, while the rebuilt property is
            // consed as one element, so the output has as many elements as the input. An empty
            // Flag adds nothing after the width value.
            return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.WidthName.crossCons((env.lookupVariable(MigrationSymbols.IsNumber).apply(env.lookupVariable(MigrationSymbols.NumericValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.NumericValue) : env.lookupVariable(MigrationSymbols.Plus).apply(env.lookupVariable(MigrationSymbols.NumericValue).crossCons(SExpressionAtoms.IntegerAtom195.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
            // No width property was found, so Properties is returned as it was bound and the
            // primitive leaves such input as it is.
            match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
            return env.lookupVariable(MigrationSymbols.Properties);
            }
        }

        /// <summary>
        /// Only a SegmentAtom is searched; any other value, including a plain Compound, yields the
        /// empty stream. segmentValue() gives the list of elements the segment covers, and that
        /// list is scanned position by position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
            return MatchPropertiesList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with iseg equal to exp, so the prefix segment S1 begins empty at the
        /// head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertiesList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanForWidthProperty(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp looking for a position whose element is a width property, keeping S1 as the
        /// segment from iseg up to the current position. For (a b W c) the loop fails at a and b,
        /// extending S1 each time, then matches W with S1=(a b), and the tail (c) goes to
        /// BindAfterWidthProperty as S2. Later positions are not tried eagerly. They sit in a
        /// promise that is forced only when a consumer asks for more solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForWidthProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // One SegmentAtom is created per call and moved by setEnd below. It is bound into
            // cframe before any matching, so each solution produced at a position sees a prefix
            // that ends at that position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // The assignment inside the condition keeps the stream from the first position that
            // succeeds. An empty stream means the element there is not a width property or its
            // arguments did not fit.
            if ((result = MatchWidthPropertyAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Label 26 resumes through call, which re-enters this method at state[0].cdr with the
            // same iseg and startFrame. The next split point is therefore searched only when the
            // interleaved stream needs more solutions.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, exp, iseg, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
            }
            // Advancing exp and moving the segment end together keeps S1 equal to all the elements
            // skipped so far.
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            // Reached only after the loop has run exp down to nil, where MatchWidthPropertyAt
            // returns the empty stream. A list with no width property therefore fails as a whole,
            // including an empty list.
            return MatchWidthPropertyAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the head of exp as a width property. For each resulting frame it
        /// continues with the tail through label 25 (BindAfterWidthProperty), which binds S2. An
        /// empty list has no element to test, so the result is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthPropertyAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchWidthProperty(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 25: cframe is the frame produced by the width-property match, and
        /// exp is the list after the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAfterWidthProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindS2Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list, including an empty tail, which
        /// gives an empty S2. It never fails, so it closes every successful width match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The result of wfeFunctorCheckExpression acts as the functor test. A non-null result is
        /// cast to Compound and its cdr is taken as the argument list; any other element gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchWidthPropertyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires at least two arguments, the first of them equalp to WidthName. (WidthName 10)
        /// binds NumericValue=10 and an empty Flag, and (WidthName 10 f g) binds Flag=(f g).
        /// (WidthName) fails, and so does (X 10) when X is not equal to WidthName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWidthPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.WidthName))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // The second argument is bound as is. Whether it is numeric is decided later by
            // IsNumber in RewriteWidthProperty, not here.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NumericValue, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Everything after the numeric value becomes the Flag segment. BindFlagSegment never
            // fails, so the match succeeds once the first two arguments are present.
            return BindFlagSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Flag to the segment from exp to the end of the list and returns the extended frame
        /// as the success result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts exactly three arguments: Event1, Event2 and a code segment. Fewer or more than
        /// three give the empty stream. With three, the solution frames come from matching the
        /// third argument against two handler sub declarations, and every such frame already
        /// carries Event1 and Event2 for the name checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnifyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // Event1 and Event2 are bound before the code is matched because the CheckFirstDef and
            // CheckSecondDef methods read them from the frame.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Event1, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Event2, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp.cdr being nil makes the code segment the last argument, so a fourth argument
            // rejects the call.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchUnifyCode(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs the handler matcher on the code argument. Through label 23 it then adds OrigCode,
        /// bound to that whole argument, to each solution frame, and UnifyHandlers starts its
        /// result from OrigCode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnifyCode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchCodeSegment(exp, cframe, env, globals);
            // The flatmap applies BindOrigCode to every frame from MatchCodeSegment, so each
            // alternative match keeps the original code alongside its own Prev, Mid and Rest.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        /// <summary>
        /// Adds OrigCode to a solution frame. cframe arrives as the flatmap argument, and exp is
        /// the code argument saved in the label 23 state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrigCode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.OrigCode, exp));
            return cframe;
        }

        /// <summary>
        /// Only a SegmentAtom is accepted as code; its element list is scanned for the first
        /// handler.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
            return MatchCodeList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the scan with iseg equal to exp, so Prev begins empty at the head of the code
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanForFirstHandler(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split-point search as ScanForWidthProperty and binds Prev to the elements
        /// before the first handler. Each matched first handler is followed by a search for the
        /// second handler among the elements after it. Every solution therefore divides the list
        /// into Prev, first handler, Mid, second handler and Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForFirstHandler(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The Prev segment is shared by all solutions at the current position and is moved
            // forward by setEnd each time a position fails.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Prev, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // A non-empty stream means the element here is a sub declaration named Event1 or
            // Event2, and a second such handler was found later in the list.
            if ((result = MatchFirstHandlerAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Label 22 resumes the search one position later from startFrame, so frames for a
            // later first handler do not carry this call's Prev binding.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, exp, iseg, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
            }
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream. Code without two handlers fails.
            return MatchFirstHandlerAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// For each frame from matching the head element as a handler sub, label 21 continues with
        /// the elements after it, where the second handler is searched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHandlerAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // exp.cdr is saved in the continuation state, so the second-handler search can only
            // see elements that come after the first handler.
            return MatchFirstHandler(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The second-handler search starts right after the first handler with Mid empty. This is
        /// what places the second handler later in the list than the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFirstHandler(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanForSecondHandler(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Mid to the elements between the two handlers and extends it as positions fail.
        /// Called on (m1 m2 H2 r) after the first handler, Mid grows to (m1 m2) before H2 matches,
        /// and Rest becomes (r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForSecondHandler(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Mid, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            if ((result = MatchSecondHandlerAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Label 20 resumes at the next position from startFrame. That frame holds Prev and the
            // first handler's bindings but not this call's Mid.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, exp, iseg, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
            }
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            return MatchSecondHandlerAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element as the second handler sub and, through label 19, binds Rest to
        /// everything after it. An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHandlerAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchSecondHandler(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 19: exp is the list after the second handler and cframe already
        /// holds both handlers' bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterSecondHandler(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest covers exp to the end of the list and may be empty. Binding it is the last step of
        /// a successful handler match and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches a second sub declaration and then, through label 18, binds Second to the whole
        /// element. It mirrors MatchFirstHandler but binds the variables with suffix 2, so both
        /// handlers' parts can live in one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHandler(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // startFrame and cframe are the same value here. The name is kept in line with the
            // other two-step matchers.
            result = MatchSecondSubDecl(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        /// <summary>
        /// Second holds the matched element as it is. UnifyHandlers rebuilds the sub from its parts
        /// and does not read this value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Second, exp));
            return cframe;
        }

        /// <summary>
        /// An element is a candidate only when it has the VbSubDeclKeyword functor. Its arguments
        /// are then read by position in MatchSecondSubHeader.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchSecondSubHeader(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads the first three arguments of a sub declaration: Modifiers2, Type2 and the name.
        /// The name is not bound here; MatchSecondDef checks it against the event names and binds
        /// SecondDef, and for each frame that passes, label 17 continues with the remaining
        /// arguments. Fewer than three arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSubHeader(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers2, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type2, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp.cdr, the arguments after the name, is saved for MatchSecondSubTail, which runs
            // once per frame that MatchSecondDef yields.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchSecondDef(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continues after the name. It binds Args2 and Imps2, then requires a body element that
        /// MatchSecondBody accepts, and passes whatever follows the body to label 16, which binds
        /// Handles2. A sub therefore needs at least six arguments (modifiers, type, name, args,
        /// imps, body), and any further arguments are collected in Handles2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSubTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args2, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps2, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The body must be the sixth argument. If the arguments stop after Imps2, the sub is
            // rejected.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchSecondBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 16: exp is the argument list after the body, which may be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHandles(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindHandles2Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Handles2 to all arguments after the body. It always succeeds, so a sub with no
        /// handles gives an empty Handles2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHandles2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Handles2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The body must have the SeqKeyword functor. Its arguments become Body2, which
        /// UnifyHandlers splices back into a new SeqKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchSecondBodyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The body's arguments are bound as one segment with no further matching, so any body
        /// content is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindBody2Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Body2 to all arguments of the body form and always succeeds, including for an
        /// empty body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBody2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Body2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// First checks the name against Event1 or Event2 (MatchSecondDefEvent), then binds
        /// SecondDef to the name through label 15 for every frame that passed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondDef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchSecondDefEvent(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        /// <summary>
        /// SecondDef is the name UnifyHandlers uses both to rebuild the second sub and, in the
        /// branch where the first sub gets the call, as the target of that call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondDef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SecondDef, exp));
            return cframe;
        }

        /// <summary>
        /// Offers two alternatives: the name equals Event1, tried at once, or the name equals
        /// Event2, deferred in the label 14 promise. interleave combines them, so a name equal to
        /// both bindings yields two frames and a name equal to neither yields none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondDefEvent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = CheckSecondDefIsEvent1(exp, cframe, env, globals);
            // The promise saves startFrame, so the Event2 check runs on the same frame the Event1
            // check saw.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, exp, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
        }

        /// <summary>
        /// Reads Event2 from the frame built by BindUnifyArgs and compares it with the name using
        /// equalp. On success the frame is returned unchanged, so this check adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondDefIsEvent2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.Event2).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Compares the name with Event1 from the frame using equalp; a mismatch gives the empty
        /// stream and a match passes the frame through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondDefIsEvent1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.Event1).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches the first handler's sub declaration and then binds First to the whole element
        /// through label 13. The parts are bound with suffix 1 so they do not collide with the
        /// second handler's variables in the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHandler(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchFirstSubDecl(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        /// <summary>
        /// First holds the matched element as it is. UnifyHandlers rebuilds the first sub from its
        /// parts and does not read this value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.First, exp));
            return cframe;
        }

        /// <summary>
        /// Only elements with the VbSubDeclKeyword functor are tried as the first handler; anything
        /// else fails at once and the scan moves on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchFirstSubHeader(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads Modifiers1, Type1 and the name. The name goes to MatchFirstDef, which requires it
        /// to equal Event1 or Event2, and label 12 carries the remaining arguments to
        /// MatchFirstSubTail. A declaration with fewer than three arguments yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSubHeader(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Modifiers1, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Type1, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp.cdr, the arguments after the name, is saved for MatchFirstSubTail, which runs
            // once for each frame MatchFirstDef yields.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchFirstDef(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Args1 and Imps1, requires a SeqKeyword body as the sixth argument, and passes
        /// whatever follows the body to label 11 for Handles1. For (m t E a i (seq s) h1 h2) this
        /// binds Args1=a, Imps1=i, Body1=(s) and Handles1=(h1 h2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSubTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Args1, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Imps1, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Without a body argument the declaration is rejected even if Args1 and Imps1 were
            // bound.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchFirstBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 11: exp is the list after the body, and all of it becomes
        /// Handles1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstHandles(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindHandles1Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Handles1 to the remaining arguments. It never fails, so a sub with no handles
        /// gives an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHandles1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Handles1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires the body to have the SeqKeyword functor. A body of any other form rejects this
        /// element as a handler.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchFirstBodyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The body's arguments are taken whole as Body1 with no further matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindBody1Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Body1 to all arguments of the body form, which may be empty. UnifyHandlers splices
        /// it back with crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBody1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Body1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Name check followed by binding: MatchFirstDefEvent accepts a name equal to Event1 or
        /// Event2, and label 10 then binds FirstDef to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchFirstDefEvent(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        /// <summary>
        /// FirstDef decides which branch UnifyHandlers takes, because that branch compares FirstDef
        /// with Event1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstDef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FirstDef, exp));
            return cframe;
        }

        /// <summary>
        /// The Event1 alternative is tested now and the Event2 alternative is deferred in the label
        /// 9 promise. With Event1=e and Event2=e, a sub named e yields two solution frames, one
        /// from each alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstDefEvent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = CheckFirstDefIsEvent1(exp, cframe, env, globals);
            // startFrame is saved so the deferred Event2 check runs on the same frame as the
            // Event1 check.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, exp, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
        }

        /// <summary>
        /// Reached through label 9. It compares the name with Event2 and either returns the frame
        /// unchanged or fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstDefIsEvent2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.Event2).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Compares the name with Event1 from the frame using equalp; this is the alternative that
        /// MatchFirstDefEvent tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstDefIsEvent1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.Event1).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Builds the merged code from one solution frame adjoined to env. ResCode starts as
        /// OrigCode and is then replaced by the rebuilt list of Prev, first sub, Mid, second sub
        /// and Rest. The handler whose name equals Event1 keeps its Handles segment and ends its
        /// body with a call to the other handler, passing identifiers built from EventSenderName
        /// and EventArgsName. The other handler is rebuilt without its Handles segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnifyHandlers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ResCode, env.lookupVariable(MigrationSymbols.OrigCode))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.environments.Environment scope = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultSymbol = MigrationSymbols.ResCode;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCode;
            newCode = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // IsEqual(FirstDef, Event1) chooses the branch, and any result other than
            // Globals.FALSE counts as true. When the earlier handler in the list is named Event1,
            // the call goes into its body. Otherwise the earlier handler matched Event2, and the
            // call goes into the later handler's body.
            if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.FirstDef).crossCons(env.lookupVariable(MigrationSymbols.Event1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
            // CallKeyword form that calls SecondDef with two IdKeyword arguments, built from
            // single-element compounds of EventSenderName and EventArgsName. CachedCompound33 and
            // CachedCompound32 are created on first use and reused after that, by both branches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerCall = env.lookupVariable(MigrationSymbols.CallKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.SecondDef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.CachedCompound33 ?? (SExpressionAtoms.CachedCompound33 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.EventSenderName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.CachedCompound32 ?? (SExpressionAtoms.CachedCompound32 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.EventArgsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            // Rebuilt as VbSubDecl of Modifiers1, Type1, FirstDef, Args1, Imps1, SeqKeyword(Body1
            // then handlerCall), then the Handles1 elements. crossAppend splices Body1 and
            // Handles1 so their elements appear directly, and handlerCall becomes the last body
            // element.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSub = env.lookupVariable(MigrationSymbols.VbSubDeclKeyword).apply(env.lookupVariable(MigrationSymbols.Modifiers1).crossCons(env.lookupVariable(MigrationSymbols.Type1).crossCons(env.lookupVariable(MigrationSymbols.FirstDef).crossCons(env.lookupVariable(MigrationSymbols.Args1).crossCons(env.lookupVariable(MigrationSymbols.Imps1).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.Body1).crossAppend(handlerCall.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Handles1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
            // The second sub is rebuilt from its parts with its body unchanged, and no Handles2
            // elements follow the body.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondSub = env.lookupVariable(MigrationSymbols.VbSubDeclKeyword).apply(env.lookupVariable(MigrationSymbols.Modifiers2).crossCons(env.lookupVariable(MigrationSymbols.Type2).crossCons(env.lookupVariable(MigrationSymbols.SecondDef).crossCons(env.lookupVariable(MigrationSymbols.Args2).crossCons(env.lookupVariable(MigrationSymbols.Imps2).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.Body2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            // For Prev=(p), Mid=(m) and Rest=(r) the result is the Segment of p, firstSub, m,
            // secondSub, r. Both subs stay at their original positions and every other element is
            // kept.
            newCode = env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Prev).crossAppend(firstSub.crossCons(env.lookupVariable(MigrationSymbols.Mid).crossAppend(secondSub.crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else
            {
            // Mirror image of the branch above: here the earlier handler is rebuilt without
            // Handles1 and gets no call. With Event1=E1 and Event2=E2, the code (x (sub m t E2 a i
            // (seq s) h) y (sub m2 t2 E1 a2 i2 (seq s2) h2)) becomes (x (sub m t E2 a i (seq s)) y
            // (sub m2 t2 E1 a2 i2 (seq s2 (call E2 sender args)) h2)).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSub = env.lookupVariable(MigrationSymbols.VbSubDeclKeyword).apply(env.lookupVariable(MigrationSymbols.Modifiers1).crossCons(env.lookupVariable(MigrationSymbols.Type1).crossCons(env.lookupVariable(MigrationSymbols.FirstDef).crossCons(env.lookupVariable(MigrationSymbols.Args1).crossCons(env.lookupVariable(MigrationSymbols.Imps1).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.Body1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            // The call now targets FirstDef, the earlier handler, with the same sender and args
            // identifiers as in the other branch.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerCall = env.lookupVariable(MigrationSymbols.CallKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.FirstDef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.CachedCompound33 ?? (SExpressionAtoms.CachedCompound33 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.EventSenderName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(SExpressionAtoms.CachedCompound32 ?? (SExpressionAtoms.CachedCompound32 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.EventArgsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            // The later handler keeps Handles2 and gets handlerCall appended as the last element
            // of its body.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondSub = env.lookupVariable(MigrationSymbols.VbSubDeclKeyword).apply(env.lookupVariable(MigrationSymbols.Modifiers2).crossCons(env.lookupVariable(MigrationSymbols.Type2).crossCons(env.lookupVariable(MigrationSymbols.SecondDef).crossCons(env.lookupVariable(MigrationSymbols.Args2).crossCons(env.lookupVariable(MigrationSymbols.Imps2).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.Body2).crossAppend(handlerCall.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Handles2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
            // Reassembled with the same layout as the other branch, so positions in the list do
            // not depend on which branch was taken.
            newCode = env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Prev).crossAppend(firstSub.crossCons(env.lookupVariable(MigrationSymbols.Mid).crossAppend(secondSub.crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            // setVariable replaces the ResCode defined above. forceAllSolutions makes the
            // assignment happen now, before the lookup that returns it.
            scope.setVariable(resultSymbol, newCode).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.ResCode);
        }

        /// <summary>
        /// Accepts exactly three arguments, checked up front with Length(), and binds Event1,
        /// Event2 and S in that order. Any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPassThroughArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Event1, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Event2, exp.car));
            exp = exp.cdr;
            // S, the third argument, is the only binding PassThrough reads.
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S, exp.car));
            exp = exp.cdr;
            return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns the third argument S as it was passed, so closureid 1 gives back its last
        /// argument whatever the first two hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThrough(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.S);
        }

        /// <summary>
        /// Requires exactly six arguments: OwnerType, CallerFun, CalledFun, Code, BlockType, and a
        /// last code segment that must contain two matching code blocks. A missing argument, or any
        /// argument after the segment, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIncludeCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.OwnerType, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CallerFun, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CalledFun, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Code, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.BlockType, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The segment must be the sixth and last argument; its frames come from the two-block
            // matcher and already carry the five bindings above.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchIncludeCallCode(exp.car, frame, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a SegmentAtom is searched for code blocks; any other value yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIncludeCallCode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
            return MatchIncludeCallList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts with Prev empty at the head of the code list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIncludeCallList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanForCallerBlock(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Prev to the elements before the first code block that matches. Each such block is
        /// followed by a search for the second block among the elements after it. Later first-block
        /// positions are deferred in the label 7 promise, which restarts from startFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForCallerBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Prev, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // A non-empty result means the element here is a caller block and a matching second
            // block was found later in the list.
            if ((result = MatchCallerBlockAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Label 7 re-enters this method at the next position with the same iseg, so every
            // possible first block is eventually offered.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
            }
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            // exp is nil here, so the result is empty: the code holds no pair of matching blocks.
            return MatchCallerBlockAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element as the first code block and, through label 6, searches the
        /// elements after it for the second block.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallerBlockAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchCallerBlock(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The search for the second block starts right after the first block with Mid empty, so
        /// the second block always comes later in the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterCallerBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ScanForCalledBlock(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Mid to the elements between the two blocks. For (p X m1 m2 Y r), called on (m1 m2
        /// Y r), Mid grows to (m1 m2) before Y matches, and Rest becomes (r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForCalledBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Mid, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            if ((result = MatchCalledBlockAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            // Label 5 resumes at the next position from startFrame, which has Prev and the first
            // block's bindings but not this call's Mid.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
            }
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            return MatchCalledBlockAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element as the second block and, through label 4, binds Rest to
        /// everything after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCalledBlockAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchCalledBlock(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 4: exp is the list after the second block.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterCalledBlock(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindCallRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest covers exp to the end of the list and may be empty; binding it completes a
        /// two-block match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Only elements with the CodeBlockKeyword functor are considered as the second block.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCalledBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CodeBlockKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchCalledBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly three arguments. The first must equal the CompName bound by the first
        /// block, the second must equal OwnerType, and the third must be a member name that
        /// MatchCalledMember accepts. For a first block (B c T f), a later block (B c T g) can
        /// match, while (B d T g) cannot because d differs from c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCalledBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(MigrationSymbols.CompName).firstValue().equalp(exp.car))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            // OwnerType comes from the primitive's first argument, so both blocks must belong to
            // the same owner type.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(MigrationSymbols.OwnerType).firstValue().equalp(exp.car))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            // exp.cdr being nil makes the member name the last argument; a block with extra
            // arguments is rejected.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchCalledMember(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the member name is CallerFun or CalledFun, then binds MembName2 to it
        /// through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCalledMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchCalledMemberName(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMembName2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MembName2, exp));
            return cframe;
        }

        /// <summary>
        /// The member must equal CallerFun, checked now, or CalledFun, checked in the label 2
        /// promise; interleave yields the frames from both checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCalledMemberName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = CheckCalledMemberIsCallerFun(exp, cframe, env, globals);
            // startFrame is kept so the deferred CalledFun check runs on the frame the CallerFun
            // check saw.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
        }

        /// <summary>
        /// Compares the member with CalledFun using equalp and passes the frame through unchanged
        /// on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCalledMemberIsCalledFun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.CalledFun).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Compares the member with CallerFun using equalp; this is the alternative tried first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCalledMemberIsCallerFun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.CallerFun).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Only elements with the CodeBlockKeyword functor are considered as the first block.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallerBlock(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CodeBlockKeyword as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)) != null)
            {
            return MatchCallerBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike MatchCalledBlockArgs, the first argument is not compared but bound to CompName,
        /// and that binding then constrains the second block. The second argument must equal
        /// OwnerType, and the third, which must be the last, is matched as a member name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallerBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            // CompName is bound from whichever block is matched first. IncludeCall later reads it
            // to build the names passed to UnifyEvent.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompName, exp.car));
            exp = exp.cdr;
            }
            else
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The OwnerType test runs after CompName is bound, so a block with the wrong owner
            // type is rejected.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(MigrationSymbols.OwnerType).firstValue().equalp(exp.car))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
            return MatchCallerMember(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks that the member name is CallerFun or CalledFun, then binds MembName1 to it
        /// through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallerMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchCallerMemberName(exp, startFrame, env, globals);
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMembName1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.MembName1, exp));
            return cframe;
        }

        /// <summary>
        /// The member is checked against CallerFun now and against CalledFun in the label 0
        /// promise, giving up to two frames for the same block.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallerMemberName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = CheckCallerMemberIsCallerFun(exp, cframe, env, globals);
            // startFrame is saved for the deferred CalledFun check.
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, startFrame, env, globals) as Zenletia.Kablok.Runtime.evaluator.streams.Forzable) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
        }

        /// <summary>
        /// Compares the member with CalledFun using equalp and passes the frame through unchanged
        /// when they are equal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCallerMemberIsCalledFun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.CalledFun).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Compares the member with CallerFun using equalp and passes the frame through unchanged
        /// when they are equal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCallerMemberIsCallerFun(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            if (!cframe.getBinding(MigrationSymbols.CallerFun).firstValue().equalp(exp))
            {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Builds an IncludeFunCall form from the bound arguments and the code with both matched
        /// blocks removed. NewCode starts as Code. When BlockType equals EventKeyword, NewCode is
        /// replaced by UnifyEvent applied to two names and Code, each name being StringAppend of
        /// CompName, UnderscoreText and either CallerFun or CalledFun. For CompName c, CallerFun f
        /// and CalledFun g, the names are c, UnderscoreText and f joined, then c, UnderscoreText
        /// and g joined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IncludeCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewCode, env.lookupVariable(MigrationSymbols.Code))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newCode;
            // Only the EventKeyword block type changes NewCode. For any other BlockType, newCode
            // is set to the empty compound and NewCode keeps the value of Code.
            if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.BlockType).crossCons(SExpressionAtoms.EventKeyword.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) newCode = env.setVariable(MigrationSymbols.NewCode, env.lookupVariable(MigrationSymbols.UnifyEvent).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CompName).crossCons(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.CallerFun).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CompName).crossCons(SExpressionAtoms.UnderscoreText.crossCons(env.lookupVariable(MigrationSymbols.CalledFun).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Code).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)); else if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) newCode = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; else newCode = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // Forces every solution of newCode before NewCode is read for the result.
            newCode.forceAllSolutions();
            // The Segment of Prev, Mid and Rest leaves out both matched code blocks: for (p X m Y
            // r) the last argument of the IncludeFunCall form is the segment (p m r).
            return env.lookupVariable(MigrationSymbols.IncludeFunCall).apply(env.lookupVariable(MigrationSymbols.OwnerType).crossCons(env.lookupVariable(MigrationSymbols.CallerFun).crossCons(env.lookupVariable(MigrationSymbols.CalledFun).crossCons(env.lookupVariable(MigrationSymbols.NewCode).crossCons(env.lookupVariable(MigrationSymbols.BlockType).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Prev).crossAppend(env.lookupVariable(MigrationSymbols.Mid).crossAppend(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects
        /// created in this class, with one method per label. Promises with labels 26, 22, 20, 7 and
        /// 5 carry the scan position in state[0] and resume one element later. Promises with labels
        /// 14, 9, 2 and 0 carry the element and the frame before the first alternative. Flatmap
        /// functions receive the current solution frame as arg and their saved values in state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
        switch (label){
        case 26:
        // The state layout is (position, iseg, startFrame, env, globals), matching the
        // GenericPromise constructed in ScanForWidthProperty; .cdr advances past the position
        // already tried.
        return ScanForWidthProperty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        case 25:
        // For a flatmap continuation, arg is the solution frame from the previous step, and state
        // holds the saved tail, env and globals in that order.
        return BindAfterWidthProperty((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 24:
        // Labels 24 and 8 come from the CallXOperator path in apply. Each solution frame is
        // adjoined to this closure's env, and the result is stored in the static
        // InternalFunction.addjoinresult before being passed on; state[0] holds globals.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        return UnifyHandlers(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        case 23:
        return BindOrigCode((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 22:
        return ScanForFirstHandler(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        case 21:
        return MatchAfterFirstHandler((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 20:
        return ScanForSecondHandler(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        case 19:
        return MatchAfterSecondHandler((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 18:
        return BindSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 17:
        return MatchSecondSubTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 16:
        return MatchSecondHandles((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 15:
        return BindSecondDef((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 14:
        // Alternative continuations take no arg: the frame to test was saved in state[1] when the
        // promise was made.
        return CheckSecondDefIsEvent2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        case 13:
        return BindFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 12:
        return MatchFirstSubTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 11:
        return MatchFirstHandles((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 10:
        return BindFirstDef((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 9:
        return CheckFirstDefIsEvent2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        case 8:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        return IncludeCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        case 7:
        return ScanForCallerBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        case 6:
        return MatchAfterCallerBlock((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 5:
        return ScanForCalledBlock(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
        case 4:
        return MatchAfterCalledBlock((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 3:
        return BindMembName2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 2:
        return CheckCalledMemberIsCalledFun((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        case 1:
        return BindMembName1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        case 0:
        return CheckCallerMemberIsCalledFun((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        }
            // Any other label returns null.
            return null;
        }
    
        /// <summary>
        /// Selects which primitive apply runs: 3 is the width rewrite, 2 the handler merge, 1 the
        /// pass-through and 0 the include call. getcopy carries the value over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals on each call instead.
        /// </summary>
        public ReaderPrimitive(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {closureid = cid;}

        /// <summary>
        /// Binds args with the primitive's Bind method and, on success, runs the body on env
        /// adjoined with the first solution frame. For closureids 2 and 0, when exp is
        /// MigrationSymbols.CallXOperator, the body instead runs for every solution through flatmap
        /// with labels 24 and 8. All matches are then produced as a stream rather than only the
        /// first.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sol = null;
            switch(closureid){
            case 3:
                sol = BindPropertiesArgs(args, env, globals);
                 if (sol != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                // Closureid 3 always uses only the first solution, whatever exp is.
                res = ApplyWidthRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sol.getHead()), globals);
                }
                break;
            case 2:
                sol = BindUnifyArgs(args, env, globals);
                 if (sol != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                  // Any exp other than CallXOperator takes only sol.getHead(), the first way the
                  // two handlers matched.
                  if (exp != MigrationSymbols.CallXOperator){
                 res = UnifyHandlers(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sol.getHead()), globals);
                 }
                  else {
                 // Every solution frame is handed to call with label 24, which adjoins it and runs
                 // UnifyHandlers, so each match gives its own rewritten code.
                 res = sol.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, globals as System.Object) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
                 }
                 }
                break;
            case 1:
                sol = BindPassThroughArgs(args, env, globals);
                 if (sol != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                res = PassThrough(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sol.getHead()), globals);
                }
                break;
            case 0:
                sol = BindIncludeCallArgs(args, env, globals);
                 if (sol != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                  if (exp != MigrationSymbols.CallXOperator){
                 res = IncludeCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sol.getHead()), globals);
                 }
                  else {
                 res = sol.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals as System.Object) as Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
                 }
                 }
                break;
            }
            // When the arguments did not bind, CallXOperator gives the empty stream, a SymbolAtom
            // exp is returned as it is, and any other exp raises OutOfTheLanguageException. For a
            // closureid outside 0 to 3, sol stays null, this check is skipped and null is
            // returned.
            if (sol==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
             if (exp==MigrationSymbols.CallXOperator){ 
            res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
            // Returning the SymbolAtom leaves the expression unevaluated when this primitive does
            // not apply to it.
            res = exp;
            } else {
              // Reached only when the arguments failed to bind and exp is neither CallXOperator
              // nor a SymbolAtom.
              throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            }
            return res;
        }
        /// <summary>
        /// Copies keep closureid but use the given env. They pass null for globals, which the
        /// constructor does not store.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ReaderPrimitive(closureid, env, null);
        }
    }
}

/*
 * Pattern-matching code that walks list-shaped s-expressions and returns lazy streams of frames,
 * each frame being one way the input fits. The segment methods (those taking iseg) try every split
 * of a list in turn: the prefix from iseg up to the current cell is bound as a SegmentAtom under a
 * registry symbol, and the suffix goes to a head matcher. The first non-empty result is
 * interleaved with a GenericPromise that carries the current position, the start and the frame
 * from before that binding. Functor checks use WfeHelper.wfeFunctorCheckExpression with a marker
 * symbol, and the leaf checks succeed by returning the current frame when their single operand
 * equalp the first value bound to XSymbol. Any mismatch yields KStream.theEmptyStream, which
 * callers compare by reference to decide whether to keep searching.
 */
namespace Zenletia.VBUpgrade.Closures25
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using DateTime = System.DateTime;
    using Math = System.Math;
    
    public partial class CompiledClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {


        /// <summary>
        /// Entry point for the S6 segment search: starting and current positions are both exp, so
        /// the first split tried binds an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeries(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateSeriesFrom(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Tries each split point of exp, from left to right. Only the split whose suffix is a
        /// single element can succeed, because EvaluateFirstForm rejects anything else. Trace for
        /// (a b c): the suffix (a b c) fails, then (b c) with the prefix (a), then (c) with the
        /// prefix (a b); if c is a matching SeqMarker form, the frame leaves S6 bound to (a b).
        /// Otherwise exp reaches nil, the segment covers all of (a b c), and the final call returns
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeriesFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            // Keeps the caller's frame, without the S6 binding, for the deferred promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            // The segment starts empty (start and end both at exp) and is widened in place by
            // setEnd as the loop advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // The binding holds this same segA object, which the loop below widens with setEnd
            // before each later attempt.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S6, segA));

            // Each pass checks one split point: the prefix is iseg up to exp, and the suffix is
            // exp onward.
            while (exp != Compound.nil)
            {
                // On the first non-empty match, the rest of the search is not run here. It is
                // wrapped in promise 28 with exp, iseg and defcframe and interleaved after the
                // current result, so later splits are produced only when the stream is read
                // further.
                if ((result = EvaluateFirstForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[]{exp, iseg, defcframe, env, globals}));
                
                // Moves the split one cell right and widens the bound segment to match, so the
                // prefix grows by one element per failed attempt.
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // With exp now nil, EvaluateFirstForm returns the empty stream, so this call only
            // gives the result when no split matched.
            return EvaluateFirstForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains. Empty or longer lists give the empty
        /// stream, which is what makes the S6 search accept just the last-element split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateCheckedFunctor(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a form whose functor is SeqMarker. A null result from the helper means no match
        /// and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
            {
                // The helper's non-null result is treated as a Compound, and only its operands
                // (the cdr) are matched further.
                return EvaluateOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the S7 segment search over the operands of a SeqMarker form, with the start and
        /// current position both at the first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateAllForms(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Same split search as EvaluateSeriesFrom, but it binds S7 and hands each suffix to
        /// EvaluateFlatMapped, which can match a suffix of any length. Its deferred continuation is
        /// promise 27, which carries defcframe rather than the frame extended with S7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // The bound SegmentAtom is the same object that setEnd widens on each failed split.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S7, segA));

            while (exp != Compound.nil)
            {
                // A non-empty match for this suffix returns at once, with the remaining splits
                // deferred through promise 27.
                if ((result = EvaluateFlatMapped(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 27, new object[]{exp, iseg, defcframe, env, globals}));
                
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // For a nil suffix, EvaluateFlatMapped gives the empty stream, so this call returns
            // empty after every split has failed.
            return EvaluateFlatMapped(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element of exp as a GotoMarker form. Each frame that match yields is
        /// passed to internal function 26 together with the rest of the list (exp.cdr), env and
        /// globals. A nil list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatMapped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // flatmap combines the streams function 26 returns for each frame produced by
                // EvaluateFunctorForm. If the head does not match, there are no frames to pass on.
                return EvaluateFunctorForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the S8 segment search, with the prefix initially empty at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateTailForms(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Split search that binds S8 and matches each suffix with EvaluateTailHead. Its deferred
        /// continuation is promise 25, which carries the original start iseg and the frame from
        /// before the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S8, segA));

            while (exp != Compound.nil)
            {
                // The first suffix whose head matches ends the loop, and later splits are left to
                // promise 25.
                if ((result = EvaluateTailHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, new object[]{exp, iseg, defcframe, env, globals}));
                
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // Reached only after all splits failed; a nil suffix makes EvaluateTailHead return the
            // empty stream.
            return EvaluateTailHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the list's first element as a LabelMarker form and flatmaps each resulting frame
        /// into internal function 24, with the remaining elements, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateWfeCheckedHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Wrapper that passes exp as both the segment start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S9 to the whole of exp, from exp through to nil, with no split search, and returns
        /// the extended frame as a one-result stream. The iseg argument is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S9, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
        }
        
        /// <summary>
        /// Matches a form headed by LabelMarker and checks its operands against the value bound to
        /// XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWfeCheckedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.LabelMarker)) != null)
            {
                return CheckQuotedOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only with exactly one operand that is equalp to the first value of the XSymbol
        /// binding in cframe. Success returns the frame unchanged, so no new bindings are added.
        /// For example, (label L) matches when XSymbol's first value equalp L.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuotedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length test comes first, so exp.car is compared only when exactly one operand is
            // present.
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car))
            {
                // The frame itself serves as the result stream on success.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        
        
        /// <summary>
        /// Matches a form headed by GotoMarker, and then applies the same single-operand XSymbol
        /// check through CheckOperandForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.GotoMarker)) != null)
            {
                return CheckOperandForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same test as CheckQuotedOperand: one operand equalp the first XSymbol value returns
        /// cframe; anything else, including zero or several operands, returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolRegistry.XSymbol).firstValue().equalp(exp.car))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a form headed by PropGetMarker and starts the S1 segment search over its
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PropGetMarker)) != null)
            {
                return EvaluateAssertOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the S1 split search with an empty prefix at the first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateAssertSegments(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Split search that binds S1 and passes each suffix to EvaluateAssertHead, which accepts
        /// only a single element. In effect, everything but the last operand ends up in the S1
        /// segment. The remaining splits are deferred through promise 23.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // segA is shared with this binding and is widened in place by setEnd below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, segA));

            while (exp != Compound.nil)
            {
                if ((result = EvaluateAssertHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[]{exp, iseg, defcframe, env, globals}));
                
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // EvaluateAssertHead with nil returns the empty stream, so this yields empty when no
            // split matched.
            return EvaluateAssertHead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires exactly one remaining element and matches it as a SeqMarker form through
        /// EvaluateAssertFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateAssertFunctor(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a SeqMarker form inside the PropGetMarker operands and passes its operands on to
        /// the S2 search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
            {
                return EvaluateNestedOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the S2 split search with start and current position both at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateNestedSegments(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Split search that binds S2 and hands each suffix to EvaluateNestedFlatmap. Its deferred
        /// continuation is promise 22, which carries defcframe, the frame before the S2 binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, segA));

            while (exp != Compound.nil)
            {
                // A non-empty match returns at once, with promise 22 holding the remaining splits.
                if ((result = EvaluateNestedFlatmap(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[]{exp, iseg, defcframe, env, globals}));
                
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // A nil suffix makes EvaluateNestedFlatmap return the empty stream.
            return EvaluateNestedFlatmap(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element with EvaluateNestedElement and flatmaps each resulting frame
        /// into internal function 21, with the remaining elements, env and globals. A nil list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateNestedElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the S3 split search, with the prefix initially empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return EvaluateNestedBindings(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Split search that binds S3 and matches each suffix with EvaluateNestedTail, deferring
        /// the remaining splits through promise 20 with the original start and frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame defcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
            segA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S3, segA));

            while (exp != Compound.nil)
            {
                // The first non-empty suffix match is returned, interleaved with promise 20.
                if ((result = EvaluateNestedTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[]{exp, iseg, defcframe, env, globals}));
                
                exp = exp.cdr;
                segA.setEnd(exp);
            }
            // Reached only when no split matched, and it returns the empty stream because
            // EvaluateNestedTail rejects nil.
            return EvaluateNestedTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element with EvaluateNestedTailElement and flatmaps each frame into
        /// internal function 19 along with exp.cdr, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                return EvaluateNestedTailElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Wrapper that passes exp as both the start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return BindNestedSegment(exp, exp, cframe, env, globals);
        }

        
        
        
        /// <summary>
        /// Binds S4 to the whole remaining list, from exp to nil, and returns the extended frame as
        /// the only result. As in BindSegmentAtom, no split search is done and iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
        }
    }
}

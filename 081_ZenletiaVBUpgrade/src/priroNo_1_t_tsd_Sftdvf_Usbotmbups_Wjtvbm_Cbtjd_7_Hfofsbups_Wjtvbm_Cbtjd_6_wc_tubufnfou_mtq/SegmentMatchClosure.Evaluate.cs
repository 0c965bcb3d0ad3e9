/*
 * Builds a new term from a matched input by pattern matching over lazily evaluated streams of
 * binding frames. Evaluate first computes a condition term with EvaluateBody and stores it under
 * IfCode, then assembles its output by applying looked-up functions to lists built with crossCons
 * and ended by Compound.nil. EvaluateBody matches the head of the SetArgs value against a nested
 * pattern through a chain of methods: each one checks a functor symbol and passes that form's
 * arguments to the next. The segment methods try every split of an argument list and interleave
 * the resulting frame streams with deferred promises. WellKnownAtoms holds two lazily filled
 * compounds that every call shares.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Produces Segment(SetPropertyMarker(Attributes ++ (Seq(If(IfCode, SetStmt,
        /// ElseMarker(LetStmt)))))). Each argument list is built by crossCons onto Compound.nil,
        /// and crossAppend joins the Attributes value with the one-element Seq list. IfCode has to
        /// be defined before this expression runs, because the expression reads it back by lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.IfCodeSymbol, EvaluateBody(env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.IfSymbol).apply(env.lookupVariable(SymbolRegistry.IfCodeSymbol).crossCons(env.lookupVariable(SymbolRegistry.SetStmtSymbol).crossCons(env.lookupVariable(SymbolRegistry.ElseMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.LetStmtSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Returns one of two condition terms. If the SetArgs head matches the pattern, the result
        /// is And(Call(...), Not(TypeofIs(...))). Otherwise it is the bare
        /// Call(IdMarker(IsReferenceMethodName),
        /// ParamMarker(IdMarker(GenerateCaseSensitiveValueString()))) term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the SetArgs value is matched. The rest of that value is never
            // examined here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.SetArgsSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, fallback, match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from an empty frame. The result is a stream of frames, one per way
            // the pattern fits, or theEmptyStream when nothing fits.
            match = EvaluateHeadedBody(head, emptyFrame, env, globals);
            // The test is a reference comparison against the shared empty-stream instance. Only
            // the first solution is used (getHead below), so any later frames in the stream are
            // never read.
            if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // Adjoining the matched frame means that every lookup below also sees the bindings
            // that the match added, such as S1, S2, EwisSet and Args.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable andFn = env.lookupVariable(SymbolRegistry.AndSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(SymbolRegistry.CallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarkerFn = env.lookupVariable(SymbolRegistry.IdMarkerSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idMarkerArgs;
            // Built on first use and then reused by every later call, including the no-match
            // branch. Both branches therefore pass the same compound object.
            if (WellKnownAtoms.CachedCompound04 != null) idMarkerArgs = WellKnownAtoms.CachedCompound04; else {
                idMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.IsReferenceMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                WellKnownAtoms.CachedCompound04 = idMarkerArgs;
            }
            // Call(IdMarker(IsReferenceMethodName),
            // ParamMarker(IdMarker(GenerateCaseSensitiveValueString()))).
            // GenerateCaseSensitiveValueString is applied to an empty argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callResult = callFn.apply(idMarkerFn.apply(idMarkerArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notFn = env.lookupVariable(SymbolRegistry.NotSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeofIsFn = env.lookupVariable(SymbolRegistry.TypeofIsSymbol);
            // A separate application of GenerateCaseSensitiveValueString, independent of the one
            // inside callResult. It becomes the first operand of TypeofIs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarkerCall = env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn = env.lookupVariable(SymbolRegistry.UserTypeSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound stringArgs;
            // Same lazy caching as CachedCompound04, holding a one-element list of StringKeyword
            // for UserType.
            if (WellKnownAtoms.CachedCompound03 != null) stringArgs = WellKnownAtoms.CachedCompound03; else {
                stringArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.StringKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                WellKnownAtoms.CachedCompound03 = stringArgs;
            }
            // Combines the two parts as And(callResult, Not(TypeofIs(idMarkerCall,
            // UserType(String)))).
            result = andFn.apply(callResult.crossCons(notFn.apply(typeofIsFn.apply(idMarkerCall.crossCons(userTypeFn.apply(stringArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
            // No match: an empty frame is adjoined, so lookups resolve exactly as they would in
            // env alone.
            fallback = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fallback.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(SymbolRegistry.CallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarkerFn = env.lookupVariable(SymbolRegistry.IdMarkerSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idMarkerArgs;
            if (WellKnownAtoms.CachedCompound04 != null) idMarkerArgs = WellKnownAtoms.CachedCompound04; else {
                idMarkerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WellKnownAtoms.IsReferenceMethodName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                WellKnownAtoms.CachedCompound04 = idMarkerArgs;
            }
            // The same Call term as callResult in the match branch, without the And/Not clause.
            result = callFn.apply(idMarkerFn.apply(idMarkerArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.IdMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            return result;
        }
        
        /// <summary>
        /// Matches a form headed by ArgsMarker and hands its argument list to the segment matcher.
        /// Any other shape yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression means the functor matched. That
            // result is then treated as a Compound whose cdr holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarkerSymbol)) != null) {
            return ProcessFormList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passing the same list as both the segment start and the current position makes S1
            // begin as an empty prefix.
            return InterleaveForms(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S1 to a growing prefix of the list and requires the remainder to match
        /// EvaluateSingleForm. For the list (a b c): (a b c) fails because more than one element is
        /// left, (b c) with S1=[a] fails, and (c) with S1=[a b] reaches EvaluateHeadedForm(c). So
        /// S1 takes everything but the last element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // The segment spans from iseg up to, but not including, exp. It is empty at the start.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds this segment object itself. setEnd below extends it in place, so
            // the frame sees the longer prefix without being rebound.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1Symbol, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            result = EvaluateSingleForm(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
            // The promise captures the current position, iseg and frame0, the frame from before S1
            // was bound. The remaining splits are then produced only when the stream is read past
            // these matches, and interleave alternates between the two sources.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable rest = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, frame0, env, globals });
            return matches.interleave(rest);
            }
            else {
            exp = exp.cdr;
            // Moves the segment end to the new position so that S1 covers one more element.
            segment.setEnd(exp);
            }
            }
            // Reached only when no split produced a match. With exp at Compound.nil,
            // EvaluateSingleForm returns theEmptyStream.
            return EvaluateSingleForm(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only when exactly one element remains. It fails for nil, and for any list
            // whose cdr is not nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return EvaluateHeadedForm(exp.car, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matches a Variable-headed form and passes its arguments on to a second segment
            // search.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableSymbol)) != null) {
            return EvaluateFormArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S2 segment empty at the head of the Variable form's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveArguments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works the same way as InterleaveForms, but binds S2 and uses promise index 7. S2 takes
        /// all arguments but the last, and the last must be an Object form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2Symbol, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            result = EvaluateSingleArgument(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
            // As in InterleaveForms, the promise resumes from frame0, so a later split never
            // inherits this S2 binding.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable rest = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, frame0, env, globals });
            return matches.interleave(rest);
            }
            else {
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            }
            // Only reached after every split failed. With exp at nil, this returns theEmptyStream.
            return EvaluateSingleArgument(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly one remaining element is required, as in EvaluateSingleForm.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return EvaluateArgumentHead(exp.car, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The last Variable argument must be headed by Object.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ObjectSymbol)) != null) {
            return FrameIfExhausted(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the Object form has no arguments. In that case the accumulated frame
        /// itself is returned as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a list of patterns in sequence. The first item is matched from an empty frame,
        /// and each resulting frame is fed through flatmap to the continuation at index 5, together
        /// with the remaining items, env and globals. An empty list yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinStreams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = EvaluateFirstOperand(exp.car, emptyFrame, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals });
            return firstMatches.flatmap(continuation);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a one-element list whose only element is a Seq form with no arguments. That
        /// form then yields the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return EvaluateHeadItem(exp.car, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The functor must be Seq. Its arguments go to FrameIfTailEmpty, which accepts only an
            // empty list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null) {
            return FrameIfTailEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty argument list returns the frame as the single solution. Any argument makes the
        /// match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfTailEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Also checks for Seq, but unlike EvaluateHeadItem it passes the arguments to a segment
        /// search rather than requiring them to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqSymbol)) != null) {
            return EvaluateOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts the EwisSet segment empty at the head of the Seq arguments.
            return InterleaveOperands(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds EwisSet to all Seq arguments but the last. The last must be a MethodMarker form.
        /// The search runs as in InterleaveForms and uses promise index 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EwisSetSymbol, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            result = EvaluateLastOperand(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
            // Captures frame0 so that deferred splits start without the current EwisSet binding.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable rest = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, frame0, env, globals });
            return matches.interleave(rest);
            }
            else {
            exp = exp.cdr;
            segment.setEnd(exp);
            }
            }
            // With exp at nil, EvaluateLastOperand returns theEmptyStream.
            return EvaluateLastOperand(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Succeeds only on a one-element remainder, as in the other single-element checks.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return EvaluateTaggedForm(exp.car, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTaggedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The last operand must be headed by MethodMarker. Its arguments are handed to
            // BindThirdArgument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null) {
            return BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips two arguments, binds Args to the third, and passes what follows to
        /// MatchRepeatedTail. For (x y z w), x and y are skipped, Args=z, and the tail (w) is
        /// matched. Fewer than three arguments yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool tmp0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmp0) {
            exp = exp.cdr;
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmp0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmp0) {
            exp = exp.cdr;
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            tmp0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!tmp0) {
            // Only the third argument is bound. The first two are accepted whatever they are.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgsSymbol, exp.car));
            exp = exp.cdr;
            }
            else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The tail is passed as both the segment start and the current position, so any
            // segment that MatchRepeatedTail builds begins empty.
            return MatchRepeatedTail(exp, exp, cframe, env, globals);  
        }

    }
}

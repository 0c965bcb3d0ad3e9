/*
 * Implements four rewrite rules over a list-shaped object description: a type element, a name,
 * then property forms. closureid picks the rule, and apply runs it. Each matcher starts from an
 * empty PairFrame and walks the list, binding variables such as Type, Name, Props, S0 and S1, and
 * produces a stream of frames. Alternatives are combined with flatmap and lazy interleave.
 * Continuations are GenericInternalFunction or GenericPromise objects that carry a numeric label
 * and a state array; the stream code calls back into call, which uses the label to resume the
 * right method. On success a builder adjoins the matched frame to the closure environment and
 * applies the VbObjectMarker function to a rebuilt list.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.utils;
    using Kablok.Runtime.exceptions;
    using Kablok.Runtime.matcher;
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    /// <summary>
    /// Rule closure driven by closureid. Each SegmentAtom bound in a frame records a start cell and
    /// an end cell of the input list, and stands for the elements from start up to but not
    /// including end. MatchBoundSegmentItems reads it exactly that way, walking from start until it
    /// reaches end by reference.
    /// </summary>
    [Serializable]
    public class PatternMatchClosure: ClosureAtom {
        
        /// <summary>
        /// Entry point for rule 3. An empty args list gives the empty stream, which apply treats as
        /// no match. Otherwise the first element goes to BindElementToVariable as Type, and each
        /// frame that comes out continues through label 20 with the remaining elements.
        /// </summary>
        public Flowable MatchLeadingPattern(Compound exp, Environment env, Globals globals) {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.BindElementToVariable(exp.car, emptyFrame, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 20, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the second input element as Name with no check on its shape. It then calls
        /// MatchSegmentWithEnd with both the segment start and the current position at the rest, so
        /// Props starts out empty. A list with only one element gives no frame.
        /// </summary>
        public Flowable BindFirstPatternElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Name, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentWithEnd(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Absorbs every remaining element into the Props segment, as long as none of them matches
        /// the excluded form that MatchNonEmptySegmentItem tests for. Each accepted element
        /// advances exp and moves the segment end with it, so when the list runs out Props covers
        /// everything after Name. Example: a rest of (a b) ends with Props spanning a and b. If b
        /// is a VbProp form whose first argument is StyleName, the whole match fails.
        /// </summary>
        public Flowable MatchSegmentWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable aseg;
            Frame old;
            SegmentAtom segment;
            aseg = null;
            // old is the frame without the Props binding, and the exclusion test runs against it.
            // Rest is therefore unbound there, so MatchRestAfterTag takes its capture path.
            old = cframe;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Props, ((Flowable)(segment))));
            while ((exp != Compound.nil)) {
                // A non-empty result means the element passed the negated test. The empty stream
                // means the element matched the excluded form.
                if (((aseg = this.MatchNonEmptySegmentItem(exp.car, old, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    // MatchNonEmptySegmentItem hands back the frame it was given, so old stays the
                    // same frame on this branch. A result with several frames would instead be
                    // resumed frame by frame through label 19, which re-enters this method with
                    // exp already advanced and the same iseg start.
                    if (aseg.isSingletonStream()) {
                        old = ((Frame)(aseg.getHead()));
                    }
                    else {
                        return aseg.flatmap(((InternalFunction)(new GenericInternalFunction(this, 19, new Object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}))));
                    }
                }
                else {
                    // Reached when an element matches the excluded form. exp is not nil at this
                    // point, so MatchEmptyEndFrame yields the empty stream and the rule gives no
                    // frame.
                    return this.MatchEmptyEndFrame(exp, cframe, env, globals);
                }
                // Moves the end of the SegmentAtom already stored in cframe, so the Props binding
                // grows in place as each element is accepted.
                segment.setEnd(exp);
            }
            // Here exp is nil, so the frame carrying the full Props segment comes back as the
            // single result.
            return this.MatchEmptyEndFrame(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works as a negation. It yields the empty stream when the element matches
        /// MatchWrappedTail, and otherwise returns the incoming frame unchanged. Bindings made
        /// during the test are dropped either way.
        /// </summary>
        public Flowable MatchNonEmptySegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((this.MatchWrappedTail(exp, cframe, env, globals) != KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with cframe only once the whole list has been consumed.
        /// </summary>
        public Flowable MatchEmptyEndFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Proceeds only when WfeHelper.wfeFunctorCheckExpression with VbProp returns non-null. The
        /// returned value is cast to Compound and its cdr, the argument list, is matched next. Any
        /// other expression gives the empty stream.
        /// </summary>
        public Flowable MatchWrappedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return this.MatchRestAfterTag(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must equal StyleName, and an empty argument list fails. The arguments
        /// after it are then either compared with an existing Rest binding or captured as a new
        /// Rest segment.
        /// </summary>
        public Flowable MatchRestAfterTag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.car.equalp(SexpressionAtomTable.StyleName) == true))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // If Rest is already bound in cframe, the remaining arguments must reproduce its
            // elements exactly. Otherwise they are captured as a new segment.
            if ((cframe.getValue(ParserSymbols.Rest) != null)) {
                return this.MatchBoundSegmentItems(exp, cframe, env, globals);
            }
            else {
                return this.MatchSegmentAgainstBinding(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds Rest to a segment of the arguments and looks for an end position where
        /// MatchEmptyEnd succeeds. Inside the loop exp is never nil, so each MatchEmptyEnd call
        /// there gives the empty stream and the loop just extends the segment. After the loop, Rest
        /// covers all the arguments and the frame is returned. Example: arguments (x y) end with
        /// Rest spanning x and y.
        /// </summary>
        public Flowable MatchSegmentAgainstBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame old;
            Flowable aseg;
            SegmentAtom segment;
            old = cframe;
            aseg = null;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, ((Flowable)(segment))));
            while ((exp != Compound.nil)) {
                // A hit would be returned together with a lazy promise under label 18. That
                // promise retries one element further, starting again from old, the frame that has
                // no Rest binding.
                if ((aseg = this.MatchEmptyEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return aseg.interleave(((Forzable)(new GenericPromise(this, 18, new Object[] {
                                    exp,
                                    iseg,
                                    old,
                                    env,
                                    globals}))));
                }
                exp = exp.cdr;
                // Moves the end of the segment already bound in cframe, so Rest grows in place.
                segment.setEnd(exp);
            }
            return this.MatchEmptyEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the arguments one by one, using equalp, with the SegmentAtom bound to Rest. It
        /// walks from the segment's start cell until it reaches the end cell by reference. A
        /// mismatch, or running out of arguments first, gives the empty stream, and
        /// MatchBoundSegmentEnd then requires that nothing is left over. Example: Rest spanning (1
        /// 2) matches arguments (1 2) but not (1) or (1 2 3).
        /// </summary>
        public Flowable MatchBoundSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound old;
            Compound istart;
            Sexp valbindng;
            SegmentAtom sbi;
            old = null;
            istart = null;
            valbindng = cframe.getBinding(ParserSymbols.Rest).firstValue();
            if ((valbindng is SegmentAtom)) {
                sbi = ((SegmentAtom)(valbindng));
                old = sbi.getEnd();
                istart = sbi.getStart();
            }
            else {
                // A Rest value that is not a SegmentAtom raises an exception instead of counting
                // as a mismatch.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The loop compares references, so it depends on end being a cell inside the same list
            // that start walks through.
            while ((istart != old)) {
                if ((exp != Compound.nil)) {
                    if ((exp.car.equalp(istart.car) != true)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
                istart = istart.cdr;
                exp = exp.cdr;
            }
            return this.MatchBoundSegmentEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe only when the comparison used up all the arguments.
        /// </summary>
        public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Terminal check for the Rest segment: it returns cframe only at the end of the list.
        /// </summary>
        public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the whole first element as Type before checking its shape. The shape checks then
        /// run through label 17, with the element kept in the state array. Those checks add no
        /// bindings, so the Type value is what the builder later reads.
        /// </summary>
        public Flowable BindElementToVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res;
            res = null;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 17, new Object[] {
                            exp,
                            env,
                            globals}))));
        }
        
        /// <summary>
        /// Forwarding step reached through label 17.
        /// </summary>
        public Flowable MatchInterleavedEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchInterleavedElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts the type element in either of two shapes. The first is a TypeMarker form around
        /// CommandButtonName. The second, produced lazily by the label 16 promise, is a
        /// TypeDotMarker form whose two arguments are IdMarker forms for VBName and
        /// CommandButtonName. interleave merges the frames from both alternatives, and okc keeps
        /// the incoming frame for the second one.
        /// </summary>
        public Flowable MatchInterleavedElements(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame okc;
            Flowable res;
            okc = cframe;
            res = null;
            res = this.MatchWrappedHead(exp, cframe, env, globals);
            return res.interleave(((Forzable)(new GenericPromise(this, 16, new Object[] {
                            exp,
                            okc,
                            env,
                            globals}))));
        }
        
        /// <summary>
        /// Forwarding step reached through the label 16 promise. It receives the saved frame rather
        /// than a stream element.
        /// </summary>
        public Flowable MatchSexpEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchWrappedArgument(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Second alternative: the element must be a TypeDotMarker functor form, and its argument
        /// list goes on to MatchArgumentTail.
        /// </summary>
        public Flowable MatchWrappedArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)) {
                return this.MatchArgumentTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an IdMarker form naming VBName. For each frame that check
        /// yields, label 15 tests the remaining arguments. An empty argument list fails.
        /// </summary>
        public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchWrappedOperandList(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 15, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The remaining arguments must be exactly one element. Zero elements, or two or more, give
        /// the empty stream. That single element must be an IdMarker form for CommandButtonName.
        /// </summary>
        public Flowable MatchSingleArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            return this.MatchWrappedOperand(exp.car, cframe, env, globals);
        }
        
        /// <summary>
        /// Unwraps an IdMarker functor form so that MatchOperandTail can test its argument.
        /// </summary>
        public Flowable MatchWrappedOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return this.MatchOperandTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, equal to CommandButtonName, and then returns the frame
        /// unchanged.
        /// </summary>
        public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.CommandButtonName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Unwraps an IdMarker functor form so that MatchOperandSingleTail can check its argument
        /// against VBName.
        /// </summary>
        public Flowable MatchWrappedOperandList(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)) {
                return this.MatchOperandSingleTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, equal to VBName. On success the frame passes through
        /// unchanged.
        /// </summary>
        public Flowable MatchOperandSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.VBName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// First alternative for the type element: it must be a TypeMarker functor form.
        /// </summary>
        public Flowable MatchWrappedHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)) {
                return this.MatchHeadTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The form's only argument must equal CommandButtonName. Extra arguments fail.
        /// </summary>
        public Flowable MatchHeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.CommandButtonName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builder for rule 3, called with an environment in which the matched frame is adjoined.
        /// It applies the VbObjectMarker function to a list built by chaining crossCons and
        /// crossAppend from Type, Name, a property made by applying VbProp to (StyleName 0 FALSE),
        /// and then the Props elements, in that order.
        /// </summary>
        public Flowable ApplyRootSequence(Environment env, Globals globals) {
            Compound unsetStyle;
            // The (StyleName 0 FALSE) argument list is built on first use and cached in
            // SexpressionAtomTable.UnsetCompound55, and later calls reuse that same compound.
            if ((SexpressionAtomTable.UnsetCompound55 != null)) {
                unsetStyle = SexpressionAtomTable.UnsetCompound55;
            }
            else {
                unsetStyle = new Compound(SexpressionAtomTable.StyleName, new Compound(SexpressionAtomTable.Integer0, new Compound(Globals.FALSE, Compound.nil)));
                SexpressionAtomTable.UnsetCompound55 = unsetStyle;
            }
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(unsetStyle, null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Entry point for rule 2. The first element is bound as Type and must be a TypeMarker form
        /// for LabelName (labels 10 and 13). The second element becomes Name, and the rest is
        /// searched for a property that the builder will leave out.
        /// </summary>
        public Flowable MatchTopLevelSequence(Compound exp, Environment env, Globals globals) {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchLeadingBinding(exp.car, emptyFrame, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 13, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the second element as Name and starts MatchSegmentRest with an empty S0 over the
        /// rest. A one-element list gives no frame.
        /// </summary>
        public Flowable BindSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Name, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds splits of the rest into S0 and S1. S0 holds the elements before a property that
        /// MatchSegmentTailItems accepts, and S1 holds everything after that property. The loop
        /// extends S0 one element at a time until a split works. Example: for a rest of (p q r)
        /// where q is the target, S0 is (p) and S1 is (r). A later target position would come
        /// lazily from the promise.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame old;
            Flowable aseg;
            SegmentAtom segment;
            old = cframe;
            aseg = null;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S0, ((Flowable)(segment))));
            while ((exp != Compound.nil)) {
                if ((aseg = this.MatchSegmentTailItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The label 12 promise resumes the search one position further, starting from
                    // old, the frame without S0. It builds a fresh SegmentAtom, so the S0 object
                    // held by frames already produced keeps its end.
                    return aseg.interleave(((Forzable)(new GenericPromise(this, 12, new Object[] {
                                    exp,
                                    iseg,
                                    old,
                                    env,
                                    globals}))));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so this call yields the empty stream, meaning no target property
            // was found.
            return this.MatchSegmentTailItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element at the current position must match MatchWrappedSegmentHead. Each frame that
        /// results then gets S1 bound, through label 11, to the elements after that position.
        /// </summary>
        public Flowable MatchSegmentTailItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchWrappedSegmentHead(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 11, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwarding step reached through label 11. It passes the remaining elements on as the S1
        /// span.
        /// </summary>
        public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindSegmentAll(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 spans from exp to the end of the list, with an end of nil. The iseg parameter is not
        /// read.
        /// </summary>
        public Flowable BindSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(ParserSymbols.S1, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// The candidate property must be a VbProp functor form.
        /// </summary>
        public Flowable MatchWrappedSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return this.MatchSegmentLengthThree(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The VbProp form must have exactly three arguments: AutoSizeName, then FALSE, then any
        /// value, which is bound to DefaultFlag1. Example: (AutoSizeName FALSE v) binds
        /// DefaultFlag1 to v. Both (AutoSizeName TRUE v) and any four-argument form give the empty
        /// stream.
        /// </summary>
        public Flowable MatchSegmentLengthThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 3)) {
                if ((exp.car.equalp(SexpressionAtomTable.AutoSizeName) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(Globals.FALSE) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element as Type for rule 2. The label 10 continuation then checks that
        /// it is a TypeMarker form for LabelName.
        /// </summary>
        public Flowable MatchLeadingBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res;
            res = null;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 10, new Object[] {
                            exp,
                            env,
                            globals}))));
        }
        
        /// <summary>
        /// Forwarding step reached through label 10.
        /// </summary>
        public Flowable MatchWrappedForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchWrappedFormChecked(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The type element must be a TypeMarker functor form.
        /// </summary>
        public Flowable MatchWrappedFormChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)) {
                return this.MatchFormTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The form must have exactly one argument, equal to LabelName.
        /// </summary>
        public Flowable MatchFormTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.LabelName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builder for rule 2. It applies VbObjectMarker to Type, Name, the S0 elements and the S1
        /// elements, so the matched AutoSizeName property is absent from the rebuilt list.
        /// </summary>
        public Flowable ApplyBindingsFrame(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Entry point for rule 1. The type element must be a TypeMarker form for LabelName. After
        /// the name, the rest is searched for a BorderStyleName property whose second argument is
        /// Integer0. Continuations run through labels 5, 8, 7 and 6.
        /// </summary>
        public Flowable MatchTopLevelPair(Compound exp, Environment env, Globals globals) {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchPairBinding(exp.car, emptyFrame, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 8, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the second element as Name and starts MatchPairSegment with an empty S0. A
        /// one-element list gives no frame.
        /// </summary>
        public Flowable BindPairStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Name, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.MatchPairSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as MatchSegmentRest, but for the BorderStyleName target. S0 grows
        /// until MatchPairElements accepts the element at exp. That hit is interleaved with the
        /// label 7 promise, which retries one position further from the frame without S0, using a
        /// new SegmentAtom.
        /// </summary>
        public Flowable MatchPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame old;
            Flowable aseg;
            SegmentAtom segment;
            old = cframe;
            aseg = null;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S0, ((Flowable)(segment))));
            while ((exp != Compound.nil)) {
                if ((aseg = this.MatchPairElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return aseg.interleave(((Forzable)(new GenericPromise(this, 7, new Object[] {
                                    exp,
                                    iseg,
                                    old,
                                    env,
                                    globals}))));
                }
                // Advance past a non-matching element and extend the S0 segment already bound in
                // cframe.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so this call yields the empty stream, meaning no BorderStyleName
            // property was found.
            return this.MatchPairElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element at the current position must pass MatchPairHead. Each frame that results
        /// gets S1 bound to the elements after it, through label 6.
        /// </summary>
        public Flowable MatchPairElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchPairHead(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 6, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwarding step reached through label 6.
        /// </summary>
        public Flowable MatchPairSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindPairSegmentAll(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 spans from exp to the end of the list. The iseg parameter is not read.
        /// </summary>
        public Flowable BindPairSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(ParserSymbols.S1, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// The candidate property must be a VbProp functor form.
        /// </summary>
        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return this.MatchPairTriple(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly three arguments: BorderStyleName, then Integer0, then any value, which
        /// is bound to DefaultFlag1. A first argument that differs, or a second argument other than
        /// Integer0, gives the empty stream.
        /// </summary>
        public Flowable MatchPairTriple(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 3)) {
                if ((exp.car.equalp(SexpressionAtomTable.BorderStyleName) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(SexpressionAtomTable.Integer0) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element as Type for rule 1. The label 5 continuation then checks its
        /// shape.
        /// </summary>
        public Flowable MatchPairBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res;
            res = null;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 5, new Object[] {
                            exp,
                            env,
                            globals}))));
        }
        
        /// <summary>
        /// Forwarding step reached through label 5.
        /// </summary>
        public Flowable MatchPairWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchPairWrappedChecked(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The type element must be a TypeMarker functor form.
        /// </summary>
        public Flowable MatchPairWrappedChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)) {
                return this.MatchPairEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The form must have exactly one argument, equal to LabelName.
        /// </summary>
        public Flowable MatchPairEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.LabelName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builder for rule 1. It rebuilds the object from Type, Name, S0 and S1, leaving out the
        /// matched BorderStyleName property.
        /// </summary>
        public Flowable ApplyPairBindings(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Entry point for rule 0. The type element must be a TypeMarker form for LabelName. The
        /// rest is searched for an EnabledName property whose second argument is TRUE.
        /// Continuations run through labels 0, 3, 2 and 1.
        /// </summary>
        public Flowable MatchBodyTopLevel(Compound exp, Environment env, Globals globals) {
            Frame emptyFrame;
            emptyFrame = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.BindBodyLeading(exp.car, emptyFrame, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 3, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the second element as Name and starts MatchBodySegment with an empty S0. A
        /// one-element list gives no frame.
        /// </summary>
        public Flowable BindBodyStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Name, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.MatchBodySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as MatchSegmentRest, but for the EnabledName target. The first split
        /// found is returned at once, and the label 2 promise produces later splits from the frame
        /// without S0, each with a new SegmentAtom.
        /// </summary>
        public Flowable MatchBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame old;
            Flowable aseg;
            SegmentAtom segment;
            old = cframe;
            aseg = null;
            segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S0, ((Flowable)(segment))));
            while ((exp != Compound.nil)) {
                if ((aseg = this.MatchBodyElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return aseg.interleave(((Forzable)(new GenericPromise(this, 2, new Object[] {
                                    exp,
                                    iseg,
                                    old,
                                    env,
                                    globals}))));
                }
                // Advance past a non-matching element and extend the S0 segment bound in cframe.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so this call yields the empty stream.
            return this.MatchBodyElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element at the current position must pass MatchBodyWrapped. Label 1 then binds S1 to
        /// the elements after it.
        /// </summary>
        public Flowable MatchBodyElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchBodyWrapped(exp.car, cframe, env, globals).flatmap(((InternalFunction)(new GenericInternalFunction(this, 1, new Object[] {
                                exp.cdr,
                                env,
                                globals}))));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwarding step reached through label 1.
        /// </summary>
        public Flowable MatchBodyItemsStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindBodyAll(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 spans from exp to the end of the list. The iseg parameter is not read.
        /// </summary>
        public Flowable BindBodyAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(ParserSymbols.S1, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// The candidate property must be a VbProp functor form.
        /// </summary>
        public Flowable MatchBodyWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                return this.MatchBodyTrueFlag(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly three arguments: EnabledName, then Globals.TRUE, then any value, which
        /// is bound to DefaultFlag1. Example: (EnabledName FALSE v) gives the empty stream.
        /// </summary>
        public Flowable MatchBodyTrueFlag(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 3)) {
                if ((exp.car.equalp(SexpressionAtomTable.EnabledName) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(Globals.TRUE) != true)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element as Type for rule 0. The label 0 continuation then checks its
        /// shape.
        /// </summary>
        public Flowable BindBodyLeading(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res;
            res = null;
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new Object[] {
                            exp,
                            env,
                            globals}))));
        }
        
        /// <summary>
        /// Forwarding step reached through label 0.
        /// </summary>
        public Flowable MatchBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchBodyChecked(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The type element must be a TypeMarker functor form.
        /// </summary>
        public Flowable MatchBodyChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)) {
                return this.MatchBodyEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The form must have exactly one argument, equal to LabelName.
        /// </summary>
        public Flowable MatchBodyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            if ((exp.car.equalp(SexpressionAtomTable.LabelName) != true)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Builder for rule 0. It rebuilds the object from Type, Name, S0 and S1, leaving out the
        /// matched EnabledName property.
        /// </summary>
        public Flowable ApplyBodyBindings(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Selects the rule that apply runs. Rule 3 inserts a VbProp of (StyleName 0 FALSE) after
        /// Name. Rules 2, 1 and 0 drop a matching AutoSizeName, BorderStyleName or EnabledName
        /// property. This value is separate from the continuation labels that call dispatches on.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Only the environment, passed to ClosureAtom, and the
        /// rule id are kept.
        /// </summary>
        public PatternMatchClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the chosen rule's matcher on args, with exp acting as a mode flag. When exp is
        /// Callxoperator, every matching frame is rebuilt and the results come back as a stream.
        /// Otherwise only the first frame is rebuilt. When nothing matches outside Callxoperator
        /// mode, a SymbolAtom exp is returned as is, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res;
            Flowable aheadArg;
            res = null;
            aheadArg = null;
            switch (this.closureid) {
                case 3:
                    aheadArg = this.MatchLeadingPattern(args, this.env, globals);
                    if ((aheadArg != KStream.theEmptyStream)) {
                        // getHead takes only the first matching frame, and the remaining frames in
                        // aheadArg are ignored.
                        if ((exp != ParserSymbols.Callxoperator)) {
                            res = this.ApplyRootSequence(this.env.adjoin(((Frame)(aheadArg.getHead()))), globals);
                        }
                        else {
                            // Each frame is resumed through label 21, which adjoins it to the
                            // closure environment and calls ApplyRootSequence.
                            res = aheadArg.flatmap(((InternalFunction)(new GenericInternalFunction(this, 21, new Object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 2:
                    aheadArg = this.MatchTopLevelSequence(args, this.env, globals);
                    if ((aheadArg != KStream.theEmptyStream)) {
                        if ((exp != ParserSymbols.Callxoperator)) {
                            res = this.ApplyBindingsFrame(this.env.adjoin(((Frame)(aheadArg.getHead()))), globals);
                        }
                        else {
                            // Each frame is resumed through label 14, which adjoins it and calls
                            // ApplyBindingsFrame.
                            res = aheadArg.flatmap(((InternalFunction)(new GenericInternalFunction(this, 14, new Object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 1:
                    aheadArg = this.MatchTopLevelPair(args, this.env, globals);
                    if ((aheadArg != KStream.theEmptyStream)) {
                        if ((exp != ParserSymbols.Callxoperator)) {
                            res = this.ApplyPairBindings(this.env.adjoin(((Frame)(aheadArg.getHead()))), globals);
                        }
                        else {
                            // Each frame is resumed through label 9, which adjoins it and calls
                            // ApplyPairBindings.
                            res = aheadArg.flatmap(((InternalFunction)(new GenericInternalFunction(this, 9, new Object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 0:
                    aheadArg = this.MatchBodyTopLevel(args, this.env, globals);
                    if ((aheadArg != KStream.theEmptyStream)) {
                        if ((exp != ParserSymbols.Callxoperator)) {
                            res = this.ApplyBodyBindings(this.env.adjoin(((Frame)(aheadArg.getHead()))), globals);
                        }
                        else {
                            // Each frame is resumed through label 4, which adjoins it and calls
                            // ApplyBodyBindings.
                            res = aheadArg.flatmap(((InternalFunction)(new GenericInternalFunction(this, 4, new Object[] {
                                            globals}))));
                        }
                    }
                    break;
            }
            // For a closureid other than 0 to 3, no case runs and aheadArg stays null. This block
            // is then skipped, and apply returns null.
            if ((aheadArg == KStream.theEmptyStream)) {
                if ((exp == ParserSymbols.Callxoperator)) {
                    res = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        // A non-symbol exp with no matching rule is outside what these rules
                        // accept.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Copies the rule onto another environment and keeps closureid. globals is passed as null,
        /// and the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternMatchClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above. label picks the method, and state holds the captured values in the order
        /// they were put into the array. For flatmap continuations, arg is the current frame.
        /// Promise labels 18, 12, 7 and 2 ignore arg: they take the frame from state[2] and restart
        /// one cell past state[0]. Label 16 takes its frame from state[1].
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable resFlow;
            resFlow = null;
            switch (label) {
                case 21:
                    // Labels 21, 14, 9 and 4 cast arg.getHead() to Frame and adjoin it to the
                    // closure environment. The result is stored in the static
                    // InternalFunction.addjoinresult and then passed to the rule's builder.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    resFlow = this.ApplyRootSequence(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 20:
                    resFlow = this.BindFirstPatternElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 19:
                    resFlow = this.MatchSegmentWithEnd(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 18:
                    resFlow = this.MatchSegmentAgainstBinding(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 17:
                    resFlow = this.MatchInterleavedEntry(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    resFlow = this.MatchSexpEntry(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 15:
                    resFlow = this.MatchSingleArgumentTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    resFlow = this.ApplyBindingsFrame(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 13:
                    resFlow = this.BindSequenceStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 12:
                    // Resumes the split search one element further. The state holds the old
                    // position, the segment start and the frame without S0.
                    resFlow = this.MatchSegmentRest(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 11:
                    resFlow = this.MatchSegmentStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 10:
                    resFlow = this.MatchWrappedForm(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    resFlow = this.ApplyPairBindings(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 8:
                    resFlow = this.BindPairStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    resFlow = this.MatchPairSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 6:
                    resFlow = this.MatchPairSegmentStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    resFlow = this.MatchPairWrapped(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    resFlow = this.ApplyBodyBindings(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    resFlow = this.BindBodyStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    resFlow = this.MatchBodySegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 1:
                    resFlow = this.MatchBodyItemsStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    resFlow = this.MatchBodyExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return resFlow;
        }
    }
}

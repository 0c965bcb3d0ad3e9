/*
 * Matches lists of parsed s-expressions against fixed patterns, producing streams whose items are
 * binding frames. Matching starts from an empty frame in EvaluateList, and each step either
 * returns KStream.theEmptyStream for no match or a Flowable built with flatmap and interleave so
 * that later steps run on every frame an earlier step produced. Three loop methods try every split
 * of a list, binding a SegmentAtom for the part skipped so far and widening it one element per
 * failed attempt. Leaf steps add one binding to the current frame and return that frame itself as
 * the stream result. The frame passed in is never modified, so alternatives that start from the
 * same frame stay independent.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    
    
    #pragma warning disable 1591
    
    public partial class FormulaClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Entry point for a whole list: the head is matched starting from an empty frame, and
        /// every result of that match goes through two further flatmap stages that capture env,
        /// globals and, for the second stage, the tail of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts with no bindings, so the only names in a result frame are the ones
            // added by the steps below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                #line hidden
                // The order of the chain matters: the first stage works on frames from the head
                // match, and only its output reaches the stage that also holds exp.cdr.
                return this.DispatchExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 63, new object[2] {env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 76, new object[3] {exp.cdr, env, globals}));
                #line 152 "os/sm/step.vb"
            }
            else {
                // An empty input list has nothing to match, so it produces no frames at all.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Name to the first element of the list and then matches the rest through
        /// InterleaveSegment; an empty list fails at once with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The head is cast to Flowable before it is bound, so a head of any other runtime
                // type throws InvalidCastException here.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            #line 154 "os/sm/step.vb"
            // exp is passed as both the current position and the segment start, so the segment
            // bound next begins empty.
            return InterleaveSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split of exp: Props1 is bound to the part between iseg and the current
        /// position, and MatchSequence runs on what follows. The first split that yields frames
        /// returns them interleaved with a promise for the later splits. For example, with exp = (a
        /// b c) it tries (a b c) with an empty segment, then (b c) with segment [a], then (c) with
        /// [a b]; on the first hit it returns at once without going on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // Kept before Props1 is added so that the promise below receives the frame without
            // this call's segment binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            #line hidden
            #line hidden
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            #line hidden
            #line hidden
            // On the first call iseg and exp are the same list, so the segment starts and ends at
            // the same cell and covers no elements.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom thesegatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            #line hidden
            // The frame returned by addBinding is used from here on, while origframe still points
            // to the frame from before the call.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(thesegatom))));
            #line 157 "os/sm/step.vb"
 // Each pass tries one split; an empty exp ends the loop, and only the call after it handles that
 // case.
 while ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Only a result other than the shared empty stream counts as a hit; fl holds that
                // result for the return below.
                if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fl = this.MatchSequence(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    #line hidden
                    #line 158 "os/sm/step.vb"
                    // The promise gets the current position, the segment start and origframe, so
                    // whatever it adds later starts from the frame without this call's Props1
                    // binding.
                    return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 75, new object[5] {exp, iseg, origframe, env, globals}));
                }
                // Failure at this position moves the split one element to the right.
                exp = exp.cdr;
                // setEnd is called on the same object that was passed to the Props1 binding, so
                // the segment grows to cover the element just skipped.
                thesegatom.setEnd(exp);
            }
            #line 159 "os/sm/step.vb"
            // The loop exits only when exp is nil, and MatchSequence returns the empty stream for
            // nil, so reaching this line yields no frames.
            return this.MatchSequence(exp, cframe, env, globals);
            #line 160 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Matches the head of a list with MatchFunctorExpression and passes every resulting frame,
        /// together with the tail, to a flatmap stage; an empty list gives no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                #line hidden
                // The tail is not matched here; it is captured in the function object along with
                // env and globals, and used for each frame the head produces.
                return this.MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 74, new object[3] {exp.cdr, env, globals}));
                #line 161 "os/sm/step.vb"
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the entire list as one segment by calling BindWholeSegment2 with the list as both
        /// the position and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 164 "os/sm/step.vb"
            return BindWholeSegment2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Always succeeds: it adds a Props2 binding for the segment from exp to the end of the
        /// list and returns the extended frame as its single result. For exp = (x y) the bound
        /// segment covers both x and y; for an empty list the segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // The segment end is Compound.nil, so the binding covers everything from exp to the
            // end, whatever exp holds.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            #line 165 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Accepts only expressions that WfeHelper.wfeFunctorCheckExpression accepts for the VbProp
        /// functor, and then matches the elements that follow the functor one after another.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 168 "os/sm/step.vb"
            // The helper's result replaces exp, so the value used below is what the helper
            // returned and not the original argument; a null result means no match.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)) {
                #line hidden
                // The result is cast to Compound and its cdr is used, so the first element is
                // skipped and only the remaining elements are matched.
                return this.MatchCompoundElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                #line 170 "os/sm/step.vb"
            }
            #line 169 "os/sm/step.vb"
            else {
                // An expression that fails the functor check produces no frames.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches list elements from left to right: the head through MatchElementAlternatives, and
        /// each frame it yields carries the tail into the flatmap stage; an empty list yields
        /// nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                #line hidden
                // As in MatchSequence, the tail travels inside the function object with env and
                // globals and is used for each frame that comes from the head.
                return this.MatchElementAlternatives(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 73, new object[3] {exp.cdr, env, globals}));
                #line 171 "os/sm/step.vb"
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole list as a segment under Prop by calling BindRemainderSegment2 with the
        /// list as both position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 174 "os/sm/step.vb"
            return this.BindRemainderSegment2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Like BindWholeSegment2 but binds Prop: it never fails and returns the current frame
        /// extended by a segment that runs from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // An empty exp still succeeds; it binds an empty segment and returns the extended
            // frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Prop, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            #line 175 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Combines alternatives for one element: the frames from MatchString come first in the
        /// interleaving, and a promise holding the same element and frame supplies the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line hidden
            // cframe is not rebound in this method, so origframe is the same frame; the promise
            // gets it explicitly.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            #line hidden
            #line hidden
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            #line hidden
            #line hidden
            // MatchString's result is used even when it is the empty stream, so the promise below
            // still supplies the other alternatives.
            fl = this.MatchString(exp, cframe, env, globals);
            #line 178 "os/sm/step.vb"
            // The promise receives exp, origframe, env and globals, so its frames start from the
            // same bindings as MatchString's.
            return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 72, new object[4] {exp, origframe, env, globals}));
            #line 182 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Forwards the element unchanged; whatever MatchStringAtom yields, including the empty
        /// stream for anything that is not a StringAtom, is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 182 "os/sm/step.vb"
            return this.MatchStringAtom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Forwards to MatchStringChars, which accepts only StringAtom values and matches their
        /// characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 183 "os/sm/step.vb"
            return this.MatchStringChars(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 185 "os/sm/step.vb"
            return this.DispatchStringAtomA(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 186 "os/sm/step.vb"
            return this.DispatchStringAtomB(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 188 "os/sm/step.vb"
            return this.DispatchSecondaryString(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeferredExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 189 "os/sm/step.vb"
            return this.DispatchTertiaryString(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Turns a StringAtom into a list of character atoms and matches that list; any other kind
        /// of expression yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 191 "os/sm/step.vb"
            // The runtime type test is the only check, so a StringAtom of any length, including an
            // empty one, goes on to MatchCharList.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
                #line 193 "os/sm/step.vb"
            }
            #line 192 "os/sm/step.vb"
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the search for the keyword at each position of the character list by passing the
        /// list as both position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 194 "os/sm/step.vb"
            return this.MatchCharSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as InterleaveSegment, over characters: Column3 is bound to the
        /// characters skipped so far, and MatchKeywordPrefix2 is tried at each position. For the
        /// characters "xy" followed by the keyword, the first two tries fail, the segment grows to
        /// cover x and then y, and the third try succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // Saved before Column3 is bound, so the promise for the later positions receives the
            // frame without this segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            #line hidden
            #line hidden
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            #line hidden
            #line hidden
            // The segment begins empty because iseg equals exp on the first call.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom thesegatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            #line hidden
            // Column3 holds the same SegmentAtom object that setEnd changes inside the loop.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Column3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(thesegatom))));
            #line 197 "os/sm/step.vb"
 // Each pass tries the keyword at one position, and an empty remainder stops the loop.
 while ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // A result other than the shared empty stream means the keyword was found at this
                // position.
                if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fl = this.MatchKeywordPrefix2(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    #line hidden
                    #line 198 "os/sm/step.vb"
                    // Returns the frames found here interleaved with a promise for the remaining
                    // positions, which receives the original frame and the current position.
                    return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 66, new object[5] {exp, iseg, origframe, env, globals}));
                }
                // No keyword at this position, so the search moves one character to the right and
                // the skipped character joins the segment.
                exp = exp.cdr;
                thesegatom.setEnd(exp);
            }
            #line 199 "os/sm/step.vb"
            // exp is nil when the loop ends, and MatchKeywordPrefix2 fails at once on nil, so this
            // line yields the empty stream.
            return this.MatchKeywordPrefix2(exp, cframe, env, globals);
            #line 200 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Requires the list to start with a fixed run of thirteen character atoms: CharD, CharI,
        /// CharS2, CharP, CharL2, CharA, CharY, CharV, CharA, CharL2, CharU, CharE and
        /// CharOpenParen, in that order. Each check uses equalp and takes one character off the
        /// front. A list that ends early or has any other character at any point yields the empty
        /// stream, so a partial prefix never matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPrefix2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // The nil test comes first so that car is never read from an empty list.
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharD)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharI)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharS2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharP)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharL2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharA)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharY)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharV)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharA)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharL2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharU)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharE)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The last required atom is CharOpenParen; everything after it is left for
            // BindKeywordTail.
            if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.CharOpenParen)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            #line 216 "os/sm/step.vb"
            // The remaining characters after the run are bound as a whole, with exp given as both
            // position and segment start.
            return this.BindKeywordTail(exp, exp, cframe, env, globals);
            #line 219 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Always succeeds: it binds S6 to the characters from exp to the end of the list and
        /// returns the extended frame. If the list ends right after CharOpenParen, S6 is bound to
        /// an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            // The segment end is Compound.nil, so S6 covers every character that remains after the
            // required run.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S6, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            #line 221 "os/sm/step.vb"
        }
        
        /// <summary>
        /// Accepts only a StringAtom, turns it into a list of character atoms and passes that list
        /// to MatchStringList; any other expression yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line hidden
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchStringList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
                #line 223 "os/sm/step.vb"
            }
            #line 222 "os/sm/step.vb"
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split search over the character list, with the list as both position and
        /// segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            #line 224 "os/sm/step.vb"
            return this.InterleaveStringSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search as MatchCharSegment, but it binds Column2 to the skipped characters
        /// and tries MatchLongPrefix at each position. The first position that yields frames
        /// returns them interleaved with a promise that holds the current position, the segment
        /// start and the frame from before Column2 was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line hidden
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            #line hidden
            #line hidden
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            #line hidden
            #line hidden
            // iseg equals exp on the first call, so the segment starts with no characters.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom thesegatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            #line hidden
            // The SegmentAtom bound under Column2 is the same object whose end moves forward in
            // the loop.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Column2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(thesegatom))));
            #line 227 "os/sm/step.vb"
 // Each pass tests one position, and the loop ends when the list runs out.
 while ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // fl keeps the result so that a hit can be returned without calling
                // MatchLongPrefix again.
                if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(fl = this.MatchLongPrefix(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    #line hidden
                    #line 228 "os/sm/step.vb"
                    // Returning here means later positions are tried only through the promise,
                    // which starts from origframe.
                    return fl.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 65, new object[5] {exp, iseg, origframe, env, globals}));
                }
                exp = exp.cdr;
                thesegatom.setEnd(exp);
            }
            #line 229 "os/sm/step.vb"
            // Reached with exp equal to nil, so this is one last MatchLongPrefix attempt on the
            // empty list, with Column2 covering every character.
            return this.MatchLongPrefix(exp, cframe, env, globals);
        }
    }
}

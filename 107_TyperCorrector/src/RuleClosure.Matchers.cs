/*
 * Matches rule patterns written as s-expressions against parsed expressions and yields the binding
 * frames of its matches, using two matchers nested in RuleClosure. Each matching step returns one
 * of three things: the frame itself as a one-result stream, KStream.theEmptyStream for failure, or
 * a stream whose remaining work is resumed through flatmap or interleave. That resumption uses a
 * GenericInternalFunction or GenericPromise carrying an integer label and an object array of saved
 * arguments, and EnvironmentMatcher.call dispatches on that label. Segment names such as S,
 * IsRenames, Modifiers and PrevDim are bound to a SegmentAtom with a fixed start. Its end is moved
 * with setEnd as a loop consumes items, so the binding already placed in the frame sees the
 * growing span.
 */
namespace TyperCorrector {
    using System;

    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        public partial class EnvironmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Starts a segment match with the segment start and the current position both at the
            /// head of exp, so the IsRenames span is empty until items are consumed.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentItems(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Consumes the longest leading run of items that each pass MatchElement, threading the
            /// frame each match returns into the next. It then hands the rest of the list to
            /// MatchHeadForm with the frame that holds the segment. Shorter runs are not tried:
            /// once an item fails, the rest must fit the head form or the call yields the empty
            /// stream. For (x y T v L), if x and y match and T does not, IsRenames spans (x y) and
            /// MatchHeadForm sees (T v L).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                // Item matches run against this frame, which lacks the IsRenames binding; it is
                // replaced by each single result so later items see earlier bindings.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // The binding is added once before the loop and the atom is then mutated by
                // setEnd, so the frame later passed to MatchHeadForm sees the final span without
                // rebinding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenames, segmentAtom));
                for (
                ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
                ) {
                    // Failure is detected by comparison with KStream.theEmptyStream; any other
                    // returned stream counts as a match and advances the position.
                    if ((resultado = MatchElement(exp.car, originalFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        // One result keeps the scan in this loop; several results fork the search,
                        // with one continuation per frame.
                        if (resultado.isSingletonStream()) {
                            originalFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultado.getHead()));
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = resultado;
                            RuleClosure.EnvironmentMatcher other = this;
                            int label = 1;
                            object[] stateField = new object[4];
                            stateField[0] = exp;
                            stateField[1] = iseg;
                            stateField[2] = env;
                            stateField[3] = globals;
                            // With label 1, call resumes MatchSegmentItems from the already
                            // advanced position with the same segment start, taking each frame
                            // produced by inner as its frame; call reads the array by index, so
                            // the order exp, iseg, env, globals must stay.
                            return inner.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(other, label, stateField));
                        }
                    }
                    else {
                        // The current item failed, so the segment stops just before it and the
                        // remaining list, that item included, must satisfy the head form.
                        return MatchHeadForm(exp, cframe, env, globals);
                    }
                    // Runs only after a single-result match and moves the end of the atom bound to
                    // IsRenames to the new position.
                    segmentAtom.setEnd(exp);
                }
                // Reached when every item matched; the empty remainder goes to MatchHeadForm,
                // whose three-item check decides the outcome.
                return MatchHeadForm(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Each segment item must be a call of the AmpRenamesTo functor.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchFunctorCall(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches a list of exactly three items: a TType value bound as OrigType, an item
            /// equal to the value already bound to V, and a TLang value bound as Value. Any other
            /// length or failed check gives the empty stream. Success returns the extended frame as
            /// the single result. V must already be bound, since getBinding's result is used
            /// without a null check.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp.Length() == 3)) {
                    // The type check comes first, so OrigType is bound only when the head has the
                    // right type.
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TType, exp.car, env, globals)) {
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OrigType, exp.car));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    // Compares with equalp against the first value of V; this step binds nothing.
                    if (!(cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    // The third item is checked against TLang in the same env, and only then bound
                    // as Value.
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.TLang, exp.car, env, globals)) {
                        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, exp.car));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                    // The frame itself serves as the one-result stream.
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Only the arguments after the functor are passed on, so MatchRestOfArgs never sees
            /// the head symbol; a null from the helper means exp is not that call, and the match
            /// fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)))) {
                    return MatchRestOfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Chooses between checking against an earlier binding of S and creating a new one. If
            /// S already has a value in this frame, the arguments must repeat that segment exactly;
            /// otherwise they become a fresh S segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // A null from getValue means S is unbound in this frame.
                if ((null != cframe.getValue(SymbolCatalog.S))) {
                    return MatchFixedSegment(exp, cframe, env, globals);
                }
                else {
                    return MatchInterleaved(exp, exp, cframe, env, globals);
                }
            }
            
            /// <summary>
            /// Binds S to a segment starting at iseg and tries to end it at each position,
            /// combining alternatives through label 0. The loop runs only while exp is not nil, and
            /// MatchEmptyTail accepts only nil, so each pass takes the else branch. S therefore
            /// grows to cover the whole remaining list, and the final MatchEmptyTail call returns
            /// the frame. For arguments (a b), S spans (a b) and that frame is the one result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Kept without the S binding so that a resumed alternative adds its own fresh
                // segment instead of sharing the mutated atom.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // The same atom object later has its end moved, so the binding in cframe follows
                // the loop.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, segment));
                for (
                ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
                ) {
                    if ((resultado = MatchEmptyTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = resultado;
                        RuleClosure.EnvironmentMatcher outer = this;
                        int label = 0;
                        object[] stateField = new object[5];
                        stateField[0] = exp;
                        stateField[1] = iseg;
                        stateField[2] = originalFrame;
                        stateField[3] = env;
                        stateField[4] = globals;
                        // With label 0, call resumes MatchInterleaved one item further on, since
                        // it takes state[0].cdr, and uses the saved frame without S; those results
                        // are combined with inner by interleave.
                        return inner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(outer, label, stateField));
                    }
                    else {
                        // This position did not end the segment, so one more item joins it.
                        exp = exp.cdr;
                    }
                    // Updates the end of the atom already bound to S in cframe.
                    segment.setEnd(exp);
                }
                return MatchEmptyTail(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// The arguments must repeat, item by item with equalp, the span already bound to S,
            /// and then end exactly there. For S spanning (a b): (a b) matches, (a) fails when exp
            /// runs out, (a c) fails at c, and (a b c) fails in MatchEndOfList.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
                // S must hold a SegmentAtom; any other value counts as a binding error and throws
                // instead of failing the match.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segOrElem = cframe.getBinding(SymbolCatalog.S).firstValue();
                if ((segOrElem is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(segOrElem));
                    end = segAtom.getEnd();
                    start = segAtom.getStart();
                }
                else {
                    throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
                }
                // Walks the stored span from its start cell until it reaches the end cell recorded
                // by setEnd.
                for (
                ; (start != end); 
                ) {
                    // Running out of arguments before the stored span is exhausted fails the
                    // match.
                    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        if (!(exp.car.equalp(start.car))) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    start = start.cdr;
                    exp = exp.cdr;
                }
                // The repeated segment may not be followed by extra arguments.
                return MatchEndOfList(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Succeeds with the frame unchanged only when nothing is left to match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Same test as MatchEndOfList: the frame on an empty list, otherwise the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Resumes a suspended match. The label selects the method, state holds the arguments
            /// saved when the continuation was built, and arg is the frame produced by the stream
            /// it follows. Labels 1, 2 and 4 take their frame from arg; labels 0 and 3 ignore arg,
            /// advance the saved position by one cdr and use the saved frame. An unknown label
            /// leaves the result null. Each state array's index order must match what its builder
            /// stored.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                if ((label == 4)) {
                    resultado = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                }
                else {
                    if ((label == 3)) {
                        resultado = MatchInterleaveLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    }
                    else {
                        if ((label == 2)) {
                            resultado = BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        }
                        else {
                            if ((label == 1)) {
                                // Reads the array built in MatchSegmentItems, whose position was
                                // already advanced past the matched item.
                                resultado = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                            }
                            else {
                                if ((label == 0)) {
                                    // Reads the array built in MatchInterleaved: position, segment
                                    // start, frame without S, env, globals.
                                    resultado = MatchInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                                }
                            }
                        }
                    }
                }
                return resultado;
            }
            
            /// <summary>
            /// Entry point called through the matcher base type; the whole pattern match starts at
            /// MatchExpression.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchExpression(exp, cframe, env, globals);
            }
        }
        
        [Serializable()]
        public partial class SegmentPatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// Set by the constructor; the matching methods take their own env parameter, which
            /// hides this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public SegmentPatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            
            /// <summary>
            /// Runs the AmpDimList pattern and sends each resulting frame, together with the
            /// original expression, to the label 8 continuation.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable portable = null;
                portable = MatchWrappedExpression(exp, cframe, env, globals);
                // The continuation reads this array by index as exp, env, globals.
                return portable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
                                exp,
                                env,
                                globals}));
            }
            
            /// <summary>
            /// Binds DimList to the whole expression and returns the frame as the one result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DimList, exp));
                return cframe;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The argument list after the functor is matched only when the helper returns
                // non-null; a null fails the match.
                if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList))) {
                    return MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchArgumentSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Uses the same greedy scheme as MatchSegmentItems: Modifiers spans the longest
            /// leading run of arguments that are VbModifier values, and the remainder goes to
            /// MatchSegmentRest. For (m1 m2 x) with x not a modifier, Modifiers spans (m1 m2) and
            /// MatchSegmentRest starts at x.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // Bound before the loop; setEnd later moves the end of this same atom.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, segment));
                for (
                ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
                ) {
                    // MatchTypeCheck returns either the frame it was given or the empty stream.
                    if ((resultado = MatchTypeCheck(exp.car, originalFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        if (resultado.isSingletonStream()) {
                            originalFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultado.getHead()));
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = resultado;
                            RuleClosure.SegmentPatternMatcher other = this;
                            int label = 7;
                            object[] stateField = new object[4];
                            stateField[0] = exp;
                            stateField[1] = iseg;
                            stateField[2] = env;
                            stateField[3] = globals;
                            // Each frame from inner goes to the label 7 continuation with the
                            // advanced position and the segment start.
                            return inner.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(other, label, stateField));
                        }
                    }
                    else {
                        // The first non-modifier ends Modifiers; matching continues from that item
                        // with the frame that holds Modifiers.
                        return MatchSegmentRest(exp, cframe, env, globals);
                    }
                    // Extends the Modifiers span over the item just accepted.
                    segment.setEnd(exp);
                }
                return MatchSegmentRest(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Accepts exp only when it has type VbModifier in this environment, and binds nothing.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            
            /// <summary>
            /// Starts a PrevDim segment at the current position with nothing consumed yet.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentInterleave(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds PrevDim to a segment starting at iseg and searches for its end from the
            /// shortest span. At each position, a non-empty result from MatchFirstItem is combined
            /// with a label 6 promise through interleave; otherwise the item is added to PrevDim.
            /// On reaching the end of the list, MatchFirstItem on the empty list gives the empty
            /// stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Saved before PrevDim is added, so the promise resumes from a frame without this
                // segment's binding.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PrevDim, segment));
                for (
                ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
                ) {
                    if ((resultado = MatchFirstItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = resultado;
                        RuleClosure.SegmentPatternMatcher outer = this;
                        int label = 6;
                        object[] stateField = new object[5];
                        stateField[0] = exp;
                        stateField[1] = iseg;
                        stateField[2] = originalFrame;
                        stateField[3] = env;
                        stateField[4] = globals;
                        // The promise stores position, segment start, the frame before PrevDim,
                        // env and globals, in that order, for the label 6 handler.
                        return inner.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(outer, label, stateField));
                    }
                    else {
                        // The item at this position becomes part of PrevDim.
                        exp = exp.cdr;
                    }
                    // Moves the end of the atom bound to PrevDim in cframe.
                    segment.setEnd(exp);
                }
                // The loop ended at the empty list, where MatchFirstItem yields the empty stream.
                return MatchFirstItem(exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Matches the first item with MatchChecked and sends each resulting frame, with the
            /// rest of the list, to the label 5 continuation; an empty list has no first item and
            /// fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchChecked(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Accepts whatever is left, including nothing, by binding it as RestDim.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindRemainder(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // A SegmentAtom from exp to nil covers all remaining items: for (c d) RestDim
                // spans (c d), and for the empty list it spans nothing.
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestDim, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            
            /// <summary>
            /// A null from WfeHelper.wfeCheckExpression fails the match; otherwise its result is
            /// matched as a list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)))) {
                    return MatchItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Matches the head with MatchThenContinue and passes each frame, with the rest of the
            /// list, to the label 4 continuation; an empty list fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return MatchThenContinue(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Starts an IsRenames segment at the head of exp with nothing consumed yet.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentLoopEntry(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Uses the same greedy scheme as MatchSegmentItems, with MatchSexp testing each item,
            /// label 3 for forked results and MatchTypedPair for the remainder. Only the longest
            /// leading run of matching items is tried.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoopEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenames, segment));
                for (
                ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
                ) {
                    // Item matches use originalFrame, which is replaced by each single result, so
                    // later items see earlier bindings.
                    if ((resultado = MatchSexp(exp.car, originalFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        if (resultado.isSingletonStream()) {
                            originalFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(resultado.getHead()));
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = resultado;
                            RuleClosure.SegmentPatternMatcher other = this;
                            int label = 3;
                            object[] stateField = new object[4];
                            stateField[0] = exp;
                            stateField[1] = iseg;
                            stateField[2] = env;
                            stateField[3] = globals;
                            // The saved array is read by index as position, segment start, env,
                            // globals, with the position already past the matched item.
                            return inner.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(other, label, stateField));
                        }
                    }
                    else {
                        // The item that failed MatchSexp starts the remainder; the frame passed on
                        // is the one holding IsRenames, not the frames from item matches.
                        return MatchTypedPair(exp, cframe, env, globals);
                    }
                    segment.setEnd(exp);
                }
                // All items matched, so MatchTypedPair receives the empty remainder.
                return MatchTypedPair(exp, cframe, env, globals);
            }
        }
    }
}

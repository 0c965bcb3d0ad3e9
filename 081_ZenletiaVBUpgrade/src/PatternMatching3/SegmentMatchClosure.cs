/*
 * Implements four rewrite rules over argument lists, with closureid choosing the rule. Each rule
 * matches its arguments against fixed patterns, then builds a result by applying functions looked
 * up in the environment. Rules 1 to 3 match the first argument against a few functor shapes and
 * bind it. They bind the second argument to Name and the rest to a Props segment, which must hold
 * no VbProp call whose first argument is one chosen property name. Rule 0 takes exactly two
 * arguments and records collection type information. Matching yields lazy streams of frames, and
 * suspended steps are stored as numbered labels in GenericInternalFunction and GenericPromise
 * objects that call dispatches.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;

    /// <summary>
    /// apply runs the rule chosen by closureid, and call resumes its suspended matching steps by
    /// label. The env read in call labels 26, 16 and 6 is the closure's own captured environment,
    /// so getcopy rebinds a rule to another environment by building a new instance.
    /// </summary>
    [System.Serializable]
    public class SegmentMatchClosure : ClosureAtom {
        /// <summary>
        /// Entry matcher for rule 3. It starts from an empty frame and matches the first argument
        /// against the type shapes, which also bind TheType. For each frame produced, label 25
        /// continues on the remaining arguments. An empty argument list yields the empty stream, so
        /// apply falls through to its no-match handling.
        /// </summary>
        public Flowable MatchPairFirst(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable alternatives = MatchFirstAlternative(exp.car, frame, env, globals);
                return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Name to the second argument and passes the rest to MatchSegmentLoop, as both the
        /// cursor and the segment start. With fewer than two arguments the list is nil here and the
        /// rule fails. Example: args (T n p1 p2) arrive as (n p1 p2), Name = n, and the loop sees
        /// (p1 p2).
        /// </summary>
        public Flowable BindFrameAndMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
            exp = exp.cdr;
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily grows the Props segment over the remaining arguments. itemFrame stays without
        /// the Props binding, so item tests see the frame from before the segment. cframe carries
        /// the segment, whose end is moved forward in place by setEnd after each accepted item. The
        /// rule succeeds only when the segment reaches the end of the list. The first item that
        /// MatchSingleItem rejects stops the loop, and because the list is not nil there, the whole
        /// match fails.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame itemFrame = cframe;
            // The segment starts empty, with start and end both at exp. The same object is bound
            // into cframe, so later setEnd calls change what Props covers without rebinding it.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Props, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable matched = MatchSingleItem(exp.car, itemFrame, env, globals);
                // The comparison is by reference with the shared empty stream, which every failing
                // matcher here returns.
                if (matched == KStream.theEmptyStream) {
                    return ReturnFrameIfNil(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A result with several frames cannot be followed in this loop. Each frame resumes
                // through label 24 with a new segment from iseg to the already advanced exp, so
                // that segment still includes the item just accepted.
                if (!matched.isSingletonStream()) {
                    return matched.flatmap((InternalFunction)new GenericInternalFunction(this, 24, new object[] { exp, iseg, env, globals }));
                }
                // Single frame: carry it into the next item test and extend Props by one element.
                // Example: for (p1 p2) with both accepted, Props ends up covering p1 and p2 and
                // exp is nil, so the frame is returned.
                itemFrame = (Frame)(object)matched.getHead();
                segment.setEnd(exp);
            }
            return ReturnFrameIfNil(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negated test. An item is accepted, returning the frame unchanged, only when it is not a
        /// VbProp call whose first argument is TabSizeModeName; such a property yields the empty
        /// stream. Bindings made inside the positive test are dropped, because only whether it is
        /// empty is checked.
        /// </summary>
        public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchWfeFunctor(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with the frame only when the whole argument list has been consumed, otherwise
        /// returns the empty stream.
        /// </summary>
        public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A null result from WfeHelper is treated as no match. Otherwise the result is cast to
        /// Compound, and its cdr is the argument list of the VbProp call.
        /// </summary>
        public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
            if (exp != null) {
                return MatchArgsAfterFunctor(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first property argument must equal TabSizeModeName. The rest is matched against the
        /// segment variable Val. If the frame already holds a value for Val, the rest must repeat
        /// that segment exactly; otherwise Val is bound anew.
        /// </summary>
        public Flowable MatchArgsAfterFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.TabSizeModeName)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (cframe.getValue(ParserSymbols.Val) != null) {
                return MatchBoundSegment(exp, cframe, env, globals);
            }
            return MatchSegmentWithBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Val to a segment starting at exp and tries to close it at each position.
        /// outerFrame keeps the frame without Val, so a retry through label 23 can bind it again.
        /// CheckEmptyTail passes only on nil, so each position before the end fails and the segment
        /// grows by one. The check after the loop then succeeds with Val covering all remaining
        /// arguments. Example: a rest of (a b) gives Val = (a b).
        /// </summary>
        public Flowable MatchSegmentWithBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Val, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable tail = CheckEmptyTail(exp, cframe, env, globals);
                if (tail != KStream.theEmptyStream) {
                    // Combines this frame with the lazily computed alternatives in which the
                    // segment extends further. Label 23 restarts from exp.cdr with the same start
                    // iseg.
                    return tail.interleave((Forzable)new GenericPromise(this, 23, new object[] { exp, iseg, outerFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return CheckEmptyTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares exp element by element, using equalp, with the Val segment already bound,
        /// walking from its start to its end. Everything after that must be nil. Example: Val
        /// spanning (a b) matches exactly (a b), while (a c) or (a b c) yield the empty stream. A
        /// Val bound to anything other than a SegmentAtom raises error #3055.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = cframe.getBinding(ParserSymbols.Val).firstValue() as SegmentAtom;
            if (segment == null) {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            Compound end = segment.getEnd();
            Compound current = segment.getStart();
            while (current != end) {
                if (exp == Compound.nil || !exp.car.equalp(current.car)) {
                    return KStream.theEmptyStream;
                }
                current = current.cdr;
                exp = exp.cdr;
            }
            return ReturnFrameIfEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Final check after a bound segment: extra trailing arguments make the match fail.
        /// </summary>
        public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closes the Val segment only at the end of the argument list.
        /// </summary>
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Collects the frames from every accepted shape of the first argument. Label 22 then binds
        /// TheType to that argument in each frame, so later steps and the body can refer to it.
        /// </summary>
        public Flowable MatchFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable alternatives = MatchWithInterleave(exp, cframe, env, globals);
            return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 22, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// TheType is bound to the whole first argument, not to any of its parts.
        /// </summary>
        public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Tries the four shapes as a chain. The TypeMarker form with SSTabName is computed now.
        /// The promise with label 21 adds the TypeDotMarker pair ending in SSTabName, which then
        /// chains label 20 (TypeMarker with M4TabName) and label 19 (TypeDotMarker pair ending in
        /// M4TabName). startFrame is captured so that every alternative starts from the same frame.
        /// </summary>
        public Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable entry = MatchFunctorEntry(exp, cframe, env, globals);
            return entry.interleave((Forzable)new GenericPromise(this, 21, new object[] { exp, startFrame, env, globals }));
        }

        /// <summary>
        /// Reached from label 19, the last alternative in the chain; the shape itself is checked in
        /// MatchFunctorSingle.
        /// </summary>
        public Flowable MatchViaPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorSingle(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from label 20; the TypeMarker with M4TabName check is in MatchFunctorTail.
        /// </summary>
        public Flowable MatchViaSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from label 21; the TabDlgName and SSTabName pair check is in MatchFunctorAlt.
        /// </summary>
        public Flowable MatchViaAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts a TypeDotMarker call whose arguments are exactly (IdMarker M4ComCtlName)
        /// followed by (IdMarker M4TabName). The second part is checked through label 18 once the
        /// first matches.
        /// </summary>
        public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
            if (exp != null) {
                return MatchListTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element of the dotted form and defers the remainder to label 18, which
        /// must find exactly one more element. A dotted form with no arguments fails.
        /// </summary>
        public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchFunctorHead(exp.car, cframe, env, globals);
                return head.flatmap((InternalFunction)new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one remaining element; zero, two or more fail.
        /// </summary>
        public Flowable MatchNilOrSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchItemFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The final element must be an IdMarker call whose argument checks happen in
        /// ReturnFrameIfOnlyAtom.
        /// </summary>
        public Flowable MatchItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnFrameIfOnlyAtom(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The IdMarker call must have exactly one argument, equal to M4TabName.
        /// </summary>
        public Flowable ReturnFrameIfOnlyAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4TabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element of the dotted form must be an IdMarker call.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnFrameIfOnlyAtomB(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to M4ComCtlName.
        /// </summary>
        public Flowable ReturnFrameIfOnlyAtomB(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4ComCtlName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a TypeMarker call with a single argument M4TabName.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker);
            if (exp != null) {
                return ReturnFrameIfAtomC(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any extra argument after M4TabName makes the shape fail.
        /// </summary>
        public Flowable ReturnFrameIfAtomC(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4TabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a TypeDotMarker call whose arguments are exactly (IdMarker TabDlgName) followed
        /// by (IdMarker SSTabName). The second part is checked through label 17.
        /// </summary>
        public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
            if (exp != null) {
                return MatchPairRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first element now and leaves the single remaining element to label 17 for
        /// each frame produced.
        /// </summary>
        public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable body = MatchFunctorBody(exp.car, cframe, env, globals);
                return body.flatmap((InternalFunction)new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain after the first.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchSingleFunctorItem(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining element must be an IdMarker call.
        /// </summary>
        public Flowable MatchSingleFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnFrameIfAtomD(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to SSTabName.
        /// </summary>
        public Flowable ReturnFrameIfAtomD(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SSTabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element must be an IdMarker call.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnFrameIfAtomE(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to TabDlgName.
        /// </summary>
        public Flowable ReturnFrameIfAtomE(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.TabDlgName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first shape tried: a TypeMarker call with a single argument.
        /// </summary>
        public Flowable MatchFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker);
            if (exp != null) {
                return ReturnFrameIfAtomF(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument must be SSTabName and nothing may follow it.
        /// </summary>
        public Flowable ReturnFrameIfAtomF(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SSTabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 3, run in an environment that holds TheType, Name and Props. It first
        /// defines Width, Height and TabsPerPage from Props, and these must exist before
        /// NumberTextOrDefault reads them. It then joins the width text, CaretText, the height
        /// text, CaretText and the count text with StringAppend, and wraps the result as a VbProp
        /// for TabSizeModeName with FALSE as its third argument. Finally it applies VbObjectMarker
        /// to TheType, Name, that new property and the Props list after RemoveProperty for
        /// TabHeightName.
        /// </summary>
        public Flowable DefineRuleBindings(Environment env, Globals globals) {
            DefineProperty(ParserSymbols.Width, SexpressionAtomTable.WidthName, env, globals);
            DefineProperty(ParserSymbols.Height, SexpressionAtomTable.TabHeightName, env, globals);
            DefineProperty(ParserSymbols.TabsPerPage, SexpressionAtomTable.TabsPerRowName, env, globals);
            Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
            Flowable theType = env.lookupVariable(ParserSymbols.TheType);
            Flowable name = env.lookupVariable(ParserSymbols.Name);
            Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
            Flowable stringAppend = env.lookupVariable(ParserSymbols.StringAppend);
            // A missing value falls back to Value5000, Value3885 or ThreeText, so the joined text
            // always has three parts. Example: with only the width found, say 4000, the parts are
            // the NumberToString text of 4000, then CaretText, Value3885, CaretText and ThreeText.
            Flowable widthText = NumberTextOrDefault(ParserSymbols.Width, SexpressionAtomTable.Value5000, env, globals);
            Flowable heightText = NumberTextOrDefault(ParserSymbols.Height, SexpressionAtomTable.Value3885, env, globals);
            Flowable tabsText = NumberTextOrDefault(ParserSymbols.TabsPerPage, SexpressionAtomTable.ThreeText, env, globals);
            // The crossCons chain builds the five-element argument list from its end, starting at
            // nil.
            Flowable sizeText = stringAppend.apply(widthText.crossCons(SexpressionAtomTable.CaretText.crossCons(heightText.crossCons(SexpressionAtomTable.CaretText.crossCons(tabsText.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
            Flowable sizeProperty = vbProp.apply(SexpressionAtomTable.TabSizeModeName.crossCons(sizeText.crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            // Props is looked up in the adjoined environment, so it is the segment bound by
            // MatchSegmentLoop. TabHeightName is the only property named for removal.
            Flowable remainingProps = env.lookupVariable(ParserSymbols.RemoveProperty).apply(SexpressionAtomTable.TabHeightName.crossCons(env.lookupVariable(ParserSymbols.Props).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            // crossAppend splices the remaining properties into the argument list instead of
            // nesting them as one element. The call therefore receives TheType, Name, the size
            // property and then each remaining property.
            return vbObject.apply(theType.crossCons(name.crossCons(sizeProperty.crossCons(remainingProps.crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
        }

        /// <summary>
        /// Applies GetPropertyByName to (propertyName, Props) and defines variable with the result.
        /// forceAllSolutions forces the stream returned by defineVariable, so the definition is
        /// evaluated before the caller's later lookups of that variable.
        /// </summary>
        private void DefineProperty(SymbolAtom variable, Sexp propertyName, Environment env, Globals globals) {
            Flowable property = env.lookupVariable(ParserSymbols.GetPropertyByName).apply(propertyName.crossCons(env.lookupVariable(ParserSymbols.Props).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            ((Sexp)env.defineVariable(variable, property)).forceAllSolutions();
        }

        /// <summary>
        /// Applies IsNull to the variable's value and compares the head of the result by reference
        /// with Globals.FALSE. Only that exact object selects NumberToString of the value; any
        /// other head returns fallback unchanged.
        /// </summary>
        private Flowable NumberTextOrDefault(SymbolAtom variable, Flowable fallback, Environment env, Globals globals) {
            object isNull = env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(variable).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
            if (isNull == (object)Globals.FALSE) {
                return env.lookupVariable(ParserSymbols.NumberToString).apply(env.lookupVariable(variable).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            return fallback;
        }

        /// <summary>
        /// Entry matcher for rule 2. It accepts the same four first-argument shapes and binds
        /// TheType like rule 3, then continues on the rest through label 15. It differs from rule 3
        /// in the property kept out of Props: a VbProp call whose first argument is
        /// TabOrientationName.
        /// </summary>
        public Flowable MatchTemplateHead(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable alternatives = MatchTemplateAlternative(exp.car, frame, env, globals);
                return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Name is the second argument; with fewer than two arguments the rule fails.
        /// </summary>
        public Flowable MatchTemplateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
            exp = exp.cdr;
            return MatchTemplateLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy Props loop as MatchSegmentLoop. If any item is a TabOrientationName
        /// property, the rule fails, because the list is not yet nil when the loop stops. An item
        /// result with several frames resumes per frame through label 14.
        /// </summary>
        public Flowable MatchTemplateLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Props, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable matched = MatchTemplateItem(exp.car, itemFrame, env, globals);
                if (matched == KStream.theEmptyStream) {
                    return ReturnTemplateIfNil(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!matched.isSingletonStream()) {
                    return matched.flatmap((InternalFunction)new GenericInternalFunction(this, 14, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Frame)(object)matched.getHead();
                segment.setEnd(exp);
            }
            return ReturnTemplateIfNil(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negated test: a match of the VbProp shape rejects the item, and anything else keeps the
        /// frame unchanged.
        /// </summary>
        public Flowable MatchTemplateItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchTemplateFunctor(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only when every remaining argument went into Props.
        /// </summary>
        public Flowable ReturnTemplateIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A null result from WfeHelper means the item is not a VbProp call.
        /// </summary>
        public Flowable MatchTemplateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
            if (exp != null) {
                return MatchTemplateArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first property argument must equal TabOrientationName. The rest is compared with an
        /// existing Val or binds Val anew.
        /// </summary>
        public Flowable MatchTemplateArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.TabOrientationName)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (cframe.getValue(ParserSymbols.Val) != null) {
                return MatchBoundTemplateSegment(exp, cframe, env, globals);
            }
            return MatchTemplateSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Val over the remaining property arguments. As in MatchSegmentWithBinding, only the
        /// nil check closes the segment, so Val ends up spanning all of them. Alternatives are
        /// retried through label 13.
        /// </summary>
        public Flowable MatchTemplateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Val, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable tail = ReturnTemplateFrameIfEnd(exp, cframe, env, globals);
                if (tail != KStream.theEmptyStream) {
                    return tail.interleave((Forzable)new GenericPromise(this, 13, new object[] { exp, iseg, outerFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return ReturnTemplateFrameIfEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same element-wise comparison with the bound Val as MatchBoundSegment, including error
        /// #3055 for a Val that is not a SegmentAtom.
        /// </summary>
        public Flowable MatchBoundTemplateSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = cframe.getBinding(ParserSymbols.Val).firstValue() as SegmentAtom;
            if (segment == null) {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            Compound end = segment.getEnd();
            Compound current = segment.getStart();
            while (current != end) {
                if (exp == Compound.nil || !exp.car.equalp(current.car)) {
                    return KStream.theEmptyStream;
                }
                current = current.cdr;
                exp = exp.cdr;
            }
            return ReturnTemplateFrameIfNil(exp, cframe, env, globals);
        }

        /// <summary>
        /// Trailing arguments beyond the bound segment make the match fail.
        /// </summary>
        public Flowable ReturnTemplateFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closes the Val segment only at the end of the list.
        /// </summary>
        public Flowable ReturnTemplateFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds TheType to the first argument through label 12 for every accepted shape.
        /// </summary>
        public Flowable MatchTemplateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable alternatives = MatchTemplateInterleave(exp, cframe, env, globals);
            return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Same binding as AddFrameBinding, to the whole first argument.
        /// </summary>
        public Flowable AddTemplateBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Same chain of four shapes as MatchWithInterleave, using labels 11, 10 and 9.
        /// </summary>
        public Flowable MatchTemplateInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable entry = MatchTemplateFunctorEntry(exp, cframe, env, globals);
            return entry.interleave((Forzable)new GenericPromise(this, 11, new object[] { exp, startFrame, env, globals }));
        }

        /// <summary>
        /// Reached from label 9, the last alternative in the chain.
        /// </summary>
        public Flowable MatchTemplateViaPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchTemplateFunctorSingle(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from label 10.
        /// </summary>
        public Flowable MatchTemplateViaSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchTemplateFunctorTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from label 11.
        /// </summary>
        public Flowable MatchTemplateViaAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchTemplateFunctorAlt(exp, cframe, env, globals);
        }

        /// <summary>
        /// A TypeDotMarker call with (IdMarker M4ComCtlName) followed by (IdMarker M4TabName).
        /// </summary>
        public Flowable MatchTemplateFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
            if (exp != null) {
                return MatchTemplateListTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first element and leaves the single remaining one to label 8.
        /// </summary>
        public Flowable MatchTemplateListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchTemplateFunctorHead(exp.car, cframe, env, globals);
                return head.flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain.
        /// </summary>
        public Flowable MatchTemplateNilOrSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchTemplateItemFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining element must be an IdMarker call.
        /// </summary>
        public Flowable MatchTemplateItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnTemplateIfOnlyAtom(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to M4TabName.
        /// </summary>
        public Flowable ReturnTemplateIfOnlyAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4TabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element must be an IdMarker call.
        /// </summary>
        public Flowable MatchTemplateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnTemplateIfOnlyAtomB(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to M4ComCtlName.
        /// </summary>
        public Flowable ReturnTemplateIfOnlyAtomB(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4ComCtlName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A TypeMarker call with a single argument M4TabName.
        /// </summary>
        public Flowable MatchTemplateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker);
            if (exp != null) {
                return ReturnTemplateIfAtomC(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Extra arguments after M4TabName make the shape fail.
        /// </summary>
        public Flowable ReturnTemplateIfAtomC(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.M4TabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A TypeDotMarker call with (IdMarker TabDlgName) followed by (IdMarker SSTabName).
        /// </summary>
        public Flowable MatchTemplateFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
            if (exp != null) {
                return MatchTemplatePairRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first element and leaves the single remaining one to label 7.
        /// </summary>
        public Flowable MatchTemplatePairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable body = MatchTemplateFunctorBody(exp.car, cframe, env, globals);
                return body.flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain.
        /// </summary>
        public Flowable MatchTemplateSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchTemplateSingleFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining element must be an IdMarker call.
        /// </summary>
        public Flowable MatchTemplateSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnTemplateIfAtomD(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to SSTabName.
        /// </summary>
        public Flowable ReturnTemplateIfAtomD(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SSTabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element must be an IdMarker call.
        /// </summary>
        public Flowable MatchTemplateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnTemplateIfAtomE(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to TabDlgName.
        /// </summary>
        public Flowable ReturnTemplateIfAtomE(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.TabDlgName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first shape tried: a TypeMarker call with a single argument SSTabName.
        /// </summary>
        public Flowable MatchTemplateFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker);
            if (exp != null) {
                return ReturnTemplateIfAtomF(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Nothing may follow SSTabName.
        /// </summary>
        public Flowable ReturnTemplateIfAtomF(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.SSTabName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 2. It applies VbObjectMarker to TheType, Name, a VbProp built from
        /// (TabOrientationName, Integer0, TRUE), and each element of Props spliced in. The argument
        /// list for VbProp is built on first use and cached in the static
        /// SexpressionAtomTable.UnsetCompound02. All later calls, from any instance, then reuse
        /// that same Compound.
        /// </summary>
        public Flowable ApplyRuleTemplate(Environment env, Globals globals) {
            Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
            Flowable theType = env.lookupVariable(ParserSymbols.TheType);
            Flowable name = env.lookupVariable(ParserSymbols.Name);
            Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
            Compound propertyArgs;
            if (SexpressionAtomTable.UnsetCompound02 != null) {
                propertyArgs = SexpressionAtomTable.UnsetCompound02;
            } else {
                propertyArgs = new Compound((Sexp)SexpressionAtomTable.TabOrientationName, new Compound((Sexp)SexpressionAtomTable.Integer0, new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)));
                SexpressionAtomTable.UnsetCompound02 = propertyArgs;
            }
            return vbObject.apply(theType.crossCons(name.crossCons(vbProp.apply(propertyArgs, (Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 1. The first argument has two accepted shapes: (TypeMarker
        /// MenuName), or a TypeDotMarker pair of (IdMarker VBName) then (IdMarker MenuName). It is
        /// bound to LetterT instead of TheType. Props must contain no VbProp call whose first
        /// argument is NameName.
        /// </summary>
        public Flowable MatchRuleHead(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable alternatives = MatchRuleAlternative(exp.car, frame, env, globals);
                return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Name is the second argument; with fewer than two arguments the rule fails.
        /// </summary>
        public Flowable BindRuleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable)exp.car));
            exp = exp.cdr;
            return MatchRuleSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy Props loop as MatchSegmentLoop. A NameName property anywhere in the rest
        /// fails the rule. An item result with several frames resumes through label 4.
        /// </summary>
        public Flowable MatchRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame itemFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Props, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable matched = MatchRuleItem(exp.car, itemFrame, env, globals);
                if (matched == KStream.theEmptyStream) {
                    return ReturnRuleFrameIfNil(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (!matched.isSingletonStream()) {
                    return matched.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                }
                itemFrame = (Frame)(object)matched.getHead();
                segment.setEnd(exp);
            }
            return ReturnRuleFrameIfNil(exp, cframe, env, globals);
        }

        /// <summary>
        /// Negated test: an item matching the VbProp NameName shape is rejected, and anything else
        /// keeps the frame.
        /// </summary>
        public Flowable MatchRuleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchRuleFunctor(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the loop consumed the whole list.
        /// </summary>
        public Flowable ReturnRuleFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A null result from WfeHelper means the item is not a VbProp call.
        /// </summary>
        public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp);
            if (exp != null) {
                return MatchRuleArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first property argument must equal NameName. The rest is compared with an existing
        /// Val or binds Val anew.
        /// </summary>
        public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.NameName)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (cframe.getValue(ParserSymbols.Val) != null) {
                return MatchRuleBoundSegment(exp, cframe, env, globals);
            }
            return MatchRuleSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Val over all remaining property arguments, since only the nil check closes it.
        /// Alternatives are retried through label 3.
        /// </summary>
        public Flowable MatchRuleSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame outerFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.Val, (Flowable)segment));
            while (exp != Compound.nil) {
                Flowable tail = CheckRuleEmptyTail(exp, cframe, env, globals);
                if (tail != KStream.theEmptyStream) {
                    return tail.interleave((Forzable)new GenericPromise(this, 3, new object[] { exp, iseg, outerFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return CheckRuleEmptyTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element-wise comparison with the bound Val, as in MatchBoundSegment; a Val that is not a
        /// SegmentAtom raises error #3055.
        /// </summary>
        public Flowable MatchRuleBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            SegmentAtom segment = cframe.getBinding(ParserSymbols.Val).firstValue() as SegmentAtom;
            if (segment == null) {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            Compound end = segment.getEnd();
            Compound current = segment.getStart();
            while (current != end) {
                if (exp == Compound.nil || !exp.car.equalp(current.car)) {
                    return KStream.theEmptyStream;
                }
                current = current.cdr;
                exp = exp.cdr;
            }
            return ReturnRuleFrameIfEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Trailing arguments beyond the bound segment make the match fail.
        /// </summary>
        public Flowable ReturnRuleFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closes the Val segment only at the end of the list.
        /// </summary>
        public Flowable CheckRuleEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Label 2 binds LetterT, not TheType, to the first argument in each frame.
        /// </summary>
        public Flowable MatchRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable alternatives = MatchRuleInterleave(exp, cframe, env, globals);
            return alternatives.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// LetterT holds the whole first argument, and ApplySimpleTemplate passes it first to
        /// VbObjectMarker.
        /// </summary>
        public Flowable AddRuleBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Only two shapes: the TypeMarker form with MenuName now, and the TypeDotMarker pair
        /// lazily through label 1.
        /// </summary>
        public Flowable MatchRuleInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable tail = MatchRuleFunctorTail(exp, cframe, env, globals);
            return tail.interleave((Forzable)new GenericPromise(this, 1, new object[] { exp, startFrame, env, globals }));
        }

        /// <summary>
        /// Reached from label 1; the chain ends here.
        /// </summary>
        public Flowable MatchRuleViaPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchRuleViaSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// A TypeDotMarker call whose arguments are (IdMarker VBName) followed by (IdMarker
        /// MenuName).
        /// </summary>
        public Flowable MatchRuleViaSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker);
            if (exp != null) {
                return MatchRuleFunctorSingle(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first element and leaves the single remaining one to label 0.
        /// </summary>
        public Flowable MatchRuleFunctorSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchRuleFunctorHead(exp.car, cframe, env, globals);
                return head.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one element must remain.
        /// </summary>
        public Flowable MatchRuleListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchRuleNilOrSingle(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The remaining element must be an IdMarker call.
        /// </summary>
        public Flowable MatchRuleNilOrSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnRuleIfOnlyAtom(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to MenuName.
        /// </summary>
        public Flowable ReturnRuleIfOnlyAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.MenuName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first element must be an IdMarker call.
        /// </summary>
        public Flowable MatchRuleFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker);
            if (exp != null) {
                return ReturnRuleIfOnlyAtomB(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument, equal to VBName.
        /// </summary>
        public Flowable ReturnRuleIfOnlyAtomB(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.VBName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A TypeMarker call with a single argument.
        /// </summary>
        public Flowable MatchRuleFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker);
            if (exp != null) {
                return ReturnRuleIfAtomC(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument must be MenuName and nothing may follow it.
        /// </summary>
        public Flowable ReturnRuleIfAtomC(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionAtomTable.MenuName)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 1. It builds a VbProp for NameName whose value is Name, then applies
        /// VbObjectMarker to LetterT, Name, that property and the spliced Props. The match rejects
        /// every Props item that is a VbProp call with NameName first, so none is passed on next to
        /// the one added here.
        /// </summary>
        public Flowable ApplySimpleTemplate(Environment env, Globals globals) {
            Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
            Flowable letterT = env.lookupVariable(ParserSymbols.LetterT);
            Flowable name = env.lookupVariable(ParserSymbols.Name);
            Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
            Flowable nameProperty = vbProp.apply(SexpressionAtomTable.NameName.crossCons(env.lookupVariable(ParserSymbols.Name).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            return vbObject.apply(letterT.crossCons(name.crossCons(nameProperty.crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
        }

        /// <summary>
        /// Matcher for rule 0. It accepts exactly two arguments, binding Type to the first and
        /// KeyType to the second, in a single frame. Any other count, including none, yields the
        /// empty stream. Example: (A B) gives Type = A and KeyType = B.
        /// </summary>
        public Flowable BuildRuleFrame(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(ParserSymbols.Type, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(ParserSymbols.KeyType, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 0. It defines LetterT as TypeMarker applied to (CollectionName), with that
        /// one-element list cached in the static UnsetCompound03 on first use. The next four
        /// statements each pass a setter symbol and a value to MUtils.the_sexecuting, apply the
        /// result to one argument, and force all solutions so each step is evaluated before the
        /// next. It returns the value of LetterT.
        /// </summary>
        public Flowable DefineSymbolRules(Environment env, Globals globals) {
            Flowable typeMarker = env.lookupVariable(ParserSymbols.TypeMarker);
            Compound collectionArgs;
            if (SexpressionAtomTable.UnsetCompound03 != null) {
                collectionArgs = SexpressionAtomTable.UnsetCompound03;
            } else {
                collectionArgs = new Compound((Sexp)SexpressionAtomTable.CollectionName, (Compound)Compound.nil);
                SexpressionAtomTable.UnsetCompound03 = collectionArgs;
            }
            ((Sexp)env.defineVariable(ParserSymbols.LetterT, typeMarker.apply(collectionArgs, (Flowable)null, globals))).forceAllSolutions();
            // LetterT is defined above, before these lines look it up. Variant is applied with no
            // arguments, once for Type here and again for KeyType below.
            MUtils.the_sexecuting(ParserSymbols.SetOriginalType, env.lookupVariable(ParserSymbols.Type)).apply(env.lookupVariable(ParserSymbols.Variant).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Gives LetterT the value of Type through SetInnerCollectionType, after Type has gone
            // through SetOriginalType.
            MUtils.the_sexecuting(ParserSymbols.SetInnerCollectionType, env.lookupVariable(ParserSymbols.LetterT)).apply(env.lookupVariable(ParserSymbols.Type).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            MUtils.the_sexecuting(ParserSymbols.SetOriginalType, env.lookupVariable(ParserSymbols.KeyType)).apply(env.lookupVariable(ParserSymbols.Variant).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // Same pairing for KeyType, through SetInnerCollectionKeyType.
            MUtils.the_sexecuting(ParserSymbols.SetInnerCollectionKeyType, env.lookupVariable(ParserSymbols.LetterT)).apply(env.lookupVariable(ParserSymbols.KeyType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(ParserSymbols.LetterT);
        }

        /// <summary>
        /// Resumes a suspended step chosen by label, with state holding the values captured when it
        /// was suspended. For GenericInternalFunction labels, arg is one frame from the preceding
        /// stream and is cast to Frame. The GenericPromise labels (23, 21, 20, 19, 13, 11, 10, 9,
        /// 3, 1) take their frame from state and do not read arg. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            case 26:
                // Labels 26, 16 and 6 run a rule body once per matched frame, using arg.getHead()
                // as the frame. The frame is adjoined to the closure's own env, and the result is
                // stored in the static InternalFunction.addjoinresult before it is used.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = DefineRuleBindings(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 25:
                // The frame now holds TheType, and the second argument onward continues the match
                // for rule 3.
                result = BindFrameAndMatch((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 24:
                // Per-frame resumption of MatchSegmentLoop after an item test returned several
                // frames.
                result = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 23:
                // Retry past position exp: it starts one element further on, with the same start
                // iseg and the frame without Val.
                result = MatchSegmentWithBinding(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 22:
                // arg is a frame that accepted one shape; it gets TheType bound.
                result = AddFrameBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 21:
                Flowable viaAlternate = MatchViaAlternate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                // Labels 21, 20 and 19 form the lazy chain of shape alternatives, and each promise
                // passes the same four state values on.
                result = viaAlternate.interleave((Forzable)new GenericPromise(this, 20, new object[] { state[0], state[1], state[2], state[3] }));
                break;
            case 20:
                Flowable viaSegment = MatchViaSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                result = viaSegment.interleave((Forzable)new GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
                break;
            case 19:
                result = MatchViaPattern((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 18:
                // Second half of the M4ComCtlName and M4TabName pair, checked after its first
                // element matched.
                result = MatchNilOrSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 17:
                // Second half of the TabDlgName and SSTabName pair.
                result = MatchSingleElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 16:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ApplyRuleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 15:
                // Rule 2 counterparts of labels 25 to 17 follow, from here down to label 7.
                result = MatchTemplateSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 14:
                result = MatchTemplateLoop((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 13:
                // Retry for rule 2's Val segment, one element further on.
                result = MatchTemplateSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 12:
                result = AddTemplateBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 11:
                Flowable templateViaAlternate = MatchTemplateViaAlternate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                // Labels 11, 10 and 9 chain rule 2's shape alternatives.
                result = templateViaAlternate.interleave((Forzable)new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
                break;
            case 10:
                Flowable templateViaSegment = MatchTemplateViaSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                result = templateViaSegment.interleave((Forzable)new GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
                break;
            case 9:
                result = MatchTemplateViaPattern((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 8:
                result = MatchTemplateNilOrSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                result = MatchTemplateSingleItem((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ApplySimpleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 5:
                // Rule 1 counterparts follow, from here down to label 0.
                result = BindRuleFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                result = MatchRuleSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 3:
                // Retry for rule 1's Val segment, one element further on.
                result = MatchRuleSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                result = AddRuleBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                // Rule 1 has only two shapes, so its chain has a single promise.
                result = MatchRuleViaPattern((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 0:
                // Second half of the VBName and MenuName pair.
                result = MatchRuleListTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which rule apply runs, 0 to 3; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. For rules 1 to 3 without Callxoperator, only
        /// the first matching frame is used and the body runs once, immediately. With Callxoperator
        /// the body runs for every frame through flatmap, giving a stream of all results. Rule 0
        /// always runs its body once. exp also decides what a failed match returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid) {
            case 3:
                bindings = MatchPairFirst(args, env, globals);
                // Comparison by reference with the shared empty stream, which every matcher
                // returns on failure.
                if (bindings != KStream.theEmptyStream) {
                    if (exp != ParserSymbols.Callxoperator) {
                        result = DefineRuleBindings(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    } else {
                        result = bindings.flatmap((InternalFunction)new GenericInternalFunction(this, 26, new object[] { globals }));
                    }
                }
                break;
            case 2:
                bindings = MatchTemplateHead(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    if (exp != ParserSymbols.Callxoperator) {
                        result = ApplyRuleTemplate(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    } else {
                        result = bindings.flatmap((InternalFunction)new GenericInternalFunction(this, 16, new object[] { globals }));
                    }
                }
                break;
            case 1:
                bindings = MatchRuleHead(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    if (exp != ParserSymbols.Callxoperator) {
                        result = ApplySimpleTemplate(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    } else {
                        result = bindings.flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[] { globals }));
                    }
                }
                break;
            case 0:
                // Rule 0 has no Callxoperator branch, so its body runs once on the single frame.
                bindings = BuildRuleFrame(args, env, globals);
                if (bindings != KStream.theEmptyStream) {
                    result = DefineSymbolRules(env.adjoin((Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // No match: under Callxoperator the empty stream reports failure to the caller, and a
            // SymbolAtom exp is returned unchanged. Any other exp raises OutOfTheLanguageException
            // carrying exp.
            if (bindings == KStream.theEmptyStream) {
                if (exp == ParserSymbols.Callxoperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Moves this rule to another environment by keeping closureid and taking the new env; null
        /// is passed for globals, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentMatchClosure(closureid, env, null);
        }
    }
}

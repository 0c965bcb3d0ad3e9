/*
 * Matches argument lists against four rules, picked by closureid in apply, and builds a result
 * from the bindings of a match. Rule 3 rebuilds a marker type term, a VbProp(RecordsetTypeName,
 * ...) element and the segments around it. Rule 1 rebuilds a type term, a name and trailing props,
 * splitting out a VbProp(ListName, ...) prop when one is present. Rule 2 applies StringToNumber to
 * one argument, and rule 0 applies Segment to one empty segment. Matchers return the empty stream
 * on failure or a frame as a single result, and they chain alternatives and continuations through
 * interleave, flatmap and the numbered labels that call dispatches.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
    /// <summary>
    /// Beyond what ClosureAtom keeps, the only state is closureid. The env field comes from the
    /// base class and is read by apply and by labels 12, 14, 16 and 22 in call. Every other matcher
    /// takes env and globals as arguments. Rule 1 also creates a closure with id 2 while it builds
    /// its result, so one rule's output can contain another rule of this same type.
    /// </summary>
    [System.Serializable]
    public class MatcherClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for rule 3. It starts from the empty PairFrame and matches the first
        /// argument with MatchAlternativeFirst. For each frame that produces, it continues at label
        /// 21 with the remaining arguments. An empty argument list fails at once. A list with only
        /// a first argument also fails later, because MatchSegmentFirst then has no element left
        /// that could be the VbProp(RecordsetTypeName, ...) term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A new empty frame is made for each call, so bindings from one application of the
            // rule never reach another.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // MatchAlternativeFirst only checks the shape of the term and hands back the frame
                // it was given, so every frame reaching label 21 is still empty. The state array
                // holds the rest of the arguments, env and globals, in the exact order case 21
                // reads them. Reordering these slots, or the casts in case 21, breaks the
                // continuation without any compile error.
                var tempQualifier_0 = MatchAlternativeFirst(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_1 = this;
                int tempQualifier_2 = 21;
                object[] tempQualifier_3 = new object[3];
                tempQualifier_3[0] = exp.cdr;
                tempQualifier_3[1] = env;
                tempQualifier_3[2] = globals;
                return tempQualifier_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_1, tempQualifier_2, tempQualifier_3));
            }
            else
            {
                // With no arguments the rule does not apply, and apply turns this empty stream
                // into its fallback result.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the S1 scan at the first remaining argument. Passing exp as both the list and
        /// iseg makes the first segment empty, because its start and end are the same cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the list into S1, one VbProp(RecordsetTypeName, ...) element, and the rest,
        /// trying split points from left to right. Example: for (a b P c), where only P is such a
        /// term, positions a and b fail and widen S1 to (a b). P then matches with Values as P's
        /// operands after the name and S2 = (c). The promise then resumes at c with S1 = (a b P),
        /// fails at c, and reaches nil, which yields nothing more.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
                , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // addFrame keeps the frame without S1. The deferred alternative at label 20 builds on
            // it, so it binds a fresh SegmentAtom instead of reusing csegAtom, whose end this loop
            // keeps moving.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom csegAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The new frame holds csegAtom itself, so later setEnd calls change the S1 that this
            // frame sees.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, csegAtom));
            while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Matches the element at the current split point while S1 covers everything before
                // it. theEmptyStream is compared by reference, so failure must always be reported
                // with that same object.
                if (!ReferenceEquals(stream = MatchFirstElement(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The first successful split is returned right away. Longer S1 segments come
                    // lazily from the GenericPromise at label 20, which restarts the scan one cell
                    // further on from addFrame. interleave merges the two streams, so both early
                    // and late splits show up even if the later stream is long.
                    var tempQualifier_4 = stream;
                    MatcherClosure tempQualifier_5 = this;
                    int tempQualifier_6 = 20;
                    object[] tempQualifier_7 = new object[5];
                    tempQualifier_7[0] = exp;
                    tempQualifier_7[1] = iseg;
                    tempQualifier_7[2] = addFrame;
                    tempQualifier_7[3] = env;
                    tempQualifier_7[4] = globals;
                    return tempQualifier_4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_5, tempQualifier_6, tempQualifier_7));
                }
                // The end moves only after a failed attempt, so no frame holding csegAtom has been
                // returned yet. Widening S1 in place therefore cannot alter a result that was
                // already produced.
                exp = exp.cdr;
                csegAtom.setEnd(exp);
            }
            // Here exp is nil, and MatchFirstElement returns the empty stream for nil. So a scan
            // that reaches the end of the list without a match yields nothing.
            return MatchFirstElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp.car as VbProp(RecordsetTypeName, ...), which binds Values.
        /// Label 19 then binds S2 to every element after it. A nil exp fails, because there is no
        /// element to match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frames from MatchFunctorHead already carry Values. The state array gives
                // label 19 the list after the matched element, plus env and globals.
                var tempQualifier_8 = MatchFunctorHead(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_9 = this;
                int tempQualifier_10 = 19;
                object[] tempQualifier_11 = new object[3];
                tempQualifier_11[0] = exp.cdr;
                tempQualifier_11[1] = env;
                tempQualifier_11[2] = globals;
                return tempQualifier_8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_9, tempQualifier_10, tempQualifier_11));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached only from label 19. It makes S2 start right after the matched VbProp element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passing exp twice only fills the iseg parameter. BindSegmentBody uses exp alone as
            // the start of S2.
            return BindSegmentBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds. S2 is bound to a SegmentAtom that runs from exp to the end of the list,
        /// so it takes every element after the VbProp term, possibly none. The extended frame is
        /// returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
                , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr is
        /// the operand list. null means exp is not a VbProp term, and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp), null))
            {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must equalp RecordsetTypeName, and all operands after it go to
        /// BindFunctorTail. A VbProp with no operands, or with a different first operand, fails.
        /// Example: VbProp(RecordsetTypeName, x, y) passes (x y) on, while VbProp(x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.RecordsetTypeName))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindFunctorTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Values to every operand after RecordsetTypeName, up to the end of the list.
        /// BuildMatcherTemplate later puts them back after ResultsetTypeName. The frame is returned
        /// as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
                , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Values, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
                (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts two shapes of the first argument and merges the results with interleave.
        /// TypeMarker(MSRDCName) is tried right away. TypeDotMarker(IdMarker(MSRDCName),
        /// IdMarker(MSRDCName)) is tried lazily through label 18. Neither adds a binding, so each
        /// success passes the incoming frame through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame is saved before the first alternative runs, so the deferred second
            // alternative starts from the same bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            // output holds the TypeMarker attempt. It is either the incoming frame or the empty
            // stream.
            output = MatchRepeatFirst(exp, cframe, env, globals);
            var flow_8 = output;
            MatcherClosure tempQualifier_12 = this;
            int tempQualifier_13 = 18;
            object[] tempQualifier_14 = new object[4];
            tempQualifier_14[0] = exp;
            tempQualifier_14[1] = addFrame;
            tempQualifier_14[2] = env;
            tempQualifier_14[3] = globals;
            return flow_8.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_12, tempQualifier_13, tempQualifier_14));
        }

        /// <summary>
        /// Second alternative of MatchAlternativeFirst, reached only through label 18.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchGroupCheck(exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires a TypeDotMarker term and passes its operands, the dotted parts, to
            // MatchGroupElements.
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker), null))
            {
                return MatchGroupElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first dotted part must be IdMarker(MSRDCName). Label 17 then requires exactly one
        /// more part of the same form. Example: TypeDotMarker(IdMarker(MSRDCName),
        /// IdMarker(MSRDCName)) passes, while a term with only one or with three parts fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The state array gives label 17 the parts after the first one.
                var tempQualifier_15 = MatchMarkerOperand(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_16 = this;
                int tempQualifier_17 = 17;
                object[] tempQualifier_18 = new object[3];
                tempQualifier_18[0] = exp.cdr;
                tempQualifier_18[1] = env;
                tempQualifier_18[2] = globals;
                return tempQualifier_15.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_16, tempQualifier_17, tempQualifier_18));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts a list of exactly one element, meaning not nil and with a nil cdr. Example: (p)
        /// passes, while () and (p q) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    )
            {
                return MatchSingleOperandValue(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The single remaining part must be an IdMarker term. Its operands go to MatchEmptyGuard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchEmptyGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand, equal to MSRDCName, and returns the frame unchanged. This
        /// is the check on the second dotted part of the TypeDotMarker alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.MSRDCName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the first dotted part of the TypeDotMarker alternative, which must be an IdMarker
        /// term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchMarkerGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as MatchEmptyGuard: exactly one operand, equalp to MSRDCName. No binding is
        /// added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.MSRDCName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of MatchAlternativeFirst. It requires a TypeMarker term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker), null))
            {
                return MatchRepeatGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The TypeMarker must have exactly one operand, equal to MSRDCName. Example:
        /// TypeMarker(MSRDCName) passes, while TypeMarker(MSRDCName, x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.MSRDCName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Result of rule 3, built from an env that already holds S1, Values and S2. It applies the
        /// value bound to VbObjectMarker to this list: TypeDotMarker(IdMarker(MSRDCName),
        /// IdMarker(MSRDCName)), then S1's elements, then VbProp(ResultsetTypeName, Values...),
        /// then S2's elements. Whichever of the two accepted forms the first argument had, the
        /// output uses the dotted form. The matched RecordsetTypeName element comes back with
        /// ResultsetTypeName as its first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatcherTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var tempQualifier_19 = env.lookupVariable(ParserSymbols.VbObjectMarker);
            var tempQualifier_20 = env.lookupVariable(ParserSymbols.TypeDotMarker);
            var tempQualifier_21 = env.lookupVariable(ParserSymbols.IdMarker);
            // UnsetCompound53 is built on first use and cached in a static field of
            // SexpressionAtomTable. Both IdMarker applications therefore receive the same
            // (MSRDCName) list object, and later calls reuse it.
            var tempQualifier_22 = ReferenceEquals(SexpressionAtomTable.UnsetCompound53, null) ? SexpressionAtomTable.UnsetCompound53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.MSRDCName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    : SexpressionAtomTable.UnsetCompound53;
            // The IdMarker function is looked up in env and applied with a null expression
            // argument, giving IdMarker(MSRDCName) for the first dotted part.
            var tempQualifier_23 = tempQualifier_21.apply(tempQualifier_22, null, globals);
            var tempQualifier_24 = env.lookupVariable(ParserSymbols.IdMarker);
            var tempQualifier_25 = ReferenceEquals(SexpressionAtomTable.UnsetCompound53, null) ? SexpressionAtomTable.UnsetCompound53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.MSRDCName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    : SexpressionAtomTable.UnsetCompound53;
            // Single terms are added with crossCons. The segment bindings S1, Values and S2 go in
            // through crossAppend, each ending in Compound.nil or in the list built so far.
            // Changing one operator for the other changes how the segment elements land in the
            // result list.
            return tempQualifier_19.apply(tempQualifier_20.apply(tempQualifier_23.crossCons(tempQualifier_24.apply(tempQualifier_25, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                    .nil))
                    , null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.ResultsetTypeName.crossCons(env.lookupVariable(ParserSymbols.Values).crossAppend
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser
                    .sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 1. The first argument must fit one of the four type shapes in
        /// MatchPairHead and is bound to TheType at label 10. Label 15 then binds the second
        /// argument to Name and checks the rest. Fewer than two arguments fails: no arguments fails
        /// here, and one argument fails in BindClauseItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A new empty frame is made for each call, so nothing from an earlier match is
            // visible.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The state array gives label 15 the arguments after the type term.
                var tempQualifier_26 = MatchTailFirst(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_27 = this;
                int tempQualifier_28 = 15;
                object[] tempQualifier_29 = new object[3];
                tempQualifier_29[0] = exp.cdr;
                tempQualifier_29[1] = env;
                tempQualifier_29[2] = globals;
                return tempQualifier_26.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_27, tempQualifier_28, tempQualifier_29));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Name takes the second argument whatever its form. The remaining arguments, possibly
        /// none, go to MatchClauseRest as both exp and iseg, so Props starts as an empty segment.
        /// Example: for (T N p q), Name = N and the walk covers (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frame already holds TheType from label 10, and Name is added on top of it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // MatchClauseRest takes env before the frame, unlike the other matchers here.
            return MatchClauseRest(exp, exp, env, cframe, globals);
        }

        /// <summary>
        /// Walks the props after Name. Each one must pass MatchClauseGuard, and the Props segment
        /// grows with the walk. Once the list is used up, MatchEndOfList returns addFrame, in which
        /// Props covers every prop. Example: for (p q) with neither being VbProp(ItemDataName,
        /// ...), Props = (p q). If q were VbProp(ItemDataName, 1), the walk would stop at q and the
        /// rule would fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            // Props is added to addFrame, not to cframe. cframe and cframes stay without Props,
            // and those are what the guard and the deferred continuations receive.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            // cframes starts as the frame itself, used as a one-result stream. After each guard it
            // holds the guard's output.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframes = cframe;
            // The segment starts at iseg and ends at exp. When label 12 or 14 restarts the walk
            // with a later exp, Props already covers the props that were walked before.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom csegAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            addFrame = addFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props, csegAtom));
            while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // MatchEndOfList succeeds only when exp is nil. On success its result would be
                // merged through label 13, which guards the current prop from the saved frame and
                // then goes on with the rest.
                if (!ReferenceEquals(stream = MatchEndOfList(exp, addFrame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    var flow_7 = stream;
                    MatcherClosure tempQualifier_30 = this;
                    int tempQualifier_31 = 13;
                    object[] tempQualifier_32 = new object[5];
                    tempQualifier_32[0] = exp;
                    tempQualifier_32[1] = iseg;
                    tempQualifier_32[2] = cframe;
                    tempQualifier_32[3] = env;
                    tempQualifier_32[4] = globals;
                    return flow_7.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_30, tempQualifier_31, tempQualifier_32));
                }
                // The prop at the current position must pass MatchClauseGuard. The first prop that
                // fails it makes the whole rule fail, because there is no other split to try.
                if (!ReferenceEquals(cframes = MatchClauseGuard(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframes, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream
                        .theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single frame is unwrapped, and the walk goes on in this loop. A stream of
                    // several frames would instead restart the walk through label 14 for each
                    // frame, from the advanced position.
                    if (cframes.isSingletonStream())
                    {
                        cframes = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframes.getHead();
                    }
                    else
                    {
                        var tempQualifier_33 = cframes;
                        MatcherClosure tempQualifier_34 = this;
                        int tempQualifier_35 = 14;
                        object[] tempQualifier_36 = new object[3];
                        tempQualifier_36[0] = exp;
                        tempQualifier_36[1] = iseg;
                        tempQualifier_36[2] = globals;
                        return tempQualifier_33.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_34, tempQualifier_35, tempQualifier_36));
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Widens Props to include the prop that just passed the guard. csegAtom sits in
                // addFrame, which has not been returned yet, so changing it in place affects only
                // the result still being built.
                csegAtom.setEnd(exp);
            }
            // exp is nil here, so this returns addFrame with Props covering every prop that was
            // walked.
            return MatchEndOfList(exp, addFrame, env, globals);
        }

        /// <summary>
        /// Negated match: it succeeds with the unchanged frame only when exp is not
        /// VbProp(ItemDataName, ...). Any bindings that MatchGuardedExpression made, such as
        /// Resprop, are dropped, because the frame that was passed in is returned. Example: a plain
        /// atom passes, while VbProp(ItemDataName, 5) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(MatchGuardedExpression(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds with the frame only at the end of the list. Any element left over fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Recognizes VbProp(ItemDataName, ...). The functor check happens here, and
        /// MatchBindingArgs handles the ItemDataName test and the Resprop handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp), null))
            {
                return MatchBindingArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After ItemDataName, the remaining operands are either compared with an existing Resprop
        /// binding in cframe or bound as a new Resprop segment. A null from getValue is taken to
        /// mean Resprop is not bound yet. A VbProp whose first operand is not ItemDataName fails
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.ItemDataName))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This test decides between comparing against an earlier Resprop binding and binding a
            // new one. A frame that already carries Resprop therefore matches only the same
            // operands again.
            if (!ReferenceEquals(cframe.getValue(ParserSymbols.Resprop), null))
            {
                return MatchBoundSegment(exp, cframe, env, globals);
            }
            else
            {
                return BindSegmentArgs(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Same scan shape as MatchSegmentRest, with Resprop as the segment variable and
        /// MatchSegmentDone as the test at each split point. MatchSegmentDone succeeds only at nil.
        /// Example: for operands (1 2), the tests at (1 2) and (2) fail, the end moves to nil, and
        /// the call after the loop returns a frame with Resprop = (1 2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
                globals)
        {
            // The frame is kept without Resprop so that label 11 can bind a fresh segment atom
            // when it restarts one cell further on.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom csegAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Resprop, csegAtom));
            while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Tests the split with Resprop covering everything before the current cell.
                if (!ReferenceEquals(stream = MatchSegmentDone(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    var tempQualifier_37 = stream;
                    MatcherClosure tempQualifier_38 = this;
                    int tempQualifier_39 = 11;
                    object[] tempQualifier_40 = new object[5];
                    tempQualifier_40[0] = exp;
                    tempQualifier_40[1] = iseg;
                    tempQualifier_40[2] = addFrame;
                    tempQualifier_40[3] = env;
                    tempQualifier_40[4] = globals;
                    // The first success is returned right away. Label 11 lazily restarts the scan
                    // at the next cell, and interleave merges both streams.
                    return tempQualifier_37.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_38, tempQualifier_39, tempQualifier_40));
                }
                // Advancing and then moving the end widens Resprop by one operand. This happens
                // only after a failed test, so no frame holding csegAtom has been returned yet.
                exp = exp.cdr;
                csegAtom.setEnd(exp);
            }
            return MatchSegmentDone(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the remaining operands equal the segment already bound to Resprop, element
        /// by element with equalp, and that nothing follows it. Example: with Resprop bound to (x
        /// y), operands (x y) give the frame. Operands (x y z) fail at MatchSegmentTerminator, and
        /// (x) or (x w) fail in the loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sStart = null;
            // firstValue of the Resprop binding must be a SegmentAtom. Anything else throws a
            // System.Exception, which ends the whole match instead of just failing it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp oSexp = cframe.getBinding(ParserSymbols.Resprop).firstValue();
            var tempQualifier_41 = oSexp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
            if (tempQualifier_41)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom clsSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) oSexp;
                sEnd = clsSegment.getEnd();
                sStart = clsSegment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Walks the bound segment cell by cell from its start to its end, using up one operand
            // of exp per cell. It fails on the first operand that is missing or not equalp to the
            // stored one.
            while (!ReferenceEquals(sStart, sEnd))
            {
                tempQualifier_41 = !ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (tempQualifier_41)
                {
                    tempQualifier_41 = exp.car.equalp(sStart.car);
                    if (!tempQualifier_41)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                sStart = sStart.cdr;
                exp = exp.cdr;
            }
            // All stored elements matched. MatchSegmentTerminator also requires exp to be used up,
            // so the operands must equal the segment exactly and not merely begin with it.
            return MatchSegmentTerminator(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the frame only when no operand is left after the bound segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTerminator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The test at each split point in BindSegmentArgs. It succeeds only when the split is at
        /// the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentDone(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tries the type shapes in MatchPairHead. For each success, label 10 binds TheType to the
        /// whole argument exp. The shape checks add no bindings, so TheType is the only binding
        /// this step adds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            // output is the merged stream of the four shape checks, usually with at most one frame
            // for a given exp.
            output = MatchPairHead(exp, cframe, env, globals);
            var tempQualifier_42 = output;
            MatcherClosure tempQualifier_43 = this;
            int tempQualifier_44 = 10;
            object[] tempQualifier_45 = new object[3];
            tempQualifier_45[0] = exp;
            tempQualifier_45[1] = env;
            tempQualifier_45[2] = globals;
            return tempQualifier_42.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_43, tempQualifier_44, tempQualifier_45));
        }

        /// <summary>
        /// TheType holds the matched term as it is. EvaluateMatchTemplate puts it first in the
        /// rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TheType, exp));
            return cframe;
        }

        /// <summary>
        /// Four type shapes are tried in order, each merged lazily through interleave. The first is
        /// TypeMarker(WLComboName). Label 9 adds TypeDotMarker(IdMarker(ValmeRiaName),
        /// IdMarker(WLComboName)). Label 8 adds TypeMarker of ListBox1Name or ListBox2Name. Label 7
        /// adds TypeDotMarker(IdMarker(ValmeRiaName), IdMarker of ListBox1Name or ListBox2Name).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame is saved so that labels 9, 8 and 7 try their shapes from the same bindings
            // as the first shape.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            output = MatchBranchStart(exp, cframe, env, globals);
            var flow_6 = output;
            MatcherClosure tempQualifier_46 = this;
            int tempQualifier_47 = 9;
            object[] tempQualifier_48 = new object[4];
            tempQualifier_48[0] = exp;
            tempQualifier_48[1] = addFrame;
            tempQualifier_48[2] = env;
            tempQualifier_48[3] = globals;
            return flow_6.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_46, tempQualifier_47, tempQualifier_48));
        }

        /// <summary>
        /// Fourth type shape, reached only through label 7. It forwards to the TypeDotMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOperandHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Third type shape, reached only through label 8. It forwards to the TypeMarker check with
        /// ListBox1Name or ListBox2Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueOrFail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchItemOperand(exp, cframe, env, globals);
        }

        /// <summary>
        /// Second type shape, reached only through label 9. It forwards to the TypeDotMarker check
        /// whose second part is IdMarker(WLComboName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchBranchOperand(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a TypeDotMarker term and passes its dotted parts to MatchOperandArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker), null))
            {
                return MatchOperandArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part of the dotted type must be IdMarker(ValmeRiaName). Label 6 then requires
        /// exactly one more part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // MatchItemHead accepts only IdMarker(ValmeRiaName). The state array gives label 6
                // the dotted parts after the first one.
                var tempQualifier_49 = MatchItemHead(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_50 = this;
                int tempQualifier_51 = 6;
                object[] tempQualifier_52 = new object[3];
                tempQualifier_52[0] = exp.cdr;
                tempQualifier_52[1] = env;
                tempQualifier_52[2] = globals;
                return tempQualifier_49.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_50, tempQualifier_51, tempQualifier_52));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one part after IdMarker(ValmeRiaName). Example: two parts in total
        /// pass, while one or three fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                return MatchOperandValue(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second dotted part must be an IdMarker term. Its operands go to MatchOperandTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The IdMarker must have exactly one operand. That operand is then checked against the two
        /// accepted names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                return MatchOperandItem(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tries ListBox1Name at once and ListBox2Name lazily through label 5, merged with
        /// interleave. Both checks return the saved frame unchanged, so only the name decides the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            output = MatchLiteralAlt(exp, cframe, env, globals);
            var flow_5 = output;
            MatcherClosure tempQualifier_53 = this;
            int tempQualifier_54 = 5;
            object[] tempQualifier_55 = new object[4];
            tempQualifier_55[0] = exp;
            tempQualifier_55[1] = addFrame;
            tempQualifier_55[2] = env;
            tempQualifier_55[3] = globals;
            return flow_5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_53, tempQualifier_54, tempQualifier_55));
        }

        /// <summary>
        /// ListBox2Name branch of MatchOperandItem, called only from label 5. equalp compares the
        /// operand with the name, and a mismatch fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralFlag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.ListBox2Name))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// ListBox1Name branch of MatchOperandItem, tried first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.ListBox1Name))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The first dotted part must be an IdMarker term. MatchItemTail then requires its single
        /// operand to be ValmeRiaName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchItemTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly one IdMarker operand, equal to ValmeRiaName.
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a TypeMarker term for the third shape and passes its operands to
        /// MatchItemSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker), null))
            {
                return MatchItemSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand. Example: TypeMarker(ListBox1Name) passes, while
        /// TypeMarker() and TypeMarker(ListBox1Name, x) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                return MatchItemValue(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same two-name check as MatchOperandItem, for the TypeMarker shape. ListBox1Name is tried
        /// first, and ListBox2Name lazily through label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            output = MatchLiteralTrueCheck(exp, cframe, env, globals);
            var flow_4 = output;
            MatcherClosure tempQualifier_56 = this;
            int tempQualifier_57 = 4;
            object[] tempQualifier_58 = new object[4];
            tempQualifier_58[0] = exp;
            tempQualifier_58[1] = addFrame;
            tempQualifier_58[2] = env;
            tempQualifier_58[3] = globals;
            return flow_4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_56, tempQualifier_57, tempQualifier_58));
        }

        /// <summary>
        /// ListBox2Name branch for the TypeMarker shape, called only from label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.ListBox2Name))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// ListBox1Name branch for the TypeMarker shape. Despite its name, it tests only equality
        /// with ListBox1Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTrueCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.ListBox1Name))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Requires a TypeDotMarker term for the second shape and passes its dotted parts to
        /// MatchBranchList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker), null))
            {
                return MatchBranchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first part must be IdMarker(ValmeRiaName). Label 3 then requires exactly one more
        /// part, which must be IdMarker(WLComboName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // MatchBranchValue accepts only IdMarker(ValmeRiaName). The state array gives
                // label 3 the parts after it.
                var tempQualifier_59 = MatchBranchValue(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_60 = this;
                int tempQualifier_61 = 3;
                object[] tempQualifier_62 = new object[3];
                tempQualifier_62[0] = exp.cdr;
                tempQualifier_62[1] = env;
                tempQualifier_62[2] = globals;
                return tempQualifier_59.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_60, tempQualifier_61, tempQualifier_62));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one part after IdMarker(ValmeRiaName). That part then goes to
        /// MatchBranchHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                return MatchBranchHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second dotted part must be an IdMarker term. Its operands go to MatchBranchTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchBranchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, equal to WLComboName. Otherwise the second shape fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.WLComboName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first dotted part must be an IdMarker term. Its operands go to MatchBranchRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker), null))
            {
                return MatchBranchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, equal to ValmeRiaName. This is shared in form with MatchItemTail
        /// but reached from the second shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.ValmeRiaName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First type shape, tried at once by MatchPairHead. It requires a TypeMarker term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker), null))
            {
                return MatchBranchEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The TypeMarker must have exactly one operand, equal to WLComboName. Example:
        /// TypeMarker(WLComboName) passes, while TypeMarker(ListBox1Name) fails here and is left to
        /// the third shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBranchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    ) && exp.car.equalp(SexpressionAtomTable.WLComboName))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 1, run with an env that holds TheType, Name and Props.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateMatchTemplate(env, globals);
        }

        /// <summary>
        /// Searches Props for a VbProp(ListName, ...) prop and rebuilds the object around it. When
        /// one is found, the result applies VbObjectMarker to this list: TheType, Name, then
        /// VbProp(ItemDataName, ...) whose operands come from MapSegment over GetEvens of that
        /// prop's operands, then S1, then VbProp(ListName, GetOdds of those operands...), then S2.
        /// When none is found, the result is VbObjectMarker(TheType, Name, VbProp(ItemDataName,
        /// Integer0), Props...).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // testFrames is the head of the Props value. MatchSegmentValue accepts it only if it
            // is a SegmentAtom.
            var testFrames = env.lookupVariable(ParserSymbols.Props).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // Searching starts from an empty frame, so S1, S2, Listcombo and Listelement come only
            // from this search.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the search is used, through value.getHead(). If several
            // props fit, the one from the earliest split wins.
            if (!ReferenceEquals(value = MatchSegmentValue(testFrames, cframe, env, globals), 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Adjoining the frame makes S1, S2 and Listelement visible to the lookups below,
                // on top of the bindings of rule 1.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value.getHead());
                var tempQualifier_76 = env.lookupVariable(ParserSymbols.VbObjectMarker);
                var tempQualifier_77 = env.lookupVariable(ParserSymbols.TheType);
                var tempQualifier_78 = env.lookupVariable(ParserSymbols.Name);
                var tempQualifier_79 = env.lookupVariable(ParserSymbols.VbProp);
                var tempQualifier_80 = SexpressionAtomTable.ItemDataName;
                var tempQualifier_81 = env.lookupVariable(ParserSymbols.MapSegment);
                // A closure with id 2, bound to the current env, is given to MapSegment as its
                // first argument. Its apply applies StringToNumber to the single argument it
                // receives.
                MatcherClosure tempQualifier_82 = new MatcherClosure(2, env, globals);
                var tempQualifier_83 = env.lookupVariable(ParserSymbols.GetEvens);
                var tempQualifier_84 = env.lookupVariable(ParserSymbols.Listelement);
                // GetEvens is applied to the Listelement segment, and the result goes to
                // MapSegment after the closure.
                var tempQualifier_85 = tempQualifier_83.apply(tempQualifier_84.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                var tempQualifier_86 = tempQualifier_81.apply(tempQualifier_82.crossCons(tempQualifier_85.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals);
                // The MapSegment result is spliced after ItemDataName with crossAppend, forming
                // the new VbProp(ItemDataName, ...) term.
                var tempQualifier_87 = tempQualifier_79.apply(tempQualifier_80.crossCons(tempQualifier_86.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals);
                var tempQualifier_88 = env.lookupVariable(ParserSymbols.S1);
                var tempQualifier_89 = env.lookupVariable(ParserSymbols.VbProp);
                var tempQualifier_90 = SexpressionAtomTable.ListName;
                var tempQualifier_91 = env.lookupVariable(ParserSymbols.GetOdds);
                var tempQualifier_92 = env.lookupVariable(ParserSymbols.Listelement);
                var tempQualifier_93 = tempQualifier_91.apply(tempQualifier_92.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                // The ListName prop is rebuilt with GetOdds of its operands in place of the
                // original operands.
                var tempQualifier_94 = tempQualifier_89.apply(tempQualifier_90.crossCons(tempQualifier_93.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                        , null, globals);
                var tempQualifier_95 = env.lookupVariable(ParserSymbols.S2);
                var tempQualifier_96 = tempQualifier_94.crossCons(tempQualifier_95.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // S1, then the rebuilt ListName prop, then S2, spliced into one list that follows
                // the ItemDataName term.
                var tempQualifier_97 = tempQualifier_88.crossAppend(tempQualifier_96);
                // The final list is TheType, Name, the ItemDataName term, then that spliced tail,
                // in this order.
                return tempQualifier_76.apply(tempQualifier_77.crossCons(tempQualifier_78.crossCons(tempQualifier_87.crossCons(tempQualifier_97))), null, globals);
            }
            else
            {
                // No ListName prop was found. value is set to the empty frame so that the same
                // adjoin step can run, and only the rule's own bindings are visible.
                value = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) value.getHead());
                var tempQualifier_63 = env.lookupVariable(ParserSymbols.VbObjectMarker);
                var tempQualifier_64 = env.lookupVariable(ParserSymbols.TheType);
                var tempQualifier_65 = env.lookupVariable(ParserSymbols.Name);
                var tempQualifier_66 = env.lookupVariable(ParserSymbols.VbProp);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tempQualifier_68;
                // UnsetCompound54 is the cached list (ItemDataName Integer0). It is built once
                // into a static field and reused on later calls.
                if (!ReferenceEquals(SexpressionAtomTable.UnsetCompound54, null))
                tempQualifier_68 = SexpressionAtomTable.UnsetCompound54;
                else tempQualifier_68 = SexpressionAtomTable.UnsetCompound54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.ItemDataName, new Zenletia.Kablok.Runtime.parser.sexpressions
                        .compounds.Compound(SexpressionAtomTable.Integer0, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                // Applying VbProp to the cached list gives VbProp(ItemDataName, Integer0).
                var tempQualifier_69 = tempQualifier_66.apply(tempQualifier_68, null, globals);
                var tempQualifier_70 = env.lookupVariable(ParserSymbols.Props);
                var tempQualifier_71 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                // Props goes in unchanged with crossAppend, after the ItemDataName term. Example:
                // for props (p q) the list is TheType, Name, VbProp(ItemDataName, Integer0), p, q.
                var tempQualifier_72 = tempQualifier_70.crossAppend(tempQualifier_71);
                var tempQualifier_73 = tempQualifier_69.crossCons(tempQualifier_72);
                var tempQualifier_74 = tempQualifier_65.crossCons(tempQualifier_73);
                var tempQualifier_75 = tempQualifier_64.crossCons(tempQualifier_74);
                return tempQualifier_63.apply(tempQualifier_75, null, globals);
            }
        }

        /// <summary>
        /// Parameter binding for rule 2. Exactly one argument is bound to LetterX in a new frame.
        /// Zero, two or more arguments give the empty stream and so apply's fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterX, exp.car));
                return aFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 2. It applies the value bound to StringToNumber to a one-element list
        /// holding LetterX.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.StringToNumber).apply(env.lookupVariable(ParserSymbols.LetterX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Props that are not a SegmentAtom fail the search, which sends EvaluateMatchTemplate into
        /// its default branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                // segmentValue yields the props as a list, which is then scanned for a
                // VbProp(ListName, ...) element.
                return BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the S1 scan at the first prop, with an empty S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the props into S1, one VbProp(ListName, ...) prop, and S2, trying positions from
        /// left to right. Example: for props (a L b), with L = VbProp(ListName, 1, 2), position a
        /// fails and S1 becomes (a). L then matches with Listcombo = L, Listelement = (1 2) and S2
        /// = (b). Label 2 later resumes at b, with S1 = (a L), and finds nothing more.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
                globals)
        {
            // The frame is kept without S1 so that label 2 can bind a fresh segment atom when it
            // resumes at the next prop.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame addFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom csegAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame holds csegAtom itself, so the setEnd calls below widen the S1 it sees.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, csegAtom));
            while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Tests the prop at the current position with S1 covering the props before it.
                if (!ReferenceEquals(stream = MatchSegmentList(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    var tempQualifier_129 = stream;
                    MatcherClosure tempQualifier_130 = this;
                    int tempQualifier_131 = 2;
                    object[] tempQualifier_132 = new object[5];
                    tempQualifier_132[0] = exp;
                    tempQualifier_132[1] = iseg;
                    tempQualifier_132[2] = addFrame;
                    tempQualifier_132[3] = env;
                    tempQualifier_132[4] = globals;
                    // The first success is returned. Later positions come lazily from label 2,
                    // merged by interleave. EvaluateMatchTemplate takes only the head of this
                    // stream.
                    return tempQualifier_129.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_130, tempQualifier_131, tempQualifier_132));
                }
                // The end moves only after a failed test, so no frame holding csegAtom has been
                // returned yet.
                exp = exp.cdr;
                csegAtom.setEnd(exp);
            }
            // exp is nil here, and MatchSegmentList returns the empty stream for nil, so reaching
            // the end without a ListName prop yields nothing.
            return MatchSegmentList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp.car as VbProp(ListName, ...), which binds Listelement and Listcombo. Label 1
        /// then binds S2 to the props after it. A nil exp fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The state array gives label 1 the props after the matched one, plus env and
                // globals.
                var tempQualifier_133 = MatchSegmentFirstValue(exp.car, cframe, env, globals);
                MatcherClosure tempQualifier_134 = this;
                int tempQualifier_135 = 1;
                object[] tempQualifier_136 = new object[3];
                tempQualifier_136[0] = exp.cdr;
                tempQualifier_136[1] = env;
                tempQualifier_136[2] = globals;
                return tempQualifier_133.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_134, tempQualifier_135, tempQualifier_136));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached only from label 1. It makes S2 start right after the matched prop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentTailValue(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds. S2 covers every prop from exp to the end of the list, possibly none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp
                    , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs the ListName check, then label 0 binds Listcombo to the whole prop exp for each
        /// success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            output = MatchTemplateFirst(exp, cframe, env, globals);
            var tempQualifier_137 = output;
            MatcherClosure tempQualifier_138 = this;
            int tempQualifier_139 = 0;
            object[] tempQualifier_140 = new object[3];
            tempQualifier_140[0] = exp;
            tempQualifier_140[1] = env;
            tempQualifier_140[2] = globals;
            return tempQualifier_137.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_138, tempQualifier_139, tempQualifier_140));
        }

        /// <summary>
        /// Listcombo holds the entire matched prop, alongside Listelement, which holds only its
        /// operands after ListName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Listcombo, exp));
            return cframe;
        }

        /// <summary>
        /// The prop must be a VbProp term. Its operands go to MatchTemplateRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp), null))
            {
                return MatchTemplateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must equalp ListName, and the operands after it go to
        /// BindTemplateRest. Example: VbProp(ListName, 1, 2) passes (1 2) on, while
        /// VbProp(ItemDataName, 1) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe
                , Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SexpressionAtomTable.ListName))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTemplateRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Listelement to every operand after ListName. GetEvens and GetOdds are later
        /// applied to this segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
                globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Listelement, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp
                    , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Parameter check for rule 0. It needs exactly one argument, and that argument must be a
        /// SegmentAtom that reports isEmpty. It binds nothing and returns the empty frame. Any
        /// other argument, or count of arguments, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
                env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame uFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
                    .Compound.nil))
            {
                if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty())
                {
                    return uFrame;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 0. It applies the value bound to Segment with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }

        /// <summary>
        /// Resumes a deferred step. Each GenericInternalFunction or GenericPromise built in this
        /// class records this closure, a label and a state array, and label selects the case here.
        /// For flatmap continuations arg is the frame being extended. Interleave promises read
        /// everything from state. A label must stay paired with its builder: the numbers, the order
        /// of state slots and the casts in each case have to agree, and the compiler checks none of
        /// this.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            switch (label)
            {

                // Rule 3 with the Callxoperator expression: each frame is adjoined to the
                // closure's own env, and the result is built. The new environment passes through
                // the static field InternalFunction.addjoinresult, which is shared rather than
                // local to this call.
                case 22:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    output = BuildMatcherTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;

                // Continuation from ExpandFirstOperand: arg is a frame from the first-argument
                // check, and state[0] is the remaining argument list.
                case 21:
                    output = MatchSegmentFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Resumes the S1 scan of MatchSegmentRest one cell after the split that already
                // succeeded. state[2] is the frame without S1.
                case 20:
                    output = MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;

                // Continuation from MatchFirstElement: arg carries Values, and S2 is bound to the
                // elements in state[0].
                case 19:
                    output = MatchSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Deferred second alternative of MatchAlternativeFirst, built from the saved term
                // and frame.
                case 18:
                    output = MatchGroupHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;

                // Continuation from MatchGroupElements: the first dotted part matched, and the
                // remaining parts in state[0] must be a single IdMarker(MSRDCName).
                case 17:
                    output = MatchSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Rule 1 with the Callxoperator expression: each frame is adjoined to the
                // closure's own env and evaluated, through the same static field as label 22.
                case 16:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    output = EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;

                // Continuation from MatchClauseFirst: arg holds TheType, and state[0] holds the
                // arguments from Name on.
                case 15:
                    output = BindClauseItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Restarts the prop walk for one of several frames from a guard. state[0] is the
                // position after the prop that passed, and state[1] is the start of Props.
                case 14:
                    output = MatchClauseRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env
                            , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Deferred step from MatchClauseRest: the prop at state[0] is guarded from the
                // saved frame, then label 12 continues the walk after that prop for each frame
                // that passes.
                case 13:
                    var tempQualifier_141 = MatchClauseGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
                            (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    MatcherClosure tempQualifier_142 = this;
                    int tempQualifier_143 = 12;
                    object[] tempQualifier_144 = new object[3];
                    tempQualifier_144[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr;
                    tempQualifier_144[1] = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1];
                    tempQualifier_144[2] = (Zenletia.Kablok.Runtime.evaluator.Globals) state[4];
                    output = tempQualifier_141.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_142, tempQualifier_143, tempQualifier_144));
                    break;

                // Continues the prop walk with the frame that passed the guard in label 13. It
                // takes env from the closure, since state holds none.
                case 12:
                    output = MatchClauseRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env
                            , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Resumes the Resprop scan of BindSegmentArgs one cell after the previous split.
                case 11:
                    output = BindSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]
                            , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)
                            state[4]);
                    break;

                // Continuation from MatchTailFirst: arg passed a type shape, and TheType is bound
                // to the saved term in state[0].
                case 10:
                    output = BindFrameLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Second type shape, then the third and fourth queued lazily behind it through
                // labels 8 and 7. Each receives the same saved term and frame.
                case 9:
                    var tempQualifier_145 = MatchSequenceOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]
                            , (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    MatcherClosure tempQualifier_146 = this;
                    int tempQualifier_147 = 8;
                    object[] tempQualifier_148 = new object[4];
                    tempQualifier_148[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
                    tempQualifier_148[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1];
                    tempQualifier_148[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
                    tempQualifier_148[3] = (Zenletia.Kablok.Runtime.evaluator.Globals) state[3];
                    output = tempQualifier_145.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_146, tempQualifier_147, tempQualifier_148));
                    break;

                // Third type shape, with the fourth queued lazily through label 7.
                case 8:
                    var tempQualifier_149 = MatchValueOrFail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    MatcherClosure tempQualifier_150 = this;
                    int tempQualifier_151 = 7;
                    object[] tempQualifier_152 = new object[4];
                    tempQualifier_152[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
                    tempQualifier_152[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1];
                    tempQualifier_152[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
                    tempQualifier_152[3] = (Zenletia.Kablok.Runtime.evaluator.Globals) state[3];
                    output = tempQualifier_149.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tempQualifier_150, tempQualifier_151, tempQualifier_152));
                    break;

                // Fourth and last type shape. No further alternative is queued.
                case 7:
                    output = MatchValueExpr((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;

                // Continuation from MatchOperandArgs: the remaining dotted parts must be one
                // IdMarker holding ListBox1Name or ListBox2Name.
                case 6:
                    output = MatchOperandListHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Deferred ListBox2Name check of MatchOperandItem, tried from the saved frame.
                case 5:
                    output = MatchLiteralFlag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;

                // Deferred ListBox2Name check of MatchItemValue, tried from the saved frame.
                case 4:
                    output = MatchLiteralGuard((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;

                // Continuation from MatchBranchList: the remaining dotted parts must be a single
                // IdMarker(WLComboName).
                case 3:
                    output = MatchBranchGuard((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Resumes the S1 scan of BindSegmentList one prop after the previous split.
                case 2:
                    output = BindSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]
                            , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)
                            state[4]);
                    break;

                // Continuation from MatchSegmentList: arg carries Listelement and Listcombo, and
                // S2 is bound to the props after the match.
                case 1:
                    output = BindSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

                // Continuation from MatchSegmentFirstValue: Listcombo is bound to the matched prop
                // saved in state[0].
                case 0:
                    output = BindTemplateValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;

            }
            // With no matching case, output stays null. Every label used in this class has a case
            // above.
            return output;
        }

        /// <summary>
        /// Picks the rule that apply runs: 3, 1, 2 or 0. Labels in call are a separate numbering
        /// and do not depend on this value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only the id and, through the base constructor, env
        /// are kept, which is why getcopy can pass null.
        /// </summary>
        public MatcherClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid. Its parameter matcher gives iparams, the empty stream
        /// when the arguments do not fit, and on success the body builds the output. For rules 3
        /// and 1 the expression decides how many frames are used: only the first frame when exp is
        /// not Callxoperator, or every frame through labels 22 or 16 when it is. Example: if a rule
        /// 3 pattern admits two splits, a Callxoperator call can yield results for both.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp
                , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iparams = null;
            var tempQualifier_153 = closureid;
            if (tempQualifier_153 == 2)
            {
                // Rule 2: one argument becomes LetterX, and the body converts it.
                iparams = BindEmptyRuleArgs(args, env, globals);
                var tempQualifier_154 = !ReferenceEquals(iparams, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (tempQualifier_154)
                {
                    // BindEmptyRuleArgs yields one frame, whose head is the frame that is
                    // adjoined.
                    output = ApplyRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) iparams.getHead()), globals);
                }
            }
            else
            {
                var tempQualifier_155 = closureid;
                if (tempQualifier_155 == 3)
                {
                    // Rule 3: the arguments are matched into S1, Values and S2 frames.
                    iparams = ExpandFirstOperand(args, env, globals);
                    var tempQualifier_156 = !ReferenceEquals(iparams, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tempQualifier_156)
                    {
                        // Any exp other than Callxoperator takes only the first match.
                        var tempQualifier_157 = !ReferenceEquals(exp, ParserSymbols.Callxoperator);
                        if (tempQualifier_157)
                        {
                            output = BuildMatcherTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) iparams.getHead()), globals);
                        }
                        else
                        {
                            var tempQualifier_158 = iparams;
                            MatcherClosure tempQualifier_159 = this;
                            int tempQualifier_160 = 22;
                            object[] tempQualifier_161 = new object[1];
                            tempQualifier_161[0] = globals;
                            // Callxoperator continues lazily over every matching frame. globals
                            // travels in state because label 22 has no other way to reach it.
                            output = tempQualifier_158.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_159, tempQualifier_160, tempQualifier_161));
                        }
                    }
                }
                else
                {
                    var tempQualifier_162 = closureid;
                    if (tempQualifier_162 == 1)
                    {
                        // Rule 1: the arguments are matched into TheType, Name and Props frames.
                        iparams = MatchClauseFirst(args, env, globals);
                        var tempQualifier_163 = !ReferenceEquals(iparams, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                        if (tempQualifier_163)
                        {
                            var tempQualifier_164 = !ReferenceEquals(exp, ParserSymbols.Callxoperator);
                            if (tempQualifier_164)
                            {
                                // Only the first matching frame is evaluated when exp is not
                                // Callxoperator.
                                output = EvaluateEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) iparams.getHead()), globals);
                            }
                            else
                            {
                                var tempQualifier_165 = iparams;
                                MatcherClosure tempQualifier_166 = this;
                                int tempQualifier_167 = 16;
                                object[] tempQualifier_168 = new object[1];
                                tempQualifier_168[0] = globals;
                                // Every matching frame is evaluated through label 16, again with
                                // globals passed in state.
                                output = tempQualifier_165.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tempQualifier_166, tempQualifier_167, tempQualifier_168));
                            }
                        }
                    }
                    else
                    {
                        var tempQualifier_169 = closureid;
                        if (tempQualifier_169 == 0)
                        {
                            // Rule 0: the call fits only when given one empty segment.
                            iparams = CheckEmptyArgs(args, env, globals);
                            var tempQualifier_170 = !ReferenceEquals(iparams, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                            if (tempQualifier_170)
                            {
                                // The frame from CheckEmptyArgs is empty, so the adjoined env adds
                                // no bindings before Segment is applied.
                                output = ApplyEmptyRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) iparams.getHead()), globals);
                            }
                        }
                    }
                }
            }
            // Fallback when the arguments did not fit. A Callxoperator expression gets the empty
            // stream. A SymbolAtom expression is returned as it is. Any other expression throws
            // OutOfTheLanguageException carrying exp. Example: rule 2 given two arguments with a
            // SymbolAtom as exp returns that symbol.
            var tempQualifier_171 = !ReferenceEquals(iparams, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!tempQualifier_171)
            {
                var tempQualifier_172 = !ReferenceEquals(exp, ParserSymbols.Callxoperator);
                if (!tempQualifier_172)
                {
                    output = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    var tempQualifier_173 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!tempQualifier_173)
                    {
                        output = exp;
                    }
                    else
                    {
                        // Neither Callxoperator nor a symbol, so the expression is rejected with
                        // an exception instead of being passed through.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Copies the rule, keeping its closureid but binding it to the given env. Passing null for
        /// globals loses nothing, because the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MatcherClosure(closureid, env, null);
        }
    }
}

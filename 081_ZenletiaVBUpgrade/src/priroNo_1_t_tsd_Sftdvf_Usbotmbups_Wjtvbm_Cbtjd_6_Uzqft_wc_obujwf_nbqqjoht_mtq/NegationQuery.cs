/*
 * Matches a nested s-expression against a fixed pattern and produces a stream of binding frames,
 * where the shared KStream.theEmptyStream means no match. Query starts from an empty frame.
 * Segment binders (S1, S2, S3, RestStruct2) slide the end of a SegmentAtom along a list. Element
 * matchers check functor shapes, compare arguments with values that must already be bound in the
 * frame (Attrs, StructName, VariablesList, Modifier), and add bindings through addBinding. Stages
 * are chained by flatmap or interleave with numbered GenericInternalFunction and GenericPromise
 * objects on this instance, which carry the list tail, env and globals so each frame from one
 * stage feeds the next. The UserType branch ends in FilterByNegation, which keeps or drops a match
 * frame according to what Negate returns for it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    public partial class NegationQuery : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element compound. For (x) it matches x starting from the empty frame
        /// PairFrame.nil; nil or (x y) yields the empty stream without any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Query(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSegment(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom can match, and its elements, taken as a compound from segmentValue,
        /// are matched in order. Any other Sexp fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment start and the current position are both the head of the list, so S1
            // begins as an empty segment.
            return BindS1Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the first end position for S1 at which the element right after S1 matches. iseg is
        /// the fixed start and exp the moving end. For list (a b c), S1 is tried as (), then (a),
        /// then (a b), each time matching the element at exp. The first non-empty stream is
        /// returned at once, interleaved with a promise built from that end, the start and the
        /// frame from before S1 was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // theFrame keeps the caller's frame without the S1 binding; the promise receives this
            // frame, not cframe.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            // The atom spans iseg up to exp and starts empty. It is bound once, then widened in
            // place by setEnd in the loop, so the frame is not rebuilt on each iteration.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, resultAtom));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Tries the current end: the element at exp must match as the head that follows
                // S1. A non-empty stream stops the search.
                if (!((ret = MatchAfterS1(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 46, new object[] { exp, iseg, theFrame, env, globals }));
                }
                // Moving the end one cell forward widens S1 by the element that just failed to
                // match as the head.
                exp = exp.cdr;
                resultAtom.setEnd(exp);
            }
            // Reached only after every position failed. exp is nil here, and MatchAfterS1 returns
            // the empty stream for nil, so the search ends with no match.
            return MatchAfterS1(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head of exp with ExpandHeadMatches under the frame holding S1, then passes
        /// each resulting frame to continuation 45 together with the tail exp.cdr, env and globals.
        /// A nil list cannot supply that element and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ExpandHeadMatches(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same scheme as the S1 search, applied to S2: S2 starts empty at the head of the
            // given list.
            return BindS2Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Mirrors BindS1Segment, binding S2Atom and matching the element after it with
        /// MatchStruct2. The promise for later end positions is number 44, and it receives the
        /// frame from before S2 was bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom resultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, resultAtom));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (!((ret = MatchAfterS2(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new object[] { exp, iseg, theFrame, env, globals }));
                }
                exp = exp.cdr;
                resultAtom.setEnd(exp);
            }
            // exp is nil after the loop, so this yields the empty stream.
            return MatchAfterS2(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element at exp must satisfy MatchStruct2, and the frames it yields continue on
        /// exp.cdr through continuation 43.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchStruct2(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S3 takes the whole remaining list in one step; no element has to follow it.
            return BindS3Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the segment from exp to the list end (nil) and returns the new frame itself
        /// as the single result. For (x y), S3 is (x y); for nil it is the empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// An element matches Struct2 when it has the PercentStructure shape checked below. Each
        /// frame found is then passed to continuation 42 together with the element itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStruct2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchPercentStructure(exp, cframe, env, globals);
            return b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Records the whole matched element under Struct2Atom and returns the extended frame as a
        /// one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStruct2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Struct2Atom, exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp fails the check against
            // PercentStructureAtom. Otherwise exp is replaced by its result, which is cast to
            // Compound so that cdr drops the first element and leaves the rest for argument
            // matching.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentStructureAtom)) != null)
            {
                return MatchStructureArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructureArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Arguments are consumed in a fixed order: the attrs segment, the struct name, the
            // variables list, then the remaining elements.
            return MatchAttrs(exp, cframe, env, globals);
        }
        /// <summary>
        /// Attrs acts as a back-reference: the segment already bound to AttrsAtom in cframe must
        /// reappear at the front of exp, element by element, compared with equalp. If Attrs is
        /// bound to (p q), arguments (p q N ...) leave (N ...) for MatchStructName, while (p r ...)
        /// or (p) fail with the empty stream. A binding that is not a SegmentAtom throws error
        /// #3055.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttrs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null, start = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment = cframe.getBinding(Symbols.AttrsAtom).firstValue();
            if (segment is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment;
                end = segmentAtom.getEnd();
                start = segmentAtom.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // The walk stops when start reaches the segment's end cell by reference. An empty
            // segment, where start and end are the same cell, consumes nothing.
            while ((start != end))
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!((exp).car).equalp(((start).car)))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // The arguments ran out before the segment did.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                start = start.cdr;
                exp = exp.cdr;
            }
            return MatchStructName(exp, cframe, env, globals);
        }
        /// <summary>
        /// The next argument must be equalp to the value bound under StructNameAtom, and it is
        /// consumed. With StructName bound to N, (N v ...) continues with (v ...), while nil or a
        /// different head fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(Symbols.StructNameAtom).firstValue().equalp(exp.car)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchVariablesList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same back-reference check as MatchAttrs, against the segment bound to VariablesListAtom,
        /// with the same #3055 error for a binding that is not a segment. Whatever remains after
        /// the segment goes to MatchRestStruct2Head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariablesList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null, start = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segment = cframe.getBinding(Symbols.VariablesListAtom).firstValue();
            if (segment is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment;
                end = segmentAtom.getEnd();
                start = segmentAtom.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while ((start != end))
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!((exp).car).equalp(((start).car)))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                start = start.cdr;
                exp = exp.cdr;
            }
            return MatchRestStruct2Head(exp, cframe, env, globals);
        }
        /// <summary>
        /// The first remaining argument must satisfy MatchVariable2, and continuation 41 then takes
        /// each resulting frame on to the tail. With no argument left the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestStruct2Head(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchVariable2(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestStruct2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds RestStruct2 to everything that is left, from exp to the list end.
            return BindRestStruct2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Like BindS3Segment: returns one frame, with RestStruct2Atom bound to the segment from
        /// exp to nil, as the result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestStruct2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestStruct2Atom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Checks the PercentVariableList shape and hands each resulting frame, together with the
        /// element itself, to continuation 40.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariable2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchPercentVariableList(exp, cframe, env, globals);
            return b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Binds the whole element under Variable2Atom and returns the frame as a one-frame result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariable2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Variable2Atom, exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVariableList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor check as MatchPercentStructure, here against PercentVariableListAtom;
            // when the check fails, the element does not match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableListAtom)) != null)
            {
                return MatchVariableListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments: the first must be equalp to the value bound under
        /// ModifierAtom, and the second must be a PercentVariable form. With Modifier bound to m,
        /// (m X) goes on to match X, while (m), (m X Y) or (k X) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(Symbols.ModifierAtom).firstValue().equalp(exp.car)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Once the modifier is consumed, exactly one argument must remain.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchPercentVariable(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor check against PercentVariableAtom; the rest of the form is passed on as
            // its arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
            {
                return MatchVariableArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument goes to MatchOperands, and the frames it yields continue on the
        /// remaining arguments through continuation 39. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a list of exactly one element and matches that element as a PercentUserType
        /// form. Nil, or a list of two or more elements, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleUserType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchPercentUserType(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPercentUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor check against PercentUserTypeAtom, in the same form as the other percent
            // forms.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentUserTypeAtom)) != null)
            {
                return MatchUserTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The form must have exactly one argument. BindExpression produces the match result for
        /// it, and FilterByNegation then decides whether that result survives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return FilterByNegation(BindExpression(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Keeps or drops a match by evaluating Negate in env extended with the match frame.
        /// matchresult is cast to Frame, so a non-empty result from BindExpression must be a Frame
        /// or the cast throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByNegation(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test;
            // An empty match has nothing to test, so Negate is not evaluated.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            test = null;
            // adjoin puts the match frame onto env so that Negate sees the bindings of this match.
            test = Negate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);

            // When Negate produces nothing, the match is dropped.
            if (test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                test = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else if (test.isSingletonStream())
            {
                // A single result is compared by reference with Globals.FALSE. Any other value
                // keeps the original match frame unchanged, and FALSE drops it.
                if (test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    test = matchresult;
                }
                else
                {
                    test = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                // Any other stream is not decided here: each of its elements goes through
                // continuation 38 together with the original match.
                test = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] { matchresult }));
            }
            return test;
        }
    }
}

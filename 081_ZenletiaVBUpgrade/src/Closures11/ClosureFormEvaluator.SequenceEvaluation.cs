/*
 * Matches parsed s-expressions against fixed shapes and, on a match, extends an environment frame
 * with bindings. A match returns the frame itself as its result, and a mismatch returns
 * KStream.theEmptyStream. Entry methods check a functor with WfeHelper.wfeFunctorCheckExpression
 * and then walk the matched compound's argument list cell by cell, binding positional elements to
 * KeywordSymbols entries and failing when the list runs short. Sequence loops run each element
 * against the frame produced by the previous element, staying in the loop while a step yields a
 * singleton and handing the rest to a GenericInternalFunction through flatmap when it yields more.
 * Alternatives are joined with interleave, and the second branch is wrapped in a GenericPromise.
 * Frames are passed along as values and reassigned from addBinding's result.
 */
namespace Zenletia.VBUpgrade.Closures11
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a ParamListType functor form and hands its argument list (the cdr) to
        /// BindThreeArguments; any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The null comparison shows the helper returns null on a mismatch; on success exp is
            // replaced by the checked expression, which is then cast to Compound.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
            {
                return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first three arguments positionally to Start, Str1 and Str2, then passes the
        /// remainder to BindRestSegment. For (a b c d e) the bindings are Start=a, Str1=b, Str2=c,
        /// and (d e) is left over. A list with fewer than three elements returns the empty stream
        /// at the first missing cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                // The element itself is stored as the bound value through the Flowable cast; it is
                // not evaluated first.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Start, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Str1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Str2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is passed as both the current list and the initial segment;
            // BindRestSegment does not read the second argument.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds CompareMethodOpt to a SegmentAtom wrapping whatever remains, paired with nil, and
        /// returns the extended frame. Because no check is made, this step cannot fail: a remainder
        /// of (d e) gives SegmentAtom((d e), nil), and an empty remainder gives SegmentAtom(nil,
        /// nil).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.CompareMethodOpt, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same ParamListType functor check as EvaluateBindingsForm, but the arguments go to
        /// BindKeywordArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
            {
                return BindKeywordArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects the argument list to start with an element equalp to
        /// VisualBasicAliasTable.OneValue. That marker is consumed without being bound, the next
        /// two elements are bound to P1 and P2, and whatever follows goes to
        /// EvaluateRemainingArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The || short-circuits, so car is read only when the list is non-empty. A nil list
            // and a wrong first element both fail here.
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car.equalp(VisualBasicAliasTable.OneValue);
            if (!a)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A list holding only the marker has no element for P1 and fails here.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return EvaluateRemainingArguments(exp, cframe, env, globals);
        }
        /// <summary>
        /// Produces two alternatives for the remaining arguments. In one, the first element matches
        /// the head pattern from EvaluateHeadElement and GenericInternalFunction 48 continues from
        /// each resulting frame. In the other, the whole list is treated as a sequence by
        /// EvaluateTailForms. When the head pattern fails, only the second alternative is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable expty;
            // The flag is inverted here: it is true when exp is non-empty, so the branch below
            // handles the empty remainder.
            bool a = !((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == (object)exp);
            if (!a)
            {
                // For an empty remainder the sequence loop never runs, and FrameIfListEnds returns
                // the current frame. A form with nothing after P2 therefore succeeds with just the
                // P1 and P2 bindings.
                return EvaluateTailForms(exp, cframe, env, globals);
            }
            else
            {
                expty = EvaluateHeadElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals);
                a = expty != KStream.theEmptyStream;
                if (!a)
                {
                    return EvaluateTailForms(exp, cframe, env, globals);
                }
                else
                {
                    // Function 48 receives the full list, head included, and the tail-forms
                    // alternative is also run over that same full list, not over its cdr.
                    return expty.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 48, exp, env, globals)).interleave(EvaluateTailForms(exp, cframe, env, globals));
                }
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each head element is tried through EvaluateInterleavedHead, which offers an equality
            // match and a deferred alternative.
            return EvaluateInterleavedHead(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is passed as both the cursor and the initial segment; the segment is
            // forwarded unchanged to GenericInternalFunction 47.
            return EvaluateSequenceForms(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the list while each element's result is a single frame, threading that frame into
        /// the next element. An element that yields the empty stream fails the whole sequence. An
        /// element that yields several results stops the loop, and the rest of the list is handed
        /// to function 47 per result. An exhausted list returns the frame the method was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Each element is evaluated against nframe, the frame carried forward from the
                // previous element, not the original cframe.
                bool a = (object)(ret = EvaluateSequenceElement(exp.car, nframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!a)
                {
                    // The cursor advances before the singleton check, so the function built below
                    // receives the elements after the current one.
                    exp = exp.cdr;
                    a = !ret.isSingletonStream();
                    if (!a)
                    {
                        // A singleton's head is cast to Frame and becomes the frame for the next
                        // element.
                        nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ret.getHead();
                    }
                    else
                    {
                        return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // exp is not nil at this point (the loop guard held), so FrameIfListEnds
                    // yields the empty stream, and one failing element rejects the sequence.
                    return FrameIfListEnds(exp, cframe, env, globals);
                }
            }
            return FrameIfListEnds(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each sequence element must take the DefaultValueType shape checked in
            // EvaluateSpecialAtom.
            return EvaluateSpecialAtom(exp, cframe, env, globals);
        }
        /// <summary>
        /// Converts "has the list been fully consumed" into a result: nil yields the given frame
        /// and anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfListEnds(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An element matches only as a DefaultValueType functor form with no arguments. It adds no
        /// bindings and returns the frame it was given, so a matching element leaves the frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSpecialAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null)
            {
                // Any argument after the functor makes FrameIfArgsEnd fail.
                return FrameIfArgsEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfArgsEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First tries RequireKeywordOrFrame on the element. That result is joined by interleave
        /// with a GenericPromise tagged 46, which captures the element and the frame as they were
        /// on entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe;
            Flowable arg;
            // nframe is the entry frame, stored so the promise holds the same frame the first
            // alternative saw.
            nframe = cframe;
            arg = null;
            arg = RequireKeywordOrFrame(exp, cframe, env, globals);
            // The second alternative is wrapped in a GenericPromise rather than evaluated in this
            // method.
            return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 46, exp, nframe, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Routes an element to the IdType check in EvaluateUnaryForm.
            return EvaluateUnaryForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds, adding no bindings, when the element is equalp to
        /// VisualBasicAliasTable.ZeroValue; otherwise it yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireKeywordOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VisualBasicAliasTable.ZeroValue))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts an IdType functor form and checks its arguments with CheckSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUnaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null)
            {
                return CheckSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes only a one-element list whose element is equalp to VbBinaryCompareMemberName.
            // Tracing the cases: nil makes the ternary true, so the negation is false and the
            // result is empty. One matching element makes both disjuncts false, so the frame is
            // returned. Two or more elements make cdr non-nil, so the result is empty.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VisualBasicAliasTable.VbBinaryCompareMemberName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same ParamListType check as the other entry forms; the arguments go to
        /// BindPairAndDeferRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
            {
                return BindPairAndDeferRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Consumes the OneValue marker and binds P1 and P2 the same way BindKeywordArguments does.
        /// Unlike that method, it then requires at least one more element. That element is matched
        /// by EvaluateInterleavedSequence, and each resulting frame continues through
        /// GenericInternalFunction 45 over the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndDeferRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The || short-circuits, so an empty list is rejected before car is read.
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car.equalp(VisualBasicAliasTable.OneValue);
            if (!a)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                // Only the cdr after the evaluated element is captured for function 45, so that
                // element is not seen twice.
                return EvaluateInterleavedSequence(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 45, exp.cdr, env, globals));
            }
            else
            {
                // Reached when nothing follows P2; this form needs at least one trailing element,
                // whereas BindKeywordArguments accepts an empty remainder.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The list is passed as both the cursor and the initial segment, which is forwarded to
            // GenericInternalFunction 44.
            return EvaluateSequenceLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same loop as EvaluateSequenceForms, using EvaluateSequenceStep per element and function
        /// 44 for multi-result steps. A failing element makes the whole list fail, a singleton
        /// result becomes the next element's frame, and an exhausted list returns the frame given
        /// on entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Each step sees the frame carried forward from the previous step.
                bool a = (object)(ret = EvaluateSequenceStep(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, nframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!a)
                {
                    // Advanced before branching so that function 44 gets only the unprocessed
                    // elements.
                    exp = exp.cdr;
                    a = !ret.isSingletonStream();
                    if (!a)
                    {
                        nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)ret.getHead();
                    }
                    else
                    {
                        return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // exp is non-nil inside the loop, so this always yields the empty stream.
                    return FrameIfNil(exp, cframe, env, globals);
                }
            }
            return FrameIfNil(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Sequence steps are matched by the DefaultValueType check in EvaluateSequenceTail.
            return EvaluateSequenceTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// nil yields the given frame; any remaining element yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a DefaultValueType functor form with no arguments, leaving the frame unchanged;
        /// any other shape yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null)
            {
                return FrameIfNilTail2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNilTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty argument list is required; a single argument already fails.
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries RequireLiteralOrFrame on the element and joins that result by interleave with a
        /// GenericPromise tagged 43. The promise holds the element and the entry frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe;
            Flowable arg;
            // nframe is the entry frame captured for the promise.
            nframe = cframe;
            arg = null;
            arg = RequireLiteralOrFrame(exp, cframe, env, globals);
            return arg.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 43, exp, nframe, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Routes an element to the DotType check in EvaluateBindingFunctor.
            return EvaluateBindingFunctor(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forwards the element unchanged to ApplyUnaryFilterAlt with the same frame.
            return ApplyUnaryFilterAlt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds, adding no bindings, when the element is equalp to
        /// VisualBasicAliasTable.OneValue; otherwise it yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireLiteralOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(VisualBasicAliasTable.OneValue))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Accepts a DotType functor form and hands its arguments to BindOneAndCheckRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null)
            {
                return BindOneAndCheckRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first argument to L and requires exactly one more element, which goes to
        /// ApplyUnaryFilter with the extended frame. For (x y), L=x and y is filtered. Both (x) and
        /// (x y z) yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneAndCheckRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.L, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp).car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The condition is true for an empty remainder or for one with more than one element,
            // so the filter runs only when exactly one element follows the L binding.
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!a)
            {
                return ApplyUnaryFilter(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}

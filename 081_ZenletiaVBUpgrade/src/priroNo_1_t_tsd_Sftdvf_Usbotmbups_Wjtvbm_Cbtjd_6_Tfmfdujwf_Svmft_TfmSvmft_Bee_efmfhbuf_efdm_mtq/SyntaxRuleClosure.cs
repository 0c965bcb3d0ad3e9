/*
 * Rewrites syntax forms by pattern matching: each instance runs one of four rules, chosen by the
 * id given at construction, inside `apply`. Rules 0 and 3 accept exactly two arguments. Rule 1
 * matches a WfcObject form and rule 2 matches a ClassKeyword form nested under SchemeTag; both
 * split the form's arguments into bound parts and rebuild them with a new DelegateDecl inserted.
 * Matching produces streams of binding frames, and the continuations of that work re-enter through
 * `call` by integer label, so each label and its state array must keep the layout its caller
 * builds. SegmentPatternMatcher supplies the element matching that rule 2's matcher uses.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_efmfhbuf_efdm_mtq
{
    /// <summary>
    /// One closure class serves several rules: `closureid` picks the match and rewrite pair, and
    /// `call` resumes the lazy stream steps by label.
    /// </summary>
    [Serializable]
    public class SyntaxRuleClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Rule 3's parser: binds Code to the first argument and DelegateDecl to the second, and
        /// yields that frame only when the argument list has exactly two elements.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ParsePairForm(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Binding starts from the empty frame, so the result holds only this rule's variables.
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any other argument count fails the match, and `apply` then takes its no-match path.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Code, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.DelegateDecl, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            // The empty stream is the shared failure value, and every caller tests for it by
            // reference.
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 3's template: applies whatever SelectiveRuleAddDelegateDecl is bound to in the
        /// environment to the two-element list (Code DelegateDecl).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplyPairTemplate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SelectiveRuleSymbols.SelectiveRuleAddDelegateDecl).apply(env.lookupVariable(SelectiveRuleSymbols.Code).crossCons(env.lookupVariable(SelectiveRuleSymbols.DelegateDecl).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 2's matcher: the first argument goes through the runtime matcher under SchemeTag,
        /// with SegmentPatternMatcher matching its elements. Each frame that results is then passed
        /// through label 5, which requires exactly one more argument and binds it as DelegateDecl.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The same first argument is given both to MatchSchArgs and to the
                // SchMatcherInternalFunction, which runs on each frame MatchSchArgs produces.
                // exp.cdr, env and globals are stored in the state array in the order that `call`
                // label 5 reads them.
                return new Kablok.Runtime.matcher.MatchSchArgs().apply(new Kablok.Runtime.matcher.SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.matcher.SchMatcherInternalFunction(SelectiveRuleSymbols.SchemeTag, new Kablok.Runtime.matcher.SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp.car, env)).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 5: succeeds only when exactly one element is left, and adds it to
        /// the incoming frame as DelegateDecl.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindLastElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // The condition excludes both an empty list and a list with more than one element, so
            // a single element is the only case that binds.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.DelegateDecl, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 2's template: calls the ClassKeyword value on Segment1's elements followed by
        /// DelegateDecl, FirstDecl and Segment2's elements, then applies Caret to (SchemeTag
        /// result). For example, with Segment1 (a b), FirstDecl D1 and Segment2 (c D2),
        /// ClassKeyword gets a b DelegateDecl D1 c D2, which puts the new declaration just before
        /// the first declaration.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTemplate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SelectiveRuleSymbols.Caret).apply(env.lookupVariable(SelectiveRuleSymbols.SchemeTag).crossCons(env.lookupVariable(SelectiveRuleSymbols.ClassKeyword).apply(env.lookupVariable(SelectiveRuleSymbols.Segment1).crossAppend(env.lookupVariable(SelectiveRuleSymbols.DelegateDecl).crossCons(env.lookupVariable(SelectiveRuleSymbols.FirstDecl).crossCons(env.lookupVariable(SelectiveRuleSymbols.Segment2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 1's matcher: the first argument must be a WfcObject form whose tail matches, and
        /// each frame from that match then goes through label 3, which binds the one remaining
        /// argument as DelegateDecl.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // exp.cdr, env and globals are stored in the order that label 3 reads them.
                // flatmap runs that step once for each alternative frame.
                return MatchFunctorTail(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 3, with the same rule as label 5: exactly one remaining element,
        /// bound as DelegateDecl.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.DelegateDecl, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an expression whose functor is WfcObject, then matches the argument tail
        /// after that functor.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from the functor check means the expression is not a WfcObject form. A
            // non-null result is read as a Compound whose cdr holds the arguments.
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SelectiveRuleSymbols.WfcObject)) != null)
            {
                return MatchSegmentTail((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the segment search with the segment start and the current position both at the
        /// head of the list, so Segment1 begins empty.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches left to right for a split point. Segment1 takes the elements before position
        /// exp, the element at exp must satisfy the name predicate, and four more elements must
        /// follow. For tail (x y N p q r s t), where N is the first element for which the match
        /// succeeds, Segment1 is (x y), Name is N, the next four are bound in order, and Segment2
        /// is (t).
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the incoming frame without Segment1, so the resumed search can bind a fresh
            // segment of its own.
            Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Kablok.Runtime.evaluator.streams.Flowable _bindingResult = null;
            // The segment atom is shared by the frame and the loop, and `setEnd` widens it as the
            // position advances.
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Segment1, (Kablok.Runtime.evaluator.streams.Flowable)segAtom));
            while (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A non-empty result means the split at exp matched. The remaining split points
                // are not searched now but deferred.
                if ((_bindingResult = MatchNextElement(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Kablok.Runtime.evaluator.streams.Flowable
                        flowable = _bindingResult;
                    // interleave joins this match's frames with a promise that runs label 2. That
                    // step calls this method again from exp.cdr with a new SegmentAtom, so the
                    // Segment1 already returned is left unchanged.
                    return flowable.interleave(new Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, frame, env, globals }));
                }

                // The segment end is moved only after the position advances, so Segment1 always
                // ends just before the element being tried.
                exp = exp.cdr;
                segAtom.setEnd(exp);

            }
            // Once the loop reaches the end of the list, exp is nil, and this call returns the
            // empty stream.
            return MatchNextElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries one split point: binds Name to the current element, keeps the frame only if the
        /// name predicate holds, and then needs four more elements after it through label 1.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchNextElement(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // exp.cdr is stored for label 1, so MatchFourElements starts on the element after
                // Name.
                return ResolveMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the next four elements in order to DataBindings, Objects, Properties and
        /// Declarations. It fails as soon as the list runs out, so fewer than four elements always
        /// fail here.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable MatchFourElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Each step binds the current head and then advances. The checks between steps
                // stop the code from taking car of an empty list.
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.DataBindings, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            }
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Objects, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            }
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Properties, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            }
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Declarations, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
            }
            // Whatever is left after the four elements, even an empty list, becomes Segment2, so
            // this step does not fail.
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Segment2 as a segment atom that runs from exp to the end of the list. The iseg
        /// argument is not read.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Segment2, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Filters a candidate frame through the name predicate. The predicate is evaluated in the
        /// environment extended with the frame, and the frame is kept only when the result is not
        /// FALSE.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Kablok.Runtime.evaluator.streams.Flowable tokenE = null;
                // Adjoining the frame makes Name visible to the predicate lookup in
                // ApplyMatchResult.
                tokenE = ApplyMatchResult(env.adjoin(matchresult as Kablok.Runtime.evaluator.environments.Frame), globals);
                if (tokenE == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (!tokenE.isSingletonStream())
                {
                    // A predicate that yields several values is mapped through label 0. Label 0
                    // returns the original frame for each value that is not FALSE and the empty
                    // stream for each FALSE.
                    tokenE = tokenE.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
                }
                else if (tokenE != Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // A single value that is not FALSE passes the check, and the candidate frame
                    // itself becomes the result, not the predicate's value.
                    tokenE = matchresult;
                }
                else
                {
                    tokenE = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return tokenE;
            }
        }

		/// <summary>
		/// Calls the StringPredicate binding with the one-element list (Name).
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SelectiveRuleSymbols.StringPredicate).apply(env.lookupVariable(SelectiveRuleSymbols.Name).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds Name to the candidate element. Every candidate binds Name, and ResolveMatchResult
        /// decides whether the frame survives.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Name, (Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Rule 1's template: applies WfcObject to Segment1's elements, then Name, DataBindings,
        /// Objects and Properties, then the result of applying ConsSegment to (DelegateDecl
        /// Declarations), then Segment2's elements. Only the Declarations slot changes, and the
        /// rest of the matched order is rebuilt as it was.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplyFourPartTemplate(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SelectiveRuleSymbols.WfcObject).apply(env.lookupVariable(SelectiveRuleSymbols.Segment1).crossAppend(env.lookupVariable(SelectiveRuleSymbols.Name).crossCons(env.lookupVariable(SelectiveRuleSymbols.DataBindings).crossCons(env.lookupVariable(SelectiveRuleSymbols.Objects).crossCons(env.lookupVariable(SelectiveRuleSymbols.Properties).crossCons(env.lookupVariable(SelectiveRuleSymbols.ConsSegment).apply(env.lookupVariable(SelectiveRuleSymbols.DelegateDecl).crossCons(env.lookupVariable(SelectiveRuleSymbols.Declarations).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SelectiveRuleSymbols.Segment2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
        }

        /// <summary>
        /// Rule 0's parser. It binds the same pair as ParsePairForm: Code first and DelegateDecl
        /// second, and it needs exactly two arguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ParsePairFormFrame(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Code, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.DelegateDecl, (Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return cframe;
            }
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 0's template returns the value bound to Code. The DelegateDecl argument is matched
        /// but not used.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable LookupBoundVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SelectiveRuleSymbols.Code);
        }

        /// <summary>
        /// Runs the continuations created above. The label selects the step, state holds the values
        /// saved when the continuation was built, and arg is the frame or value supplied by the
        /// stream.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Kablok.Runtime.evaluator.streams.Flowable outvalue = null;
            switch (label)
            {
                case 6:
                    // Labels 6 and 4 adjoin the matched frame onto the closure's own environment
                    // field and keep the result in the shared InternalFunction.addjoinresult
                    // member before they expand. state[0] holds globals.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                    outvalue = ExpandSegmentTemplate(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, state[0] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 5:
                    outvalue = BindLastElement(state[0] as Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Kablok.Runtime.evaluator.environments.Frame, state[1] as Kablok.Runtime.evaluator.environments.Environment, state[2] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 4:
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Kablok.Runtime.evaluator.environments.Frame);
                    outvalue = ApplyFourPartTemplate(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, state[0] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 3:
                    outvalue = BindSingleElement(state[0] as Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Kablok.Runtime.evaluator.environments.Frame, state[1] as Kablok.Runtime.evaluator.environments.Environment, state[2] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 2:
                    // Resumes the segment search one position past the saved split point. It
                    // starts again from the frame saved without Segment1.
                    outvalue = MatchSegmentElements((state[0] as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, state[1] as Kablok.Runtime.parser.sexpressions.compounds.Compound, state[2] as Kablok.Runtime.evaluator.environments.Frame, state[3] as Kablok.Runtime.evaluator.environments.Environment, state[4] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 1:
                    outvalue = MatchFourElements(state[0] as Kablok.Runtime.parser.sexpressions.compounds.Compound, arg as Kablok.Runtime.evaluator.environments.Frame, state[1] as Kablok.Runtime.evaluator.environments.Environment, state[2] as Kablok.Runtime.evaluator.Globals);
                    break;
                case 0:
                    // Label 0 is the predicate filter: state[0] holds the candidate frame, and a
                    // FALSE argument turns it into the empty stream.
                    if (arg != Kablok.Runtime.evaluator.Globals.FALSE)
                    {

                        outvalue = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            return outvalue;
        }

        /// <summary>
        /// Selects the rule that `apply` runs: 0 and 3 are the two-argument forms, 1 is the
        /// WfcObject rewrite and 2 is the ClassKeyword rewrite.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The base class receives env. The globals argument is not stored, because every rule gets
        /// globals through `apply`.
        /// </summary>
        public SyntaxRuleClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the selected rule and expands on success. exp is compared with
        /// CallXOperator: when they are equal, every matching frame is expanded as a stream, and
        /// otherwise only the first frame is.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {

            Kablok.Runtime.evaluator.streams.Flowable _retValue = null;
            Kablok.Runtime.evaluator.streams.Flowable _frame = null;
            // For any closureid other than 0 to 3, no case runs, _frame stays null, and null is
            // returned.
            switch (closureid)
            {
                case 3:
                    _frame = ParsePairForm(args, env, globals);
                    if (_frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _retValue = ApplyPairTemplate(env.adjoin(_frame.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);
                    }
                    break;
                case 2:
                    _frame = MatchPatternArgs(args, env, globals);
                    if (_frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Without CallXOperator, only the head frame is expanded, so alternative
                        // splits are ignored.
                        if (exp != SelectiveRuleSymbols.CallXOperator)
                        {
                            _retValue = ExpandSegmentTemplate(env.adjoin(_frame.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            // With CallXOperator, each frame is expanded lazily through label 6.
                            // The result is a stream of all possible rewrites.
                            _retValue = _frame.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    _frame = MatchHeadElement(args, env, globals);
                    if (_frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SelectiveRuleSymbols.CallXOperator)
                        {
                            _retValue = ApplyFourPartTemplate(env.adjoin(_frame.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            _retValue = _frame.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    _frame = ParsePairFormFrame(args, env, globals);
                    if (_frame != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        _retValue = LookupBoundVariable(env.adjoin(_frame.getHead() as Kablok.Runtime.evaluator.environments.Frame), globals);
                    }
                    break;
            }
            // Handles a failed match. Without CallXOperator, a symbol exp is returned unchanged
            // and any other exp raises OutOfTheLanguageException. With CallXOperator, the empty
            // stream reports that there are no rewrites.
            if (_frame == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp != SelectiveRuleSymbols.CallXOperator)
                {
                    if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return _retValue;
        }

        /// <summary>
        /// Builds the same rule bound to a different environment. Passing null globals has no
        /// effect, because the constructor does not keep that argument.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SyntaxRuleClosure(closureid, env, null);
        }

        /// <summary>
        /// Element matcher for rule 2. It accepts a ClassKeyword form and splits its arguments at
        /// the first element of type RModuleDeclaration: the elements before it become Segment1,
        /// that element becomes FirstDecl, and the elements after it become Segment2.
        /// </summary>
        [Serializable]
        public class SegmentPatternMatcher : Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Holds the environment given at construction. The matching methods work with the env
            /// passed to each call.
            /// </summary>
            private Kablok.Runtime.evaluator.environments.Environment env = null;
            public SegmentPatternMatcher(Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }


            /// <summary>
            /// Checks for the ClassKeyword functor, then matches that form's argument list.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable TryMatchSegment(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SelectiveRuleSymbols.ClassKeyword)) != null)
                {
                    return StartSegmentMatch((exp as Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
                }
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Starts with the segment start and the current position on the same cell, so Segment1
            /// begins empty.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchSegmentLoop(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Walks forward over elements that are not RModuleDeclaration and adds each of them to
            /// Segment1. For arguments (a b D1 c D2), where the D elements are declarations, it
            /// stops at D1: Segment1 is (a b), FirstDecl is D1 and Segment2 is (c D2).
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                Kablok.Runtime.evaluator.streams.Flowable _bindingResult = null;
                // frame is the frame that each element test builds on, while cframe also carries
                // the Segment1 binding that is passed on to MatchRestOfElements.
                Kablok.Runtime.evaluator.environments.Frame frame = cframe;
                Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Segment1, (Kablok.Runtime.evaluator.streams.Flowable)segAtom));
                while (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // A non-empty result means the element is not a declaration and joins the
                    // segment. An empty result means the element is one, and the code moves on to
                    // bind FirstDecl at that position.
                    if ((_bindingResult = MatchElementFrame(exp.car, frame, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The position advances before the result is used, so both the loop and
                        // the label-0 continuation go on from the next element.
                        exp = exp.cdr; if (_bindingResult.isSingletonStream())
                        {
                            frame = _bindingResult.getHead() as Kablok.Runtime.evaluator.environments.Frame;
                        }
                        else
                        {
                            // Several frames from the element test fork the search, and each frame
                            // restarts the loop through label 0 at the advanced position with the
                            // same iseg.
                            return _bindingResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                        }
                    }
                    else
                        return MatchRestOfElements(exp, cframe, env, globals);
                    // Extends Segment1 to include the element just accepted.
                    segAtom.setEnd(exp);
                }
                // Reached when every element passed the test. exp is nil at this point, so
                // MatchRestOfElements fails: the form must contain at least one declaration.
                return MatchRestOfElements(exp, cframe, env, globals);
            }

            /// <summary>
            /// Inverts CheckElementType. It returns the frame for an element that is not a
            /// declaration, and the empty stream for one that is.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchElementFrame(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if (CheckElementType(exp, cframe, env, globals) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
				return cframe;
            }

            /// <summary>
            /// Requires the current element to be an RModuleDeclaration and binds it as FirstDecl.
            /// Everything after it becomes Segment2.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable MatchRestOfElements(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // AMHelper.isType tests the element against the RModuleDeclaration type in
                    // this environment.
                    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SelectiveRuleSymbols.RModuleDeclaration, exp.car, env, globals))
                    {
                        cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.FirstDecl, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    }
                    else
                    {
                        return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // The cell after the declaration starts Segment2, and that cell may be nil, which
                // gives an empty Segment2.
                return BindRestSegment(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// Binds Segment2 to the elements from exp to the end of the list. The iseg argument is
            /// not read.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SelectiveRuleSymbols.Segment2, (Kablok.Runtime.evaluator.streams.Flowable)new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }



            /// <summary>
            /// Returns the frame only when the element is an RModuleDeclaration, and the empty
            /// stream otherwise.
            /// </summary>
            public Kablok.Runtime.evaluator.streams.Flowable CheckElementType(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SelectiveRuleSymbols.RModuleDeclaration, exp, env, globals))
                {
                    return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
				return cframe;
            }

            /// <summary>
            /// Label 0 resumes MatchSegmentLoop with the state array laid out as (position, segment
            /// start, env, globals) and the arg frame as the frame to build on.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Kablok.Runtime.evaluator.streams.Flowable outvalue = null;
                switch (label)
                {
                    case 0:
                        outvalue = MatchSegmentLoop((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (arg as Kablok.Runtime.evaluator.environments.Frame), (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                }
                return outvalue;
            }

            /// <summary>
            /// The matcher entry point used by the runtime matcher. It passes straight to the
            /// ClassKeyword check.
            /// </summary>
            public override Kablok.Runtime.evaluator.streams.Flowable match(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
            {
                return TryMatchSegment(exp, cframe, env, globals);
            }
        }
    }
}

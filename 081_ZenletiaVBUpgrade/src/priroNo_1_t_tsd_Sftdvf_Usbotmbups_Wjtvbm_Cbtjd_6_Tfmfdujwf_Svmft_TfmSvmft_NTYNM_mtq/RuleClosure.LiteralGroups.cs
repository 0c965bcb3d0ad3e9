/*
 * Matches nested s-expression forms against a fixed pattern and builds a new form from what was
 * matched, as part of RuleClosure. Each matching method takes an expression, a Frame of bindings,
 * the Environment and Globals, and returns a Flowable stream: KStream.theEmptyStream on failure,
 * or frames extended with addBinding on success. Steps are chained with flatmap over a
 * GenericInternalFunction, and branches are merged with interleave over a GenericPromise; each
 * carries a number tag and an argument array. EvaluateSequence starts matching from PairFrame.nil,
 * while Expand looks up symbols the matchers bind, namely z1161363, z1161337, z1161371 and
 * z1161379.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Looks up every function and value it needs in env and nests apply calls to build one
        /// result. Lists are built right to left by crossCons onto Compound.nil, and apply always
        /// gets null as its second argument. The symbols m161362, z1161369, z1161349 and m161346
        /// applied here are the same functors the matching methods below check with
        /// wfeFunctorCheckExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Expand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(RuleSymbols.m161350);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable groupFn = env.lookupVariable(RuleSymbols.m161362);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentValue = env.lookupVariable(RuleSymbols.z1161363);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(RuleSymbols.m161368);
            // Builds m161362 applied to a list whose first element is z1161369 applied to
            // [z1161349 applied to [the z1161337 value, m161346 applied to [the m161370 value]],
            // the z1161371 value], and whose second element is m161372 applied to [the m161484
            // value, TRUE]. The z1161485 and m161486 values are then joined on with crossAppend
            // rather than added as single elements.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingGroup = env.lookupVariable(RuleSymbols.m161362).apply(env.lookupVariable(RuleSymbols.z1161369).apply(env.lookupVariable(RuleSymbols.z1161349).apply(env.lookupVariable(RuleSymbols.z1161337).crossCons(env.lookupVariable(RuleSymbols.m161346).apply(env.lookupVariable(RuleSymbols.m161370).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161371).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.m161372).apply(env.lookupVariable(RuleSymbols.m161484).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161485).crossAppend(env.lookupVariable(RuleSymbols.m161486).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable chainFn = env.lookupVariable(RuleSymbols.z1161373);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequenceFn = env.lookupVariable(RuleSymbols.m161374);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairFn = env.lookupVariable(RuleSymbols.z1161375);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(RuleSymbols.m161376);
            // RuleConstants.m161378 is created on first use as a one-element list holding z1161377
            // and kept in the static field, so later calls to Expand reuse that Compound instead
            // of allocating a new one.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound literalArgs = RuleConstants.m161378 != null ? RuleConstants.m161378 : (RuleConstants.m161378 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(RuleConstants.z1161377, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // literalPair is pairFn applied to two elements: listFn applied to literalArgs, then
            // the constant m161298.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalPair = pairFn.apply(listFn.apply(literalArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleConstants.m161298)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerGroupFn = env.lookupVariable(RuleSymbols.m161362);
            // Has the same call shape as the m161372 element inside bindingGroup, differing only
            // in passing Globals.FALSE where that one passes Globals.TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseFlag = env.lookupVariable(RuleSymbols.m161372).apply(env.lookupVariable(RuleSymbols.m161484).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinFn = env.lookupVariable(RuleSymbols.z1161333);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headValue = env.lookupVariable(RuleSymbols.z1161337);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable quoteFn = env.lookupVariable(RuleSymbols.m161346);
            // Cached the same way as literalArgs, here as a one-element list of m161298, the same
            // constant used as literalPair's second element.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quotedArgs = RuleConstants.z1161487 != null ? RuleConstants.z1161487 : (RuleConstants.z1161487 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(RuleConstants.m161298, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // Evaluated innermost first. joinFn runs on [headValue, quoteFn of quotedArgs, the
            // m161488 value]. innerGroupFn runs on falseFlag followed by that result, joined with
            // crossAppend. sequenceFn runs on [literalPair, that result], then chainFn on it, then
            // wrapFn on [bindingGroup, that result]. segmentValue and the z1161379 value are
            // joined to the list with crossAppend while the others go in through crossCons. The
            // whole list is passed to groupFn, and its result, as a one-element list, to outerFn.
            return outerFn.apply(groupFn.apply(segmentValue.crossAppend(wrapFn.apply(bindingGroup.crossCons(chainFn.apply(sequenceFn.apply(literalPair.crossCons(innerGroupFn.apply(falseFlag.crossCons(joinFn.apply(headValue.crossCons(quoteFn.apply(quotedArgs, null, globals).crossCons(env.lookupVariable(RuleSymbols.m161488).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161379).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry point of the match: exp must be a list of exactly one form, and that form is
        /// matched starting from the empty PairFrame.nil. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only for a one-element list. For (f), exp is not nil and its cdr is nil. For
            // () or (f g), the empty stream is returned. ProcessFirstOperand, BindSingleOperand
            // and ProcessLiteralArgs repeat this test.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFunctorArgs(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression checks that the functor is m161362, and a null result
            // counts as no match. On success its result replaces exp and is cast to Compound, so
            // cdr drops the functor and only its arguments go on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m161362)) != null) {
                return ProcessSegment2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts the segment search with both the scan position and the segment start at the
            // first argument.
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each split of exp into a leading segment and a remainder, shortest segment first.
        /// The segment is bound to z1161363 as a SegmentAtom running from iseg to the current
        /// position, and ChainCdr matches the remainder. Example with arguments (a b c): the empty
        /// segment is tried with (a b c), then a with (b c), then a b with (c), then a b c with
        /// nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept before z1161363 is bound so the promise below is given the frame without this
            // segment binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The frame holds sa itself, so moving its end with setEnd in the loop changes the
            // segment this binding reports without adding a new binding each step.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161363, sa));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Failure is detected by reference comparison with the shared
                // KStream.theEmptyStream instance.
                if ((result = ChainCdr(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Ends the loop at the first split that yields frames and combines them
                    // through interleave with a promise tagged 8. The promise holds this split's
                    // exp, iseg and the frame from before the binding.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[] { exp, iseg, cframe_, env, globals }));
                } else {
                    // exp and the segment end advance together, so the segment covers exactly the
                    // elements from iseg up to the new position.
                    exp = exp.cdr;
                    sa.setEnd(exp);
                }
            }
            // Reached only once exp is nil, where ChainCdr gives the empty stream, so a segment
            // that takes every argument never matches here.
            return ChainCdr(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires at least one element after the segment. Its head goes through
        /// PromiseInterleaveHead, and flatmap applies the function tagged 7 to each frame that
        /// yields, carrying the tail exp.cdr with env and globals. An empty list gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return PromiseInterleaveHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds everything from exp to the end of the list as one segment under z1161379.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The SegmentAtom runs from exp to Compound.nil, so it covers all remaining elements.
            // The extended frame is returned directly as the result stream, so this step yields a
            // frame even when exp is empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161379, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches one element. BindAndFlatMap gives the immediate result, and a promise tagged 6,
        /// holding exp and the incoming frame, is merged with it through interleave as a second
        /// branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PromiseInterleaveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = BindAndFlatMap(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[] { exp, cframe_, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Delegates unchanged to BindAndFlatten.
            return BindAndFlatten(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same as BindAndFlatMap except that the flatmap function carries tag 5 rather than 2. exp
        /// is bound to z1161429 first, so the tagged function receives a frame that already holds
        /// that binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fcframe = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161429, exp));
            // A Frame is itself a Flowable, so flatmap here runs over the single extended frame.
            fcframe = cframe;
            return fcframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[] { exp, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Delegates unchanged to MatchFunctorGroup.
            return MatchFunctorGroup(exp, cframe, env, globals);
        }

        /// <summary>
        /// A second entry into the pattern. The form must have functor m161462, not the m161362
        /// that MatchFunctorArgs checks, and its arguments go to ProcessFirstOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorGroup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m161462)) != null) {
                return ProcessFirstOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continues only when the functor's argument list holds exactly one form, and passes that
        /// form to MatchOperandFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchOperandFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires functor z1161369 and hands its argument list to ChainOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161369)) != null) {
                return ChainOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match as a z1161349 form. flatmap then applies the function
        /// tagged 4, carrying the remaining arguments exp.cdr, to each frame that match produces.
        /// An empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchBindingPair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the only element of a one-element list to z1161371 and returns the extended frame;
        /// any other length gives the empty stream. Expand reads z1161371 back as the second
        /// element of the z1161369 form it builds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161371, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires functor z1161349 and passes its arguments to BindFirstOperandPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161349)) != null) {
                return BindFirstOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects exactly two arguments. For (x y), x is bound to z1161337 without further checks
        /// and y goes to MatchLiteralForm. Arguments (x) or (x y z) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The binding is made before the length check below, so on failure the extended
                // frame is dropped and only the empty stream is returned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161337, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchLiteralForm(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires functor m161346 and passes its arguments on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m161346)) != null) {
                return ProcessLiteralArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The m161346 form must carry exactly one argument, which goes to InterleaveLiteral.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLiteralArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return InterleaveLiteral(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests the argument against a constant in MatchStartMarker. That result is combined
        /// through interleave with a promise tagged 3, which holds the same exp and the incoming
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchStartMarker(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new System.Object[] { exp, cframe_, env, globals }));
        }

        /// <summary>
        /// Returns the frame unchanged when exp is equalp to RuleConstants.m161394 and the empty
        /// stream otherwise. No binding is added either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(RuleConstants.m161394)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Makes the same test as MatchEndMarker, but against RuleConstants.z1161393.
        /// InterleaveLiteral calls it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(RuleConstants.z1161393)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Binds exp to z1161429 and flatmaps the one-frame stream with the function tagged 2,
        /// carrying exp, env and globals. PromiseInterleaveHead uses it for the element that
        /// follows each segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fcframe = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.z1161429, exp));
            fcframe = cframe;
            return fcframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[] { exp, env, globals }));
        }

        /// <summary>
        /// Delegates unchanged to EvaluateFlatmapForm with the same four arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchExpansion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFlatmapForm(exp, cframe, env, globals);
        }
    }
}

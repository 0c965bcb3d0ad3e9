/*
 * Rewrites reflection-helper call forms by pattern matching over parsed s-expressions and building
 * replacement expressions from functions looked up in the environment. ReflectionSetterStream is
 * one closure type whose closureid picks what apply does. Id 2 binds its single argument as Code
 * and passes it to the ApplyReflectionHelperUseCasting function. Ids 1 and 0 run the nested
 * CastCallMatcher or ConvertCallMatcher over the argument and turn matching frames into new
 * expressions. The matchers are continuation-style: each step returns a stream of frames and
 * chains the next step with flatmap or interleave, passing a numeric label and a state array that
 * its call method dispatches on. The binding names the matchers write (FuncName, TargetType,
 * ConversionFunctionName, Params) are the names the expansion builders look up after adjoining a
 * frame, so both sides must stay in step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using cR = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using ReflectionConstants = Zenletia.VBUpgrade.ReflectionHelper.ReflectionConstants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq
{
    /// <summary>
    /// One closure class covers three behaviours; closureid, set by the constructor and kept by
    /// getcopy, decides which case of apply runs.
    /// </summary>
    [System.Serializable]
    public class ReflectionSetterStream : ClosureAtom
    {
        /// <summary>
        /// Accepts only an argument list of exactly one element. For (x) it returns a fresh frame
        /// binding Code to x. For () or (x y) it returns the empty stream, which apply treats as no
        /// match. The frame itself is the returned Flowable, and apply adjoins getHead of it.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            // Starting from the empty frame means Code is the only binding the result carries.
            Frame frame = PairFrame.nil;
            
            // The double negation reads as: exp is non-nil and its cdr is nil, i.e. a one-element
            // list. The same test recurs throughout this file.
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                // The element is bound as given, without evaluating it first.
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.Code, (Flowable)exp.car));
                return frame;
            }
            else
            {
                // Identity with KStream.theEmptyStream is how apply recognises a failed match, so
                // this exact instance must be returned.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in an environment that already has the Code frame adjoined. It looks up
        /// ApplyReflectionHelperUseCasting and applies it to the one-element list (Code), returning
        /// whatever stream that call yields.
        /// </summary>
        public Flowable ApplyBoundFunction(Environment env, Globals globals)
        {
            return env.lookupVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting).apply(env.lookupVariable(ReflectionHelperSymbols.Code).crossCons(Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// For a one-element argument list, matches the element with a CastCallMatcher through
        /// MatchSchArgs, then flatmaps the resulting frames through SchMatcherInternalFunction
        /// keyed on Sch. The result is a stream of frames; any other argument count gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, so every binding in the results comes from the
            // matchers.
            Frame frame = PairFrame.nil;
            
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                // Two separate CastCallMatcher lists are built: one for MatchSchArgs and one
                // handed, with exp.car and env, to SchMatcherInternalFunction for the flatmap.
                return new MatchSchArgs().apply(new SchMatcherFuncList(new CastCallMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(ReflectionHelperSymbols.Sch, new SchMatcherFuncList(new CastCallMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the cast expansion from one frame's bindings. First the function from
        /// the_sexecuting(ScFunCallGenericId, HelpersGlobal) is applied to (ReflectionHelperName
        /// FuncName TargetType p1 ... pn); crossAppend splices the Params segment onto the tail.
        /// Caret is then applied to (Sch inner-result), and ApplyReflectionHelperUseCasting to the
        /// one-element list holding that result. For FuncName f, TargetType t and Params (a b), the
        /// inner argument list is (ReflectionHelperName f t a b).
        /// </summary>
        public Flowable BuildMatchedExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting).apply(env.lookupVariable(ReflectionHelperSymbols.Caret).apply(env.lookupVariable(ReflectionHelperSymbols.Sch).crossCons(MUtils.the_sexecuting(ReflectionHelperSymbols.ScFunCallGenericId, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(((Sexp)ReflectionConstants.ReflectionHelperName).crossCons(env.lookupVariable(ReflectionHelperSymbols.FuncName).crossCons(env.lookupVariable(ReflectionHelperSymbols.TargetType).crossCons(env.lookupVariable(ReflectionHelperSymbols.Params).crossAppend(Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Same shape as MatchHead, but uses ConvertCallMatcher. Its frames carry
        /// ConversionFunctionName and CastType rather than TargetType and SourceType.
        /// </summary>
        public Flowable MatchHeadTail(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new ConvertCallMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(ReflectionHelperSymbols.Sch, new SchMatcherFuncList(new ConvertCallMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Identical to BuildMatchedExpansion except for the third element of the inner argument
        /// list. Instead of a bound TargetType, it passes the result of applying
        /// GetTypeFromConversionFunctionName to (ConversionFunctionName). The CastType binding made
        /// by ConvertCallMatcher is not looked up here.
        /// </summary>
        public Flowable BuildExpansionWithStar(Environment env, Globals globals)
        {
            return env.lookupVariable(ReflectionHelperSymbols.ApplyReflectionHelperUseCasting).apply(env.lookupVariable(ReflectionHelperSymbols.Caret).apply(env.lookupVariable(ReflectionHelperSymbols.Sch).crossCons(MUtils.the_sexecuting(ReflectionHelperSymbols.ScFunCallGenericId, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(((Sexp)ReflectionConstants.ReflectionHelperName).crossCons(env.lookupVariable(ReflectionHelperSymbols.FuncName).crossCons(env.lookupVariable(ReflectionHelperSymbols.GetTypeFromConversionFunctionName).apply(env.lookupVariable(ReflectionHelperSymbols.ConversionFunctionName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Params).crossAppend(Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
        }
		/// <summary>
		/// apply handles 2 (bind and forward one argument), 1 (expand cast matches) and 0 (expand
		/// convert matches).
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept: env goes to the ClosureAtom base and is the env that apply
		/// and call adjoin frames to.
		/// </summary>
		public ReflectionSetterStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp is only compared with CallXOperator and tested as a symbol, never matched. Under
		/// CallXOperator, a cast or convert match expands every frame, and no match gives the empty
		/// stream. Otherwise only the first frame is expanded, and with no match a symbol exp comes
		/// back unchanged.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable result = null;
			bool isEmpty;
			switch (closureid)
			{
				// This case has no CallXOperator test: any one-element list is forwarded.
				case 2: result = BindSingleArgument(args, env, globals);
				    // Emptiness is an identity test against the shared empty stream returned by
				    // every failing path.
				    isEmpty = result == KStream.theEmptyStream;
				if (!isEmpty)
				{
					// Layering the Code frame over the closure's environment lets
					// ApplyBoundFunction find both Code and ApplyReflectionHelperUseCasting.
					retval = ApplyBoundFunction(env.adjoin((Frame)result.getHead()), globals);
				}
				break;
				case 1: result = MatchHead(args, env, globals);
				    isEmpty = result == KStream.theEmptyStream;
				if (!isEmpty)
				{
					// isEmpty is reused here to mean "exp is CallXOperator".
					isEmpty = exp == ReflectionHelperSymbols.CallXOperator;
				    if (!isEmpty)
				    {
				        // Not CallXOperator: only the first frame, taken with getHead, is
				        // expanded; later frames of the stream are not expanded.
				        retval = BuildMatchedExpansion(env.adjoin((Frame)result.getHead()), globals);
				    }
				    else
				    {
				        // CallXOperator: every frame goes through call label 1, which adjoins it
				        // and builds the expansion, and flatmap joins the results into one stream.
				        retval = result.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
				    }
				}
				break;
				// Convert variant: the same control flow as case 1, with MatchHeadTail and
				// BuildExpansionWithStar.
				case 0: result = MatchHeadTail(args, env, globals);
				    isEmpty = result == KStream.theEmptyStream;
				if (!isEmpty)
				{
					isEmpty = exp == ReflectionHelperSymbols.CallXOperator;
				    if (!isEmpty)
				    {
				        // Only the first convert frame is expanded.
				        retval = BuildExpansionWithStar(env.adjoin((Frame)result.getHead()), globals);
				    }
				    else
				    {
				        // Every convert frame is expanded through call label 0.
				        retval = result.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
				    }
				}
				break;
			}
			// Shared no-match handling: result is tested again, so this applies to whichever case
			// ran.
			isEmpty = result == KStream.theEmptyStream;
			if (isEmpty)
			{
				// isEmpty now means "exp is CallXOperator".
				isEmpty = exp == ReflectionHelperSymbols.CallXOperator;
			    if (isEmpty)
			    {
			        // Under CallXOperator a failed match adds no results rather than raising.
			        retval = KStream.theEmptyStream;
			    }
			    else
			    {
			        // Outside CallXOperator mode, a symbol passes through unchanged.
			        if (exp is SymbolAtom)
			        {
			            retval = exp;
			        }
			        else
			        {
			            // Any non-symbol that did not match is rejected, carrying exp in the
			            // exception.
			            throw new OutOfTheLanguageException(exp);
			        }
			    }
			}
			return retval;
		}

		/// <summary>
		/// Rebinds the same behaviour to another environment; null globals are passed because the
		/// constructor does not keep them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ReflectionSetterStream(this.closureid, env, null);
		}

		/// <summary>
		/// Continuation entry for the flatmaps in apply. Label 1 expands a cast frame and label 0 a
		/// convert frame, both using the Globals packed into state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 1:
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before use, so that slot holds the most recent adjoin done here.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = BuildMatchedExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retval = BuildExpansionWithStar(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}return retval;
		}
        /// <summary>
        /// Matches a CastKeyword form. Its first argument must be a Call or Funcall element shaped
        /// (head (Dot (Id r) (Id m)) params...). r must pass the IsEqual check in MatchSuffix, and
        /// m must equal GetMemberName or InvokeName. The remaining arguments are split into a
        /// SourceType segment and a final TargetType. Labels passed to GenericInternalFunction and
        /// GenericPromise route each next step through call.
        /// </summary>
        [System.Serializable]
        public class CastCallMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Captured at construction; the matching methods use the env argument they are given.
            /// </summary>
            private Environment env = null;
            public CastCallMatcher(Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Entry point from match. When wfeFunctorCheckExpression accepts exp with CastKeyword
            /// as functor, the arguments after the functor are matched; otherwise there are no
            /// frames.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.CastKeyword)) != null)
                {
                    return MatchSequence(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Needs at least one argument. The first is matched as the call element; for each
            /// frame that yields, label 8 continues with the remaining arguments in
            /// MatchSequenceStart.
            /// </summary>
            public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    {
                        return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Begins the split with the segment start and the scan position both at the first
            /// remaining argument.
            /// </summary>
            public Flowable MatchSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSegmentLoop(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Splits the remaining arguments into a leading segment bound as SourceType and a last
            /// element bound as TargetType. cframe holds sa itself, so moving sa's end with setEnd
            /// widens the bound segment as the scan advances. For (a b c): (a b c) and (b c) fail
            /// BindRemainder; at (c), TargetType becomes c and SourceType covers a b. With no
            /// arguments left, the loop is skipped and the result is empty.
            /// </summary>
            public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                // The frame before SourceType was added; the retry promise restarts from it so it
                // does not inherit this attempt's segment binding.
                var entryFrame = cframe;
                Flowable aflow = null;
                var sa = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.SourceType, sa));
                while (exp != cR.nil)
                {
                    if ((aflow = BindRemainder(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // Once a split is found, label 7 is interleaved to resume one element
                        // further on with a fresh segment. Only a one-element remainder succeeds,
                        // so that retry starts on nil and adds no frames.
                        return aflow.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, entryFrame, env, globals }));
                    }
                    exp = exp.cdr;
                    // The segment now ends just before the new scan position.
                    sa.setEnd(exp);
                }
                return BindRemainder(exp, cframe, env, globals);
            }
            /// <summary>
            /// Succeeds only on a one-element list, binding TargetType to its element; nil or a
            /// longer list gives the empty stream.
            /// </summary>
            public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil || !(exp.cdr == cR.nil)))
                {
                    cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.TargetType, (Flowable)exp.car));
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// wfeCheckExpression must return non-null. Its result is treated as a Compound holding
            /// the call head, the dotted member access and the parameters.
            /// </summary>
            public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return MatchElementRest((Compound)exp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The head is matched by MatchEach; label 6 then carries the rest of the element into
            /// MatchAnyElement.
            /// </summary>
            public Flowable MatchElementRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil))
                {
                    {
                        return MatchEach(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires a member-access item after the head; label 5 then binds whatever follows it
            /// as Params, possibly nothing.
            /// </summary>
            public Flowable MatchAnyElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil))
                {
                    {
                        return MatchTypedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Params start at the first item after the member access.
            /// </summary>
            public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds Params to a segment from exp to the end of the list. For (x y), Params covers
            /// x y; for nil, it is an empty segment. This step has no failing branch.
            /// </summary>
            public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Params, new SegmentAtom(exp, Compound.nil)));
            }
            /// <summary>
            /// The member access must be a DotKeyword form, whose arguments go on to
            /// MatchTypedRest.
            /// </summary>
            public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.DotKeyword)) != null)
                {
                    return MatchTypedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first Dot argument is the Id-wrapped receiver checked by MatchPrefixed; label 4
            /// then requires exactly one more argument via MatchPair.
            /// </summary>
            public Flowable MatchTypedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil))
                {
                    {
                        return MatchPrefixed(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one item must remain: the Id-wrapped member name. A Dot form with fewer or
            /// more parts fails here.
            /// </summary>
            public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil || !(exp.cdr == cR.nil)))
                {
                    return MatchWrapped(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The member name must be an IdKeyword form.
            /// </summary>
            public Flowable MatchWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.IdKeyword)) != null)
                {
                    return MatchWrappedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Id form must hold exactly one item, which becomes the name to test.
            /// </summary>
            public Flowable MatchWrappedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil || !(exp.cdr == cR.nil)))
                {
                    return MatchWithInterleave(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// For each frame that accepts the name, label 3 binds it as FuncName.
            /// </summary>
            public Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable aflow = null;
                aflow = InterleaveMatch(exp, cframe, env, globals);
                return aflow.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
            }
            /// <summary>
            /// The bare name, not its Id wrapper, is bound as FuncName.
            /// </summary>
            public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.FuncName, (Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// Tries two accepted names as alternatives from the same incoming frame.
            /// CheckAlwaysMatch tests GetMemberName now; CheckEmptyMatch, via the label 2 promise,
            /// tests InvokeName. interleave merges the two outcomes.
            /// </summary>
            public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame result = cframe;
                Flowable aflow = null;
                aflow = CheckAlwaysMatch(exp, cframe, env, globals);
                return aflow.interleave(new GenericPromise(this, 2, new object[] { exp, result, env, globals }));
            }
            /// <summary>
            /// Returns the frame unchanged when exp equalp InvokeName, else the empty stream; it
            /// adds no binding.
            /// </summary>
            public Flowable CheckEmptyMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!exp.equalp((Sexp)ReflectionConstants.InvokeName))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Fails unless exp equalp GetMemberName; on success the frame passes through with no
            /// new binding.
            /// </summary>
            public Flowable CheckAlwaysMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!exp.equalp((Sexp)ReflectionConstants.GetMemberName))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// The receiver must be an IdKeyword form.
            /// </summary>
            public Flowable MatchPrefixed(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.IdKeyword)) != null)
                {
                    return MatchPrefixedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// For exactly one wrapped item, binds it as RefHlp; ApplyMatchResult then keeps the
            /// frame only if the IsEqual check accepts it.
            /// </summary>
            public Flowable MatchPrefixedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == cR.nil || !(exp.cdr == cR.nil)))
                {
                    return ApplyMatchResult(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Filters one candidate frame by the outcome of MatchSuffix, evaluated with that frame
            /// adjoined. An empty outcome drops the frame. A singleton keeps it unless it is
            /// Globals.FALSE. A longer stream is flatmapped through label 1, which yields the frame
            /// once per non-FALSE value, so two non-FALSE values give the same frame twice.
            /// </summary>
            public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable ws = null;
                // Adjoining the candidate frame is what makes RefHlp visible to MatchSuffix.
                ws = MatchSuffix(env.adjoin((Frame)matchresult), globals);
                if (ws == KStream.theEmptyStream)
                {
                    ws = KStream.theEmptyStream;
                }
                else
                {
                    if (ws.isSingletonStream())
                    {
                        // A singleton outcome is compared by identity with Globals.FALSE.
                        if (ws != Globals.FALSE)
                        {
                            ws = matchresult;
                        }
                        else
                        {
                            ws = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 1 turns each value of the outcome stream into the frame or into
                        // nothing.
                        ws = ws.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
                    }
                }
                return ws;
            }
            /// <summary>
            /// Evaluates IsEqual on (RefHlp v). v is the result of applying the function from
            /// the_sexecuting(ScClassRefStr, HelpersGlobal) to the one-element list
            /// (ReflectionHelperName).
            /// </summary>
            public Flowable MatchSuffix(Environment env, Globals globals)
            {
                Compound helperNameList = ReflectionConstants.CachedCompoundE;
                // The argument list is built on first use and cached in
                // ReflectionConstants.CachedCompoundE. ConvertCallMatcher.MatchSuffix reads and
                // fills the same cache, so both matchers share one instance.
                if (helperNameList == null)
                {
                    helperNameList = new Compound((Sexp)ReflectionConstants.ReflectionHelperName, Compound.nil);
                    ReflectionConstants.CachedCompoundE = helperNameList;
                }
                return env.lookupVariable(ReflectionHelperSymbols.IsEqual).apply(env.lookupVariable(ReflectionHelperSymbols.RefHlp).crossCons(MUtils.the_sexecuting(ReflectionHelperSymbols.ScClassRefStr, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(helperNameList, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            /// <summary>
            /// Binding the receiver as RefHlp is what lets MatchSuffix look it up after the frame
            /// is adjoined.
            /// </summary>
            public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.RefHlp, (Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// The call head may be CallKeyword, checked now, or FuncallKeyword, checked through
            /// the label 0 promise. Both start from the same incoming frame, and interleave merges
            /// their outcomes.
            /// </summary>
            public Flowable MatchEach(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame result = cframe;
                Flowable aflow = null;
                aflow = CheckSpecialSymbol(exp, cframe, env, globals);
                return aflow.interleave(new GenericPromise(this, 0, new object[] { exp, result, env, globals }));
            }
            /// <summary>
            /// Accepts FuncallKeyword itself, or a typed expression whose inner expression is
            /// FuncallKeyword, passing the frame through with no new binding.
            /// </summary>
            public Flowable CheckMatchPositive(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp((Sexp)ReflectionHelperSymbols.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp((Sexp)ReflectionHelperSymbols.FuncallKeyword)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// The same test as CheckMatchPositive, but for CallKeyword.
            /// </summary>
            public Flowable CheckSpecialSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp((Sexp)ReflectionHelperSymbols.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp((Sexp)ReflectionHelperSymbols.CallKeyword)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
			/// <summary>
			/// Framework entry point; matching starts at MatchExpression with the caller's frame.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
			/// <summary>
			/// Dispatch for the continuations above. For flatmap labels 8, 6, 5, 4 and 3, arg is
			/// the frame from the previous step, and state holds the rest of the list, env and
			/// globals. For promise labels 7, 2 and 0, arg is not read and the starting frame comes
			/// from state. Label 1 receives one IsEqual value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retval = null;
				switch (label)
				{
					case 8: retval = MatchSequenceStart((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					// Resumes the split after the element just used as TargetType, restarting from
					// the saved entryFrame.
					case 7: retval = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
					case 6: retval = MatchAnyElement((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 5: retval = MatchSegmentStart((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 4: retval = MatchPair((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 3: retval = BindSingle((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 2: retval = CheckEmptyMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					// Any value other than Globals.FALSE keeps the frame saved in state[0].
					case 1: if (arg != Globals.FALSE)
						{
							retval = (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					case 0: retval = CheckMatchPositive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
				}return retval;
			}

        }
        /// <summary>
        /// Matches a FuncallKeyword form with exactly two arguments: an Id-wrapped string naming a
        /// conversion function, then the same call element CastCallMatcher accepts. The string must
        /// start with a fifteen-character prefix spelled by ReflectionConstants letter constants.
        /// The remainder becomes CastType and the whole string ConversionFunctionName. The call
        /// element supplies RefHlp, FuncName and Params, and label numbers differ from
        /// CastCallMatcher's.
        /// </summary>
        [System.Serializable]
        public class ConvertCallMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public ConvertCallMatcher(Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Accepts forms whose functor is FuncallKeyword. The same keyword is also accepted
            /// later as a head of the inner call element.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.FuncallKeyword)) != null)
                {
                    return MatchSequence(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first argument must be the conversion-function Id; label 8 then requires exactly
            /// one further argument, matched as the call element.
            /// </summary>
            public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    {
                        return MatchConvertFunctionId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one argument must follow the conversion function; more or fewer fail.
            /// </summary>
            public Flowable MatchConvertArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
                {
                    return MatchElement(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// As in CastCallMatcher: wfeCheckExpression must accept the element, which is then
            /// walked as a Compound.
            /// </summary>
            public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return MatchElementRest((Compound)exp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The head goes to MatchEach; label 7 continues into MatchAnyElement.
            /// </summary>
            public Flowable MatchElementRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    {
                        return MatchEach(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires the member access after the head; label 6 binds the rest as Params.
            /// </summary>
            public Flowable MatchAnyElement(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    {
                        return MatchTypedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindSegment(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds Params to the rest of the element's list, an empty segment when nothing
            /// follows.
            /// </summary>
            public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Params, new SegmentAtom(exp, Compound.nil)));
            }
            /// <summary>
            /// The member access must be a DotKeyword form.
            /// </summary>
            public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.DotKeyword)) != null)
                {
                    return MatchTypedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Id-wrapped receiver comes first; label 5 then requires exactly one more
            /// argument.
            /// </summary>
            public Flowable MatchTypedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    {
                        return MatchPrefixed(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Only the Id-wrapped member name may remain.
            /// </summary>
            public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
                {
                    return MatchWrapped(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The member name must be an IdKeyword form.
            /// </summary>
            public Flowable MatchWrapped(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.IdKeyword)) != null)
                {
                    return MatchWrappedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Id form must hold exactly one item.
            /// </summary>
            public Flowable MatchWrappedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
                {
                    return MatchWithInterleave(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Label 4 binds the accepted name as FuncName.
            /// </summary>
            public Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable aflow = null;
                aflow = InterleaveMatch(exp, cframe, env, globals);
                return aflow.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
            }
            /// <summary>
            /// The bare name is bound, not its Id wrapper.
            /// </summary>
            public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.FuncName, (Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// GetMemberName is tested now and InvokeName through the label 3 promise, both from
            /// the same incoming frame.
            /// </summary>
            public Flowable InterleaveMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame result = cframe;
                Flowable aflow = null;
                aflow = CheckAlwaysMatch(exp, cframe, env, globals);
                return aflow.interleave(new GenericPromise(this, 3, new object[] { exp, result, env, globals }));
            }
            /// <summary>
            /// Passes the frame only when exp equalp InvokeName.
            /// </summary>
            public Flowable CheckEmptyMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!exp.equalp((Sexp)ReflectionConstants.InvokeName))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Passes the frame only when exp equalp GetMemberName.
            /// </summary>
            public Flowable CheckAlwaysMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!exp.equalp((Sexp)ReflectionConstants.GetMemberName))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// The receiver must be an IdKeyword form.
            /// </summary>
            public Flowable MatchPrefixed(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.IdKeyword)) != null)
                {
                    return MatchPrefixedRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// For exactly one wrapped item, binds it as RefHlp and filters the frame through
            /// ApplyMatchResult.
            /// </summary>
            public Flowable MatchPrefixedRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
                {
                    return ApplyMatchResult(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same filtering as in CastCallMatcher; the multi-valued case goes through label 2
            /// here.
            /// </summary>
            public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable ws = null;
                ws = MatchSuffix(env.adjoin((Frame)matchresult), globals);
                if (ws == KStream.theEmptyStream)
                {
                    ws = KStream.theEmptyStream;
                }
                else
                {
                    if (ws.isSingletonStream())
                    {
                        if (ws != Globals.FALSE)
                        {
                            ws = matchresult;
                        }
                        else
                        {
                            ws = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        ws = ws.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
                    }
                }
                return ws;
            }
            /// <summary>
            /// Same IsEqual check as CastCallMatcher.MatchSuffix, sharing the cached list in
            /// CachedCompoundE.
            /// </summary>
            public Flowable MatchSuffix(Environment env, Globals globals)
            {
                Compound helperNameList = ReflectionConstants.CachedCompoundE;
                if (helperNameList == null)
                {
                    helperNameList = new Compound((Sexp)ReflectionConstants.ReflectionHelperName, Compound.nil);
                    ReflectionConstants.CachedCompoundE = helperNameList;
                }
                return env.lookupVariable(ReflectionHelperSymbols.IsEqual).apply(env.lookupVariable(ReflectionHelperSymbols.RefHlp).crossCons(MUtils.the_sexecuting(ReflectionHelperSymbols.ScClassRefStr, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(helperNameList, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
            }
            /// <summary>
            /// RefHlp is the name MatchSuffix looks up.
            /// </summary>
            public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.RefHlp, (Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// The head may be CallKeyword, checked now, or FuncallKeyword, checked via the label 1
            /// promise.
            /// </summary>
            public Flowable MatchEach(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame result = cframe;
                Flowable aflow = null;
                aflow = CheckSpecialSymbol(exp, cframe, env, globals);
                return aflow.interleave(new GenericPromise(this, 1, new object[] { exp, result, env, globals }));
            }
            /// <summary>
            /// Accepts FuncallKeyword or a typed expression wrapping it.
            /// </summary>
            public Flowable CheckMatchPositive(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp((Sexp)ReflectionHelperSymbols.FuncallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp((Sexp)ReflectionHelperSymbols.FuncallKeyword)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// Accepts CallKeyword or a typed expression wrapping it.
            /// </summary>
            public Flowable CheckSpecialSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp((Sexp)ReflectionHelperSymbols.CallKeyword) || exp.typedExpressionp() && exp.getExpression().equalp((Sexp)ReflectionHelperSymbols.CallKeyword)))
                {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            /// <summary>
            /// The conversion function must be an IdKeyword form.
            /// </summary>
            public Flowable MatchConvertFunctionId(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ReflectionHelperSymbols.IdKeyword)) != null)
                {
                    return MatchConvertFunctionIdRest(((cR)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Id form must hold exactly one item, the conversion-function name.
            /// </summary>
            public Flowable MatchConvertFunctionIdRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
                {
                    return MatchConvertFunctionName(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// MatchConvertString yields a frame with CastType; label 0 then adds
            /// ConversionFunctionName, bound to the whole string atom.
            /// </summary>
            public Flowable MatchConvertFunctionName(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Flowable aflow = null;
                aflow = MatchConvertString(exp, cframe, env, globals);
                return aflow.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
            }
            public Flowable BindConversionFunctionName(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.ConversionFunctionName, (Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// Only a StringAtom qualifies. It is turned into a list of characters so the prefix
            /// can be checked one element at a time.
            /// </summary>
            public Flowable MatchConvertString(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp is StringAtom)
                {
                    return MatchConvertPrefix(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Consumes fifteen characters in order, comparing each with equalp against LetterS,
            /// LetterY, LetterSmallS, LetterT, LetterE, LetterM, LetterDot, LetterC, LetterO,
            /// LetterN, LetterV, LetterE, LetterR, LetterT and LetterDot. A string that ends early
            /// or differs at any position gives the empty stream. For a 20-character string with
            /// the right prefix, the last 5 characters are passed on.
            /// </summary>
            public Flowable MatchConvertPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // uite is true when the list has run out or the next character differs; either
                // stops the match.
                bool uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterS);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterY);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterSmallS);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterT);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterE);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterM);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterDot);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterC);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterO);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterN);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterV);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterE);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterR);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterT);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                uite = exp == Compound.nil || !exp.car.equalp((Sexp)ReflectionConstants.LetterDot);
                if (!uite)
                {
                    {
                        exp = exp.cdr;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // Whatever follows the prefix becomes CastType, possibly nothing.
                return BindCastType(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds CastType to a segment over the remaining characters; a string that is exactly
            /// the prefix gives an empty segment.
            /// </summary>
            public Flowable BindCastType(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.CastType, new SegmentAtom(exp, Compound.nil)));
            }
			/// <summary>
			/// Dispatch for ConvertCallMatcher's continuations. Flatmap labels 8, 7, 6, 5, 4 and 0
			/// take the previous frame as arg. Promise labels 3 and 1 read their frame from state,
			/// and label 2 filters one IsEqual value.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable retval = null;
				switch (label)
				{
					case 8: retval = MatchConvertArgument((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 7: retval = MatchAnyElement((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 6: retval = MatchSegmentStart((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 5: retval = MatchPair((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 4: retval = BindSingle((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
					case 3: retval = CheckEmptyMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					// Any value other than Globals.FALSE keeps the frame saved in state[0].
					case 2: if (arg != Globals.FALSE)
						{
							retval = (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					case 1: retval = CheckMatchPositive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					// arg is the frame carrying CastType; the original string atom from state[0]
					// is added as ConversionFunctionName.
					case 0: retval = BindConversionFunctionName((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
						break;
				}return retval;
			}

			/// <summary>
			/// Framework entry point; matching starts at MatchExpression.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}

        }
    }
}

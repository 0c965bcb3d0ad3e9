/*
 * Rewrites argument lists by pattern matching. apply picks one of four rules by closureid and runs
 * that rule's matcher over the arguments, which gives a lazy stream of binding frames. A frame
 * then goes to the rule's Build method, which rebuilds a term from the values bound in env once it
 * is adjoined with that frame. Matching moves through direct calls and through continuations: each
 * label given to GenericInternalFunction or GenericPromise selects the case of call that resumes
 * the work with the saved state array. Segment variables such as V1 and S1 are found by trying
 * every split of a list, so one call can produce several frames. A failed step returns
 * KStream.theEmptyStream, which the split loops and apply test by reference.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// One class carries four rewrite rules. closureid is set at construction and kept by getcopy,
	/// and apply uses it to choose the rule. The inherited env field is the environment that apply
	/// and the build continuations adjoin frames to.
	/// </summary>
	[System.Serializable()]
	public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Rule for closureid 3. The first argument must match an ArgsMarker term, and continuation
		/// 16 binds every later argument as the StatOpt segment. An empty argument list fails at
		/// once. The frame starts from PairFrame.nil, so all bindings come from this match.
		/// </summary>
		public Flowable EvaluateFirstThenRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable stream = MatchFunctorRest(exp.car, cframe, env, globals);
				return stream.flatmap(new GenericInternalFunction(this, 16, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds StatOpt to the list from exp to its end, so an empty rest binds an empty segment
		/// instead of failing. The extended frame is itself returned as the result stream.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.StatOpt, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the functor matched. Its cdr is
		/// then matched.
		/// </summary>
		public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarker)) != null)
			{
				return MatchLastElement(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The ternary passes only a one-element list: nil gives false, and any other list
			// needs a nil cdr. So (x) passes and (x y) fails.
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableMarker)) != null)
			{
				return MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentBlock(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of the list into a V1 prefix and a rest. lseg starts empty, because
		/// both its start and its end are iseg. setEnd stretches it each time the loop advances,
		/// and the binding already in cframe holds that same object. Example: for (a (ArrayMarker d
		/// t) b), position 0 fails and V1 grows to (a); then position 1 matches.
		/// </summary>
		public Flowable MatchSegmentBlock(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame incframe = cframe;
			Flowable result = null;
			SegmentAtom lseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.V1, lseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first non-empty stream is interleaved with a promise for label 15. That
					// promise resumes the search one position later from incframe, the frame
					// before V1 was bound, so later splits don't carry this V1.
					return result.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, incframe, env, globals }));
				}
				exp = exp.cdr;
				lseg.setEnd(exp);
			}
			// Here exp is nil, and MatchSegmentItem returns the empty stream for nil, so a list
			// with no matching position yields no frames.
			return MatchSegmentItem(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at the split must pass MatchItemFunctor. Continuation 14 then binds
		/// everything after it as V2; in the example above, V2 is (b).
		/// </summary>
		public Flowable MatchSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchItemFunctor(exp.car, cframe, env, globals);
				return stream.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentItemBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentItemBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.V2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
			{
				return MatchItemPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one item, and the first item must have type
		/// DotnetDimensionsWithMagnitudes according to AMHelper.isType. It is bound as Dimensions,
		/// and the remaining items, possibly none, become the TypeKey segment. So (d) and (d t u)
		/// both match, while nil fails, and so does a first item of another type.
		/// </summary>
		public Flowable MatchItemPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool TempCondition49 = exp == Compound.nil;
				if (!TempCondition49)
				{
					TempCondition49 = !AMHelper.isType(SymbolRegistry.DotnetDimensionsWithMagnitudes, exp.car, env, globals);
					if (!TempCondition49)
					{
						cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimensions, exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			return AddPairBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddPairBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rebuilds from the frame in four steps. Dimensions goes through
		/// RemoveMagnitudesFromDimensions and joins the spliced TypeKey segment under ArrayMarker.
		/// That term sits between the spliced V1 and V2 under VariableMarker, which is wrapped in
		/// ArgsMarker. Last, that term is joined with the spliced StatOpt under SetPropertyMarker.
		/// </summary>
		public Flowable BuildPatternMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SetPropertyMarker).apply(env.lookupVariable(SymbolRegistry.ArgsMarker).apply(env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.V1).crossAppend(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.RemoveMagnitudesFromDimensions).apply(env.lookupVariable(SymbolRegistry.Dimensions).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.V2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.StatOpt).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule for closureid 2. It uses the same split search with S1 as the prefix. The element
		/// at the split must be an ArrayMarker term of exactly two items, and everything after it
		/// becomes S2.
		/// </summary>
		public Flowable MatchWithEmptyFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSegmentBlockWithFrame(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentBlockWithFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame incframe = cframe;
			Flowable result = null;
			SegmentAtom lseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, lseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchSegmentItemWithFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 12 resumes MatchSegmentBlockWithFrame at the next position, starting
					// from incframe, the frame before S1 was bound.
					return result.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, incframe, env, globals }));
				}
				exp = exp.cdr;
				lseg.setEnd(exp);
			}
			return MatchSegmentItemWithFrame(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentItemWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchWithFrameFunctor(exp.car, cframe, env, globals);
				// Continuation 11 binds the rest after the matched element as S2.
				return stream.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentWithFrameBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentWithFrameBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchWithFrameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
			{
				return MatchTwoElementPattern(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() is checked before car is read, so an empty list or a longer one fails safely.
		/// For (d t) with d of the dimensions type, Dimensions is d and TypeKey is the single item
		/// t, not a segment as in MatchItemPair.
		/// </summary>
		public Flowable MatchTwoElementPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool TempCondition50 = exp.Length() != 2;
				if (!TempCondition50)
				{
					TempCondition50 = !AMHelper.isType(SymbolRegistry.DotnetDimensionsWithMagnitudes, exp.car, env, globals);
					if (!TempCondition50)
					{
						cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimensions, exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		/// <summary>
		/// The rebuild mirrors BuildPatternMatcher with PropertyMarker around S1, the ArrayMarker
		/// term and S2. TypeKey is added as one value with crossCons, because
		/// MatchTwoElementPattern bound it to a single item.
		/// </summary>
		public Flowable BuildTwoElementMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.PropertyMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.RemoveMagnitudesFromDimensions).apply(env.lookupVariable(SymbolRegistry.Dimensions).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule for closureid 1. It runs a split search with S1 as the prefix. At the split, a
		/// VarMarker term must match and pass the GenerateCsharp test. That term must be followed
		/// by exactly one ArrayMarker pair, which ends the list.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchTopLevelSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchTopLevelSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame incframe = cframe;
			Flowable result = null;
			SegmentAtom lseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, lseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchTripleSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, incframe, env, globals }));
				}
				exp = exp.cdr;
				lseg.setEnd(exp);
			}
			return MatchTripleSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Works in three stages. MatchHeadExpression binds from the element, continuation 7 drops
		/// frames that NotOfHead rejects, and continuation 8 matches the rest of the list with
		/// MatchSingleTail. Because that rest must hold exactly one item, the matched element is
		/// always the next-to-last item.
		/// </summary>
		public Flowable MatchTripleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchHeadExpression(exp.car, cframe, env, globals);
				Flowable substreams = stream.flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
				return substreams.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				return MatchTailFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
			{
				return MatchPairWithKeys(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two items bind Dimensions and TypeKey. Unlike MatchRootPair, this method makes no
		/// AMHelper.isType check on the first item.
		/// </summary>
		public Flowable MatchPairWithKeys(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimensions, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Yields Globals.TRUE only when the head of the value bound to GenerateCsharp is
		/// Globals.FALSE, and FALSE otherwise. call case 7 adjoins the candidate frame to env
		/// before this lookup.
		/// </summary>
		public Flowable NotOfHead(Environment env, Globals globals)
		{
			return ((env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
		}
		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarMarker)) != null)
			{
				return MatchKeyValuePair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name to the first item, then requires exactly one more item, which must be an
		/// InitValueMarker term. So (n) fails, and so does (n v w).
		/// </summary>
		public Flowable MatchKeyValuePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool TempCondition51 = exp == Compound.nil;
				if (!TempCondition51)
				{
					cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				TempCondition51 = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!TempCondition51)
				{
					return MatchValueFunctor(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchValueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.InitValueMarker)) != null)
			{
				return MatchValueTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				return MatchValueFunctorRest(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The value chain requires InitValueMarker wrapping exactly one NewMarker term, which
		/// wraps exactly one ArrayMarker term; any other shape yields the empty stream.
		/// </summary>
		public Flowable MatchValueFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NewMarker)) != null)
			{
				return MatchValueTailRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchValueTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				return MatchCaseFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCaseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
			{
				return MatchCaseSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The ArrayMarker's first item must be a DimensionValueMarker term, and its arguments all
		/// become NewDims. Continuation 5 then requires exactly one item after it, which it binds
		/// as AType.
		/// </summary>
		public Flowable MatchCaseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchCaseItem(exp.car, cframe, env, globals);
				return stream.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.AType, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCaseItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimensionValueMarker)) != null)
			{
				return MatchCaseTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCaseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCaseSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindCaseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.NewDims, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Rebuilds under VariableMarker. First comes the spliced S1, then VarMarker holding only
		/// Name, so the InitValueMarker part is left out. Last comes ArrayMarker holding
		/// DimensionValueMarker over the spliced NewDims, plus the single TypeKey.
		/// </summary>
		public Flowable BuildCaseMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.VarMarker).apply(env.lookupVariable(SymbolRegistry.Name).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.DimensionValueMarker).apply(env.lookupVariable(SymbolRegistry.NewDims).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule for closureid 0. It works like MatchTopLevel, but the InitValueMarker may hold any
		/// one value, which is bound as Value. The first item of the following pair must also pass
		/// the dimensions type check.
		/// </summary>
		public Flowable MatchRootPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchRootSegment(exp, exp, cframe, env, globals);
		}
		public Flowable MatchRootSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame incframe = cframe;
			Flowable result = null;
			SegmentAtom lseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, lseg));
			while (exp != Compound.nil)
			{
				if ((result = MatchRootItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, incframe, env, globals }));
				}
				exp = exp.cdr;
				lseg.setEnd(exp);
			}
			return MatchRootItem(exp, cframe, env, globals);
		}
		public Flowable MatchRootItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable stream = MatchRootHead(exp.car, cframe, env, globals);
				// Label 1 filters each frame through NotOfRootHead, and label 2 then matches the
				// remaining list with MatchRootSingle.
				Flowable substreams = stream.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
				return substreams.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRootSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				return MatchRootFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRootFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArrayMarker)) != null)
			{
				return MatchRootPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For (d t), d must have the dimensions type. It binds Dimensions to d and TypeKey to t;
		/// any other length fails before car is read.
		/// </summary>
		public Flowable MatchRootPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool TempCondition52 = exp.Length() != 2;
				if (!TempCondition52)
				{
					TempCondition52 = !AMHelper.isType(SymbolRegistry.DotnetDimensionsWithMagnitudes, exp.car, env, globals);
					if (!TempCondition52)
					{
						cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimensions, exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeKey, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable NotOfRootHead(Environment env, Globals globals)
		{
			return ((env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE);
		}
		public Flowable MatchRootHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRootHeadFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchRootHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarMarker)) != null)
			{
				return MatchRootKeyPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape rule as MatchKeyValuePair: Name is followed by exactly one InitValueMarker
		/// term.
		/// </summary>
		public Flowable MatchRootKeyPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			{
				bool TempCondition53 = exp == Compound.nil;
				if (!TempCondition53)
				{
					cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				TempCondition53 = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!TempCondition53)
				{
					return MatchRootValueFunctor(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
		public Flowable MatchRootValueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.InitValueMarker)) != null)
			{
				return MatchRootValueTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRootValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Value only when the InitValueMarker holds exactly one item; zero items or
			// several fail.
			if (exp != Compound.nil? exp.cdr == Compound.nil : false)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Value, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds under VariableMarker with three parts. First comes S1, then VarMarker with Name
		/// and an InitValueMarker holding Value. Last comes ArrayMarker with the dimensions passed
		/// through RemoveMagnitudesFromDimensions, plus the single TypeKey.
		/// </summary>
		public Flowable BuildRootMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.VariableMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.VarMarker).apply(env.lookupVariable(SymbolRegistry.Name).crossCons(env.lookupVariable(SymbolRegistry.InitValueMarker).apply(env.lookupVariable(SymbolRegistry.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrayMarker).apply(env.lookupVariable(SymbolRegistry.RemoveMagnitudesFromDimensions).apply(env.lookupVariable(SymbolRegistry.Dimensions).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeKey).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Dispatches continuations. Each label matches one GenericInternalFunction or
		/// GenericPromise created above, and state holds the values saved there, in the same order.
		/// arg is the element of the stream being flat-mapped. Labels 17, 13, 10 and 4 build
		/// results. Labels 16, 14, 11, 8, 5 and 2 carry on matching the saved rest of the list.
		/// Labels 15, 12, 9 and 3 resume a split search, and 7, 6, 1 and 0 filter frames.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 17: 
					// The inherited env field, not a parameter, is adjoined with the frame taken
					// from arg's head. The result passes through the shared
					// InternalFunction.addjoinresult field and is read straight back.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildPatternMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 16: 
					result = BindRemainingSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 15: 
					// state[0] is the position that just matched, so its cdr is the next split to
					// try. state[2] is the frame from before the segment binding.
					result = MatchSegmentBlock(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 14: 
					result = BindSegmentItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 13: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildTwoElementMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 12: 
					result = MatchSegmentBlockWithFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 11: 
					result = BindSegmentWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 10: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildCaseMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 9: 
					result = MatchTopLevelSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 8: 
					result = MatchSingleTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 7: 
					Flowable place18 = null;
					// The test runs in the saved environment extended with the candidate frame. An
					// empty result rejects the frame, and a singleton keeps arg unless the value
					// is Globals.FALSE. Any other stream is flat-mapped through label 6, which
					// yields the saved frame once for each non-FALSE value.
					place18 = NotOfHead(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (place18 == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if (place18.isSingletonStream())
					{
						if (place18 != Globals.FALSE)
						{
							return arg;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						return place18.flatmap(new GenericInternalFunction(this, 6, new object[] { arg }));
					}
					
					break;
				case 6: 
					// state[0] is the frame saved by case 7, so it is returned for every value
					// that is not Globals.FALSE.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				case 5: 
					result = BindSingleCase((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildRootMatcher(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 3: 
					result = MatchRootSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 2: 
					result = MatchRootSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 1: 
					Flowable place19 = null;
					// Same filter as case 7, using NotOfRootHead for rule 0, with label 0 handling
					// streams that aren't singletons.
					place19 = NotOfRootHead(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (place19 == KStream.theEmptyStream)
					{
						result = KStream.theEmptyStream;
					}
					else if (place19.isSingletonStream())
					{
						if (place19 != Globals.FALSE)
						{
							return arg;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						return place19.flatmap(new GenericInternalFunction(this, 0, new object[] { arg }));
					}
					
					break;
				case 0: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
			}
			return result;
		}
		/// <summary>
		/// Picks the rule in apply: 3, 2, 1 or 0. Any other value matches no case, which leaves
		/// valuee and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals isn't stored. Only env goes to the base class, and cid goes to closureid.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp decides how matches are used. If it is SymbolRegistry.CallXOperator, every frame is
		/// rebuilt lazily through a flatmap. Otherwise only the first frame, valuee.getHead(), is
		/// rebuilt at once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable valuee = null;
			switch (closureid)
			{
				case 3: 
					valuee = EvaluateFirstThenRest(args, env, globals);
					if (valuee != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildPatternMatcher(env.adjoin((Frame) valuee.getHead()), globals);
						}
						else
						{
							return valuee.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
						}
					}
					
					break;
				case 2: 
					valuee = MatchWithEmptyFrame(args, env, globals);
					if (valuee != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildTwoElementMatcher(env.adjoin((Frame) valuee.getHead()), globals);
						}
						else
						{
							return valuee.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
						}
					}
					
					break;
				case 1: 
					valuee = MatchTopLevel(args, env, globals);
					if (valuee != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildCaseMatcher(env.adjoin((Frame) valuee.getHead()), globals);
						}
						else
						{
							return valuee.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
						}
					}
					
					break;
				case 0: 
					valuee = MatchRootPattern(args, env, globals);
					if (valuee != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperator)
						{
							result = BuildRootMatcher(env.adjoin((Frame) valuee.getHead()), globals);
						}
						else
						{
							return valuee.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					
					break;
			}
			// When nothing matched, a CallXOperator call gets the empty stream and a SymbolAtom
			// exp is returned unchanged. Any other exp throws OutOfTheLanguageException.
			if (valuee == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Copies keep the rule id but use the given environment. globals is passed as null, which
		/// the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure2(closureid, env, null);
		}
	}
}

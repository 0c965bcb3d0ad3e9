/*
 * Implements three list-rewriting closures, selected by closureid. Each matches its argument list
 * against a fixed pattern and, on success, builds a replacement form from the bindings. Matching
 * produces lazy streams of Frames: the empty stream means no match, a returned Frame serves as a
 * one-element stream, and flatmap chains the next pattern step onto every frame. Segment variables
 * are found by loops that try each split point in turn and defer the remaining splits in a
 * GenericPromise. The call method maps each numeric label back to its continuation method. The
 * nested ListMatcher and EllipsisMatcher supply element tests that run through MatchSchArgs.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	/// <summary>
	/// Closure atom whose behaviour depends on closureid. Id 2 drops a second DefKeyword element
	/// that repeats the name and type of an earlier one. Id 1 turns a list ending in an AmpType
	/// XArrayAtom element and one name into an AmpDim form when an IsFeatureOn check passes. Id 0
	/// moves a definition out of one AmpDimList into a later AmpDimList that redimensions the same
	/// Name. Every matching method threads a Frame, always continuing with the frame returned by
	/// addBinding, plus the same env and globals.
	/// </summary>
	[Serializable]
	public class ClassFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closureid 2. It starts from the empty PairFrame and passes the whole
		/// argument list as both the current position and the segment start, so S1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSequenceFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates every split of exp into an S1 prefix and a remainder that MatchSequenceItems
		/// accepts. Example with (a b c): S1 is first empty and the items are tried at (a b c). On
		/// failure, exp moves to (b c) and S1 is stretched to (a). The first non-empty result is
		/// returned interleaved with a promise (label 36), which later resumes the search at the
		/// next cell, so further splits are produced only on demand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept without the S1 binding so that the promise resumes from the caller's frame. The
			// resumed call then binds a fresh SegmentAtom instead of reusing the one mutated
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			// The frame refers to this same segment object, so each setEnd call below changes what
			// S1 covers in frames built from cframe after that point.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				// A non-empty stream means at least one full match for this S1. Returning at once
				// freezes the segment, because setEnd never runs on it again.
				if((andjoinresult = MatchSequenceItems( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,36, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				// Extends S1 over the element just skipped. A segment covers cells from iseg up
				// to, but not including, its end cell, as MatchListSegment's walk shows.
				segment.setEnd(exp);
			}
			// With exp at nil, MatchSequenceItems returns the empty stream, so no match has S1
			// spanning the whole list.
			return MatchSequenceItems( exp , cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as FirstDef and, for each resulting frame, continues with
		/// MatchSuffix on the rest (label 35). Nil yields the empty stream, since FirstDef needs an
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchBoundExpression(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 35, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second segment of the closureid 2 pattern. S2 starts empty at the list following
		/// FirstDef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSuffixFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as MatchSequenceFrom, binding S2 and resuming through label 34. The
		/// remainder must begin with a DefKeyword element whose name and type equal those already
		/// bound from FirstDef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchSuffixItems( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,34, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSuffixItems( exp , cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at exp against the bound VarName and VarType, then binds everything
		/// after it as S3 (label 33). That tested element is what InstantiateTemplate leaves out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchFunctorArgs(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 33, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds S3 to the whole tail. This step never fails, so the pattern places no condition on
		/// what follows the repeated declaration.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegmentAt(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The segment always runs from exp to nil. InstantiateTemplate appends S3 to the result,
		/// so the tail reappears there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Accepts only a DefKeyword form, as judged by wfeFunctorCheckExpression, which returns
		/// null for anything else. The form's arguments after the functor go to MatchPairArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefKeyword)) != null)
				return MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Compares rather than binds. It requires exactly two arguments, each equalp to what
		/// BindPairArgs bound for FirstDef. Example: with VarName a and VarType t bound,
		/// (DefKeyword a t) returns the frame, while (DefKeyword a u) and (DefKeyword a) give the
		/// empty stream. It reads both bindings without a null check, which relies on running after
		/// BindPairArgs in the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				if (!cframe.getBinding(SymbolCatalog.VarType).firstValue().equalp(exp.car))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds FirstDef to the whole element before its shape is checked, then runs
		/// MatchSexpression on that frame (label 32) so the name and type are bound too. Frames
		/// that survive therefore always carry FirstDef, VarName and VarType together.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstDef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			matchresult = cframe;
			return (matchresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 32, exp, env, globals));
		}
		/// <summary>
		/// Wrapper reached from call label 32. It adds nothing to MatchSexpressionCore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSexpressionCore( exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a DefKeyword form and hands its arguments to BindPairArgs. Any other element
		/// gives the empty stream, which discards the S1 split currently being tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpressionCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefKeyword)) != null)
				return BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds rather than compares: the first argument becomes VarName and the second VarType.
		/// Exactly two arguments are required, so one or three arguments give the empty stream.
		/// MatchPairArgs later compares the second declaration against these bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.VarType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the closureid 2 result by applying the SeqKeyword value to S1, then FirstDef,
		/// then S2, then S3. The second matching declaration is not placed in the list. Example:
		/// args a D1 b D2 c, where D2 repeats D1's name and type, give SeqKeyword applied to a D1 b
		/// c. env must already contain a match frame, which apply and call label 37 provide by
		/// adjoining one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstantiateTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SeqKeyword)).apply((env.lookupVariable(SymbolCatalog.S1)).crossAppend((env.lookupVariable(SymbolCatalog.FirstDef)).crossCons((env.lookupVariable(SymbolCatalog.S2)).crossAppend((env.lookupVariable(SymbolCatalog.S3)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Entry point for closureid 1. It starts from the empty frame and searches for the Renames
		/// prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchPatternListFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds Renames and resumes through label 30. The remainder must be an
		/// AmpType XArrayAtom element followed by exactly one more element, because BindSingleArg
		/// rejects longer tails. Example with (p q (AmpType XArrayAtom) n): the tries at p and q
		/// fail, and Renames reaches (p q) before MatchPatternPair succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Renames, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchPatternPair( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,30, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchPatternPair( exp , cframe, env, globals);
		}
		/// <summary>
		/// Chains three steps per frame: MatchFirstElement on the head, then the feature check of
		/// label 28, then BindSingleArg on the tail (label 29). A frame that fails the feature
		/// check is dropped before its tail is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchFirstElement(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 28, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 29, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element list and binds that element as ArrayName. Nil, or a list
		/// of two or more elements, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the IsFeatureOn operation, taken from the value of SwitchableFeatureManager
		/// through the_sexecuting, to the value of SwFeatureXArrayObject. Both are looked up in
		/// env, which call label 28 extends with the candidate frame. The caller treats a FALSE
		/// result as rejection and any other single value as acceptance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOn, (env.lookupVariable(SymbolCatalog.SwitchableFeatureManager)))).apply(((env.lookupVariable(SymbolCatalog.SwFeatureXArrayObject)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Delegates to MatchHeadExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchHeadExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the element's shape with MatchNestedExpression, which adds no bindings. For each
		/// accepted frame it then binds the element itself as TheType (label 26).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = MatchNestedExpression(exp, cframe, env, globals);
			return (matchresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 26, exp, env, globals));
		}
		/// <summary>
		/// Binds the whole checked element, not its argument, as TheType. InstantiateSplice places
		/// this element just before ArrayName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirectValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Requires an AmpType form and passes its arguments to MatchSingleLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
				return MatchSingleLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes only when there is exactly one argument and that argument is equalp to
		/// KeywordAtoms.XArrayAtom. The frame is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KeywordAtoms.XArrayAtom)))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the closureid 1 result by applying the AmpDim value to Renames followed by
		/// TheType and ArrayName. These are exactly the matched arguments in their original order.
		/// Example: args (p (AmpType XArrayAtom) n) become AmpDim applied to p, (AmpType
		/// XArrayAtom) and n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstantiateSplice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.AmpDim)).apply((((env.lookupVariable(SymbolCatalog.Renames)).crossAppend(((env.lookupVariable(SymbolCatalog.TheType)).crossCons(((env.lookupVariable(SymbolCatalog.ArrayName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
		}
		/// <summary>
		/// Entry point for closureid 0. Starting from the empty frame, it searches for an S1 prefix
		/// followed by an AmpDimList that contains a definition of some Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchGroupFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds S1 and resumes through label 24. MatchGroupTail must accept the
		/// remainder that starts at exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchGroupTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,24, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchGroupTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Matches the head as the defining AmpDimList through MatchNamed, which binds Name. It
		/// then continues on the tail with MatchRepeat (label 23), which looks for a later
		/// AmpDimList that uses the same Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchNamed(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 23, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the S2 segment empty at the tail that follows the defining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeatFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds S2 and resumes through label 22. The element reached must be an
		/// AmpDimList that redimensions Name, and S2 must pass TestNoMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchRepeatTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,22, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchRepeatTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// For each frame from MatchTerm, label 19 keeps the frame only when TestNoMatch gives a
		/// non-FALSE value. Label 21 then checks the tail with MatchOptional. By the time
		/// TestNoMatch runs, S2 has been stretched to the current position, so it covers exactly
		/// the elements between the two lists.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchTerm(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 19, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 21, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the S3 segment empty at the tail after the redimensioning list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOptionalFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// All-elements loop rather than a split search: every element from exp to the end must
		/// pass MatchOptionalItem, and S3 is stretched over each one, so a success binds S3 to the
		/// whole tail. Example with tail (u v): u passes and S3 becomes (u), then v passes and S3
		/// becomes (u v), and MatchOptionalEnd sees nil and returns cframe. If v fails,
		/// MatchOptionalEnd sees a non-nil list and the match fails. An empty tail succeeds at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				// Each item is tested against startCframe, which lacks S3. MatchOptionalItem
				// returns that same frame, so startCframe keeps its value across iterations.
				if((andjoinresult = MatchOptionalItem( exp.car, startCframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place. Several frames continue
					// separately through label 20, which binds a fresh S3 starting at iseg onto
					// each frame.
					if(andjoinresult.isSingletonStream())
						startCframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)andjoinresult.getHead());
					else
						return (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,20, exp, iseg, env, globals));
				}
				else
					return MatchOptionalEnd( exp , cframe, env, globals);
				// Extends S3 over the accepted element. cframe holds this same segment object, so
				// the frame returned at the end sees its final extent.
				segment.setEnd(exp);
			}
			return MatchOptionalEnd( exp , cframe, env, globals);
		}
		/// <summary>
		/// Runs the schema machinery with one ListMatcher over the element, handing it cframe. Only
		/// whether the result is empty matters. On success the caller's cframe is returned as it
		/// was, so bindings made by ListMatcher, such as Dim31 or OtherBounds, are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((((new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply((new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ClassFlowable.ListMatcher(env),null)), exp, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, (new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ClassFlowable.ListMatcher(env),null)), exp, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, returning cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Negation of MatchAllArgs: it returns FALSE when MatchAllArgs yields anything other than
		/// FALSE, and TRUE when it yields FALSE. Call label 19 uses it to reject frames whose S2
		/// passes the EllipsisMatcher test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNoMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((MatchAllArgs(env, globals)).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Delegates to MatchSchemaTerm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSchemaTerm( exp, cframe, env, globals);
		}
		/// <summary>
		/// Takes the head of the value bound to S2 and runs the schema machinery with one
		/// EllipsisMatcher over it. It starts from an empty frame, but env carries the outer frame,
		/// so Name is still visible to the EllipsisMatcher predicate. The result is TRUE if any
		/// match exists and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.S2)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any non-empty stream counts. Its frames are never inspected.
			if(((andjoinresult = (((new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply((new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ClassFlowable.EllipsisMatcher(env),null)), e, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, (new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new ClassFlowable.EllipsisMatcher(env),null)), e, env)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			andjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Requires an AmpDimList form and passes its elements to the Dim21 split search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemaTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null)
				return MatchSchemaTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemaTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSchemaTermsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds Dim21 and resumes through label 17. The remainder must begin
		/// with the AmpDimArray element whose first argument is an AmpRedim form and whose last two
		/// arguments are Name and Bounds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemaTermsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim21, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchSchemaTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,17, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSchemaTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Matches the head with MatchCollectionItem and, for each frame, binds the following
		/// elements as Dim23 (label 16).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchCollectionItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 16, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Dim23 to every element after the matched AmpDimArray. This step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollection(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchCollectionFrom(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectionFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim23, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Requires an AmpDimArray form and passes its arguments to MatchCollectionItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)
				return MatchCollectionItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument as the AmpRedim element and, for each frame, searches the
		/// rest with MatchLabelled (label 15). An AmpDimArray with no arguments gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectionItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchLabelledItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the Dim22 segment empty at the arguments that follow the AmpRedim element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelled(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLabelledFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds Dim22 and resumes through label 14. Only the split that leaves
		/// exactly two elements can pass MatchLabelledTail. Example with (w x n b): Dim22 grows
		/// from empty to (w) to (w x), and only at (w x) is the remainder (n b). That split
		/// succeeds only if n equals the bound Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelledFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim22, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchLabelledTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,14, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchLabelledTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Requires exactly two elements. If Name is already bound, as it is after the defining
		/// list, the first element must be equalp to it; otherwise it becomes Name. The second
		/// element is always bound as Bounds, without any check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelledTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				if (cframe.getValue(SymbolCatalog.Name) != null)
				{
					if (!cframe.getBinding(SymbolCatalog.Name).firstValue().equalp(exp.car))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Bounds, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the AmpRedim shape with MatchLabelledHead, then binds the whole element as Redim
		/// (label 13).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelledItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = MatchLabelledHead(exp, cframe, env, globals);
			return (matchresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13, exp, env, globals));
		}
		/// <summary>
		/// Binds the entire AmpRedim element as Redim. InstantiateReplace copies it into the
		/// rebuilt AmpDimArray only when the definition had the AmpDim shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Redim, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Requires an AmpRedim form and passes its arguments to MatchLabelledEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelledHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) != null)
				return MatchLabelledEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument of any value and adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelledEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires an AmpDimList form and searches its elements for the definition through
		/// MatchNamedFrom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null)
				return MatchNamedFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the Dim11 segment empty at the list's elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNamedItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds Dim11 (the elements before the definition) and resumes through
		/// label 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim11, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchNamedTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,12, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchNamedTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Matches the head as the definition through MatchNamedValue and binds the rest as Dim13
		/// (label 11). Dim11, TheDef and Dim13 together therefore cover the whole list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchNamedValue(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Dim13 to all elements after the definition. This step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNamedRestFrom(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim13, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Tries both definition shapes through MatchNamedSeed and, for each resulting frame, binds
		/// the whole element as TheDef (label 10).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = MatchNamedSeed(exp, cframe, env, globals);
			return (matchresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10, exp, env, globals));
		}
		/// <summary>
		/// TestReplaceResult later reads TheDef to tell which of the two shapes matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheDef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Offers two alternatives from the same incoming frame. The AmpDimArray shape from
		/// MatchNamedSuffix comes first, interleaved with the AmpDim shape from MatchNamedBody,
		/// which is deferred in a promise (label 9). Frames from either shape bind Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedSeed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = cframe;
			andjoinresult = MatchNamedSuffix(exp, cframe, env, globals);
			return (andjoinresult).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,9, exp, cframe1, env, globals));
		}
		/// <summary>
		/// Reached from call label 9. It delegates to MatchNamedBodyForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNamedBodyForm( exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires an AmpDim form and passes its arguments to MatchNamedBodyFrom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedBodyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) != null)
				return MatchNamedBodyFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument with MatchNamedPrefix and requires the rest to be a single
		/// Name (label 8). Example: (AmpDim (AmpArrayInconsistentDimensions t) n) binds InnerType t
		/// and Name n, provided StringPredicate accepts n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedBodyFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchNamedPrefix(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining element. It binds that element as Name and keeps the
		/// frame only if StringPredicate holds for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchNamedResult((BindNamedSymbol(exp.car, cframe, env, globals)), env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a candidate frame by a predicate evaluated in env extended with that frame. An
		/// empty candidate stays empty, and a single FALSE result rejects the candidate. Any other
		/// single value returns the candidate. A result with several values is mapped through label
		/// 7, which yields the candidate once for each value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			andjoinresult = null;
			if((andjoinresult = (MatchNamedEnv(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ), globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				if(andjoinresult.isSingletonStream())
				{
					if(andjoinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						andjoinresult = matchresult;
					else
						andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					andjoinresult = (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,7, matchresult));
			}
			return andjoinresult;
		}
		/// <summary>
		/// Applies the value bound to StringPredicate to the Name value. MatchNamedResult
		/// interprets the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.StringPredicate)).apply((((env.lookupVariable(SymbolCatalog.Name)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Adds Name without consulting any earlier binding of it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Requires an AmpArrayInconsistentDimensions form and passes its arguments to
		/// BindNamedPrefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArrayInconsistentDimensions)) != null)
				return BindNamedPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument and binds it as InnerType. InstantiateReplace places
		/// InnerType after Redim.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InnerType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires an AmpDimArray form and passes its arguments to the Dim12 split search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)
				return MatchNamedSuffixFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedSuffixFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNamedTerms(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds Dim12 and resumes through label 6. The remainder must be Name
		/// followed only by MinusOneAtom values. Example with (d n m m), where m is
		/// KeywordAtoms.MinusOneAtom: with Dim12 empty, Name is bound to d, which fails because n
		/// is not m. With Dim12 (d), Name is bound to n and the rest (m m) passes, provided
		/// StringPredicate accepts n.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim12, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchNamedTermsTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,6, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchNamedTermsTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Binds the head as Name, filters the frame by StringPredicate through
		/// MatchTemplateResult, and then requires the rest to consist only of MinusOneAtom values
		/// (label 5).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedTermsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (MatchTemplateResult(BindTemplateSymbol(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, exp.cdr, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached from call label 5. It starts the MinusOneAtom check at the elements after Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTemplateFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires every element from exp onward to equal MinusOneAtom; an empty list passes. A
		/// failing element jumps to MatchTemplateEnd with a non-nil list, which gives the empty
		/// stream. Because the head test returns its frame unchanged, the result is simply cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame andcframe = cframe;
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchTemplateHead( exp.car, andcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(andjoinresult.isSingletonStream())
						andcframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)andjoinresult.getHead());
					else
						return (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,4, exp, iseg, env, globals));
				}
				else
					return MatchTemplateEnd( exp , cframe, env, globals);
			}
			return MatchTemplateEnd( exp , cframe, env, globals);
		}
		/// <summary>
		/// Accepts only an element equalp to KeywordAtoms.MinusOneAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(KeywordAtoms.MinusOneAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same predicate filter as MatchNamedResult. It uses MatchTemplateEnv and, for results
		/// with several values, label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			andjoinresult = null;
			if((andjoinresult = (MatchTemplateEnv(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ), globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				if(andjoinresult.isSingletonStream())
				{
					if(andjoinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						andjoinresult = matchresult;
					else
						andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					andjoinresult = (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,3, matchresult));
			}
			return andjoinresult;
		}
		/// <summary>
		/// Applies StringPredicate to Name, as MatchNamedEnv does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.StringPredicate)).apply((((env.lookupVariable(SymbolCatalog.Name)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Adds Name without consulting any earlier binding of it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}
		/// <summary>
		/// Builds the closureid 0 result by applying AmpSeq to, in order: S1; an AmpDimList of
		/// Dim11 and Dim13 (the defining list without TheDef), present only when TestReplaceMatch
		/// is not FALSE; S2; a new AmpDimList of Dim21, a rebuilt AmpDimArray and Dim23; and S3.
		/// The rebuilt AmpDimArray is Redim, InnerType, Name, Bounds when TheDef had the AmpDim
		/// shape, and Dim12, Name, Bounds when it had the AmpDimArray shape. Dim22 is dropped in
		/// both cases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstantiateReplace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.AmpSeq)).apply((env.lookupVariable(SymbolCatalog.S1)).crossAppend(((TestReplaceMatch(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : (env.lookupVariable(SymbolCatalog.AmpDimList)).apply((env.lookupVariable(SymbolCatalog.Dim11)).crossAppend((env.lookupVariable(SymbolCatalog.Dim13)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossAppend((env.lookupVariable(SymbolCatalog.S2)).crossAppend((env.lookupVariable(SymbolCatalog.AmpDimList)).apply((env.lookupVariable(SymbolCatalog.Dim21)).crossAppend(((TestReplaceResult(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.AmpDimArray)).apply((env.lookupVariable(SymbolCatalog.Redim)).crossCons((env.lookupVariable(SymbolCatalog.InnerType)).crossCons((env.lookupVariable(SymbolCatalog.Name)).crossCons((env.lookupVariable(SymbolCatalog.Bounds)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : (env.lookupVariable(SymbolCatalog.AmpDimArray)).apply((env.lookupVariable(SymbolCatalog.Dim12)).crossAppend((env.lookupVariable(SymbolCatalog.Name)).crossCons((env.lookupVariable(SymbolCatalog.Bounds)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.Dim23)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((env.lookupVariable(SymbolCatalog.S3)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Tells which definition shape matched. It returns TRUE when the head of the TheDef value
		/// is an AmpDimArray form, which MatchReplaceArgs always accepts, and FALSE otherwise. The
		/// frame built during the test is thrown away.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestReplaceResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.TheDef)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((andjoinresult = MatchReplaceArgs( e, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			andjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Requires an AmpDimArray form. Any arguments are accepted and bound as S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)
				return MatchReplaceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Delegates to BindReplaceSegment, using the argument list as both start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindReplaceSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S to every argument. This step never fails, so only the functor test decides the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReplaceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Decides whether the defining list is kept once TheDef is removed. It applies the Segment
		/// value to Dim11 followed by Dim13 and tests the head of the result with
		/// MatchReplaceSegment. If that head is a SegmentAtom over a list L, the result is TRUE
		/// exactly when L is non-empty and its last element is a VbDeclaration. Example: L (a b)
		/// with only b a VbDeclaration gives TRUE, L (b a) gives FALSE, and an empty L gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestReplaceMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.Segment)).apply((((env.lookupVariable(SymbolCatalog.Dim11)).crossAppend(((env.lookupVariable(SymbolCatalog.Dim13)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(((andjoinresult = MatchReplaceSegment(e, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			andjoinresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Accepts only a SegmentAtom and searches its segmentValue list with MatchReplaceItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchReplaceSegmentItems( (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue()), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchReplaceItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search that binds S1 and resumes through label 2. Some element must be a
		/// VbDeclaration with only VbDeclaration values after it. Such a split exists exactly when
		/// the last element is a VbDeclaration, and the earliest qualifying position is found
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, segment));
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = MatchReplaceTail( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2, exp, iseg, startCframe, env, globals));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchReplaceTail( exp , cframe, env, globals);
		}
		/// <summary>
		/// Checks the head with CheckReplaceSexp and, for each frame, passes the tail to
		/// MatchReplaceHead (label 1), carrying this position as the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return (CheckReplaceSexp(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, exp.cdr, exp, env, globals));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires every element from exp onward to be a VbDeclaration. It loops in place while
		/// each check yields one frame and continues through label 0 otherwise. The result is
		/// cframe when the list is exhausted and the empty stream when an element fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame andcframe = cframe;
			while(true)
			{
				if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					break;
				if((andjoinresult = CheckReplaceAtom( exp.car, andcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(andjoinresult.isSingletonStream())
						andcframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)andjoinresult.getHead());
					else
						return (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0, exp, iseg, env, globals));
				}
				else
					return MatchReplaceEnd( exp , cframe, env, globals);
			}
			return MatchReplaceEnd( exp , cframe, env, globals);
		}
		/// <summary>
		/// Type test through AMHelper.isType against VbDeclaration in env. It returns the frame
		/// unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckReplaceAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbDeclaration, exp, env, globals)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same VbDeclaration type test, applied to the first element of a candidate run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckReplaceSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbDeclaration, exp, env, globals)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReplaceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for the promises and flatmap steps created with this object.
		/// label selects the method, state holds the values captured when the step was created (in
		/// the same order), and arg is the stream element, normally the Frame from the previous
		/// step. An unrecognised label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = arg;
			switch(label)
			{
				// Labels 37, 31 and 25 finish a match for a CallxOperator call. Each frame's head
				// is adjoined to the closure's own env, stored in the static
				// InternalFunction.addjoinresult field, and passed to the matching builder.
				// state[0] holds the globals captured by apply.
				case 37:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
					return InstantiateTemplate( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				// Labels 36, 34, 30, 24, 22, 17, 14, 12, 6 and 2 resume a split search one cell
				// past the position that succeeded. state holds that position, iseg, the frame
				// from before the segment was bound, env and globals.
				case 36:
					return MatchSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				// Labels such as this one pass the previous step's frame as cframe. state holds
				// the list or element still to match, followed by env and globals.
				case 35:
					return MatchSuffix( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 34:
					return MatchSuffixFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 33:
					return BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 32:
					return MatchSexpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 31:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
					return InstantiateSplice( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				case 30:
					return MatchPatternListFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 29:
					return BindSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				// Runs the feature check with the candidate frame adjoined to the captured env.
				// The result is read as in MatchNamedResult: empty or a single FALSE rejects the
				// frame, another single value keeps it, and several values go through label 27.
				case 28:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
						e = null;
						e = ExecuteMatcher( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						if(e == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
						{
							if(e.isSingletonStream())
							{
								if(e != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
									return matchresult;
								else
									return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							else
								return (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,27, matchresult));
						}
					}
				// Labels 27, 18, 7 and 3 return the frame stored in state[0] for each predicate
				// value that is not FALSE.
				case 27:
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				case 26:
					return BindDirectValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 25:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()));
					return InstantiateReplace( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				case 24:
					return MatchGroupFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 23:
					return MatchRepeat((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 22:
					return MatchRepeatFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 21:
					return MatchOptional((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				// Labels 20, 4, 1 and 0 carry on an all-elements check for one of several frames.
				// state[0] is the list still to be checked, and state[1] is iseg.
				case 20:
					return MatchOptionalFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				// Same reading as label 28 but with TestNoMatch, so a frame survives only when its
				// S2 fails the EllipsisMatcher test. Several values go through label 18.
				case 19:
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
						e = null;
						e = TestNoMatch( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
						if(e == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						else
						{
							if(e.isSingletonStream())
							{
								if(e != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
									return matchresult;
								else
									return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
							else
								return (e).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,18, matchresult));
						}
					}
				case 18:
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				case 17:
					return MatchSchemaTermsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 16:
					return MatchCollection((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 15:
					return MatchLabelled((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 14:
					return MatchLabelledFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 13:
					return BindLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 12:
					return MatchNamedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 11:
					return MatchNamedRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 10:
					return BindNamedValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				// Second alternative of MatchNamedSeed: the AmpDim shape, tried on the frame
				// captured before the first alternative ran.
				case 9:
					return MatchNamedBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				case 8:
					return MatchNamedSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 7:
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				case 6:
					return MatchNamedTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 5:
					return MatchTemplateEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				case 4:
					return MatchTemplateFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				case 3:
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				case 2:
					return MatchReplaceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				case 1:
					return MatchReplaceHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				case 0:
					return MatchReplaceHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			}
			return null;
		}
		/// <summary>
		/// Chooses the pattern and builder in apply, using the values 2, 1 or 0. getcopy carries it
		/// over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores the closure id. env goes to the ClosureAtom base, which supplies the env used by
		/// apply and by call's builder labels.
		/// </summary>
		public ClassFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the pattern selected by closureid and builds the replacement. A normal
		/// call uses only the first frame. When exp is SymbolCatalog.CallxOperator, every frame
		/// goes through a builder label, giving a stream of results. On no match, a CallxOperator
		/// call returns the empty stream, a SymbolAtom exp is returned unchanged, and any other exp
		/// raises OutOfTheLanguageException. Example: closureid 1 with args (p) and a symbol exp
		/// returns exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable uservalue = null;
			
			if(closureid == 2)
			{
				uservalue = (MatchSequence( args, env, globals));
				if(uservalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Any exp other than CallxOperator requests a single result, built from the
					// first frame only.
					if(exp != SymbolCatalog.CallxOperator)
						matchresult = InstantiateTemplate((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)uservalue.getHead()))), globals);
					else
						matchresult = (uservalue).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 37, globals));
				}
			}
			else
			{
				if(closureid == 1)
				{
					uservalue = (MatchPatternList( args, env, globals));
					if(uservalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if(exp != SymbolCatalog.CallxOperator)
							matchresult = InstantiateSplice((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)uservalue.getHead()))), globals);
						else
							matchresult = (uservalue).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 31, globals));
					}
				}
				else
				{
					if(closureid == 0)
					{
						uservalue = (MatchGroup( args, env, globals));
						if(uservalue != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if(exp != SymbolCatalog.CallxOperator)
								matchresult = InstantiateReplace((env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)uservalue.getHead()))), globals);
							else
								matchresult = (uservalue).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 25, globals));
						}
					}
				}
			}
			if(uservalue == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallxOperator)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					return exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			else
				return matchresult;
		}
		/// <summary>
		/// Creates a closure with the same id bound to the given env. The constructor does not read
		/// globals, so null is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ClassFlowable(closureid, env, null);
		}
		/// <summary>
		/// Element test used by MatchOptionalItem. It accepts an AmpDimArray form whose first
		/// argument is an AmpRedim form with one argument and whose remaining arguments are a Dim31
		/// segment followed by exactly two values, Name and OtherBounds. Name and OtherBounds must
		/// be equalp to any values the incoming frame already binds.
		/// </summary>
		[Serializable]
		public class ListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public ListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Requires an AmpDimArray form and hands its arguments to MatchListArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) != null)
					return MatchListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Checks the first argument with MatchListItem, then the rest with MatchListFrame
			/// (label 1). No arguments gives the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return (MatchListItem(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, exp.cdr, env, globals));
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// If the frame already binds Dim31, the rest must begin with exactly that segment's
			/// elements, checked by MatchListSegment. Otherwise MatchListFrom searches for a new
			/// Dim31 prefix.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (cframe.getValue(SymbolCatalog.Dim31) != null)
					return MatchListSegment( exp, cframe, env, globals);
				return MatchListFrom(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Split search that binds Dim31 and resumes through label 0. MatchListPair must accept
			/// what remains.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
				
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
				segment = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp));
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dim31, segment));
				while(true)
				{
					if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						break;
					if((andjoinresult = MatchListPair( exp , cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						return andjoinresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0, exp, iseg, startCframe, env, globals));
					exp = exp.cdr;
					segment.setEnd(exp);
				}
				return MatchListPair( exp , cframe, env, globals);
			}
			/// <summary>
			/// Walks the bound segment from getStart up to, but not including, getEnd. Each element
			/// of exp must be equalp to the corresponding segment element, and the two trailing
			/// values are then matched. Example: with Dim31 over (w x), exp (w x n b) reaches
			/// MatchListSecond with (n b), exp (w y n b) fails at y, and exp (w) fails when it runs
			/// out. A Dim31 value that is not a SegmentAtom raises System.Exception.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternend = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segstart = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e = cframe.getBinding(SymbolCatalog.Dim31).firstValue();
				if(e is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s;
					s = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)e;
					patternend = s.getEnd();
					segstart = s.getStart();
				}
				else
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
				// Compares cells by reference, so the walk stops when segstart becomes the very
				// cell stored as the segment's end.
				while(segstart != patternend)
				{
					if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						if(!exp.car.equalp(segstart.car))
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					segstart = segstart.cdr;
					exp = exp.cdr;
				}
				return MatchListSecond(exp, cframe, env, globals);
			}
			/// <summary>
			/// Same two-element check as MatchListPair. Name and OtherBounds are compared when
			/// already bound and bound otherwise.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp.Length() == 2))
				{
					if (cframe.getValue(SymbolCatalog.Name) != null)
					{
						if (!cframe.getBinding(SymbolCatalog.Name).firstValue().equalp(exp.car))
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
					if (cframe.getValue(SymbolCatalog.OtherBounds) != null)
					{
						if (!cframe.getBinding(SymbolCatalog.OtherBounds).firstValue().equalp(exp.car))
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherBounds, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
					return cframe;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires exactly two elements. Each is checked with equalp against an existing
			/// binding or, if unbound, bound: first Name, then OtherBounds. Example: with Name n
			/// bound and OtherBounds unbound, (n b) passes and binds OtherBounds to b, while (m b)
			/// fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp.Length() == 2))
				{
					if (cframe.getValue(SymbolCatalog.Name) != null)
					{
						if (!cframe.getBinding(SymbolCatalog.Name).firstValue().equalp(exp.car))
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
					if (cframe.getValue(SymbolCatalog.OtherBounds) != null)
					{
						if (!cframe.getBinding(SymbolCatalog.OtherBounds).firstValue().equalp(exp.car))
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherBounds, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
					return cframe;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires an AmpRedim form with exactly one argument, checked by MatchListEnd. It
			/// adds no binding.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) != null)
					return MatchListEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					return cframe;
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation dispatcher. Label 1 continues after the AmpRedim argument with that
			/// step's frame. Label 0 resumes the Dim31 split search one cell later from the saved
			/// frame. Other labels return null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				switch(label)
				{
					case 1:
						return MatchListFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					case 0:
						return MatchListFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				}
				return null;
			}
			/// <summary>
			/// SchMatcherFunc hook called through MatchSchArgs. It delegates to
			/// MatchListExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchListExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Element test used by MatchAllArgs, with lazily offered alternatives. An element passes
		/// if EqualPredicate holds between it and the value of Name. It also passes if it is a
		/// compound whose first item is AmpCcIf, AmpCcElsif, AmpCcElse or AmpCcEndIf, given either
		/// directly or as the expression inside a typed expression.
		/// </summary>
		[Serializable]
		public class EllipsisMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public EllipsisMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// The first alternative binds the element as AName and keeps the frame if
			/// EqualPredicate holds between AName and Name. The compound-with-marker alternative is
			/// deferred through label 6 and starts from the same frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				
				matchresult = (MatchEllipsisResult((BindEllipsisSymbol(exp, cframe, env, globals)), env, globals));
				return (matchresult).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,6, exp, startCframe, env, globals));
			}
			/// <summary>
			/// Reached from label 6. It delegates to MatchEllipsisChecked.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchEllipsisChecked( exp, cframe, env, globals);
			}
			/// <summary>
			/// Accepts anything that wfeCheckExpression turns into a compound and matches its items
			/// with MatchEllipsisArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					return MatchEllipsisArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The first item must be a conditional marker, checked by MatchEllipsisTail. The rest
			/// is accepted through MatchEllipsisItems (label 5). An empty compound gives the empty
			/// stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return (MatchEllipsisTail(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, exp.cdr, env, globals));
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchEllipsisItemsFrom(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Consumes every element, because MatchEllipsisSkip accepts anything and returns its
			/// frame unchanged. The loop therefore ends at nil and returns cframe.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisItemsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
				
				Zenletia.Kablok.Runtime.evaluator.environments.Frame andcframe = cframe;
				while(true)
				{
					if(!(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						break;
					if((andjoinresult = MatchEllipsisSkip( exp.car, andcframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if(andjoinresult.isSingletonStream())
							andcframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)andjoinresult.getHead());
						else
							return (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,4, exp, iseg, env, globals));
					}
					else
						return MatchEllipsisEnd( exp , cframe, env, globals);
				}
				return MatchEllipsisEnd( exp , cframe, env, globals);
			}
			/// <summary>
			/// Accepts any element.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisSkip(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe;
			}
			/// <summary>
			/// Succeeds only at the end of the list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return cframe;
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Chains four marker tests as alternatives from the same frame. AmpCcIf is tested
			/// here. Through labels 3, 2 and 1, AmpCcElsif, AmpCcElse and AmpCcEndIf follow, each
			/// deferred in its own promise.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame startCframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				
				matchresult = MatchEllipsisDot(exp, cframe, env, globals);
				return (matchresult).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,3, exp, startCframe, env, globals));
			}
			/// <summary>
			/// Matches AmpCcEndIf either as the element itself or as the expression inside a typed
			/// expression. Because &amp;&amp; binds tighter than ||, the typed check runs only when
			/// the plain comparison fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp.equalp(SymbolCatalog.AmpCcEndIf) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpCcEndIf)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			/// <summary>
			/// Matches AmpCcElse, directly or inside a typed expression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp.equalp(SymbolCatalog.AmpCcElse) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpCcElse)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			/// <summary>
			/// Matches AmpCcElsif, directly or inside a typed expression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisAlternativeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp.equalp(SymbolCatalog.AmpCcElsif) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpCcElsif)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			/// <summary>
			/// Matches AmpCcIf, directly or inside a typed expression. It is the first marker
			/// alternative tried.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp.equalp(SymbolCatalog.AmpCcIf) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpCcIf)))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			/// <summary>
			/// Same predicate filter as MatchNamedResult. It uses MatchEllipsisEnv and, for results
			/// with several values, label 0.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable andjoinresult = null;
				
				if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				andjoinresult = null;
				if((andjoinresult = (MatchEllipsisEnv(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult) ), globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if(andjoinresult.isSingletonStream())
					{
						if(andjoinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							andjoinresult = matchresult;
						else
							andjoinresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
						andjoinresult = (andjoinresult).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0, matchresult));
				}
				return andjoinresult;
			}
			/// <summary>
			/// Applies EqualPredicate to the AName value and the Name value. Name comes from env,
			/// which MatchAllArgs supplies with the outer match frame adjoined.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return (env.lookupVariable(SymbolCatalog.EqualPredicate)).apply((((env.lookupVariable(SymbolCatalog.AName)).crossCons(((env.lookupVariable(SymbolCatalog.Name)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			/// <summary>
			/// Binds the element under test as AName for MatchEllipsisEnv.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEllipsisSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
				return cframe;
			}
			/// <summary>
			/// Continuation dispatcher. Labels 3 and 2 each test one marker and defer the next,
			/// ending at label 1. Label 6 starts the compound alternative, and labels 5 and 4
			/// continue over the compound's items. Label 0 keeps the saved frame for each value
			/// that is not FALSE. Other labels return null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				switch(label)
				{
					case 6:
						return MatchEllipsisSexp( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					case 5:
						return MatchEllipsisItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					case 4:
						return MatchEllipsisItemsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					case 3:
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
							matchresult = MatchEllipsisAlternativeMarker( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
							return (matchresult).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
						}
					case 2:
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult;
							matchresult = MatchEllipsisAlternative( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
							return (matchresult).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
						}
					case 1:
						return MatchEllipsisMarker( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					case 0:
						if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							return((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
						else
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return null;
			}
			/// <summary>
			/// SchMatcherFunc hook called through MatchSchArgs. It delegates to
			/// MatchEllipsisExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchEllipsisExpression(exp, cframe, env, globals);
			}
		}
	}
}

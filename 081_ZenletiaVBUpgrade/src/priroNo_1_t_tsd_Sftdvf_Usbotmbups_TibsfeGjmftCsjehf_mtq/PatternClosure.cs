/*
 * Implements four rewrite rules over argument-declaration lists in one closure class, and
 * closureid picks which rule apply runs. Each rule first matches its arguments through a chain of
 * small matcher methods. Each matcher returns either a Frame of bindings or KStream.theEmptyStream
 * for failure. On success the frame is adjoined to the closure's environment, and a builder method
 * looks up the bound names to build the result. Where a match can yield several frames, the
 * remaining work goes to flatmap, interleave or a promise tagged with a numeric label, and call
 * dispatches on that label to resume the right method with the saved state array.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	/// <summary>
	/// Keeps its environment through the ClosureAtom base; closureid is its only own state, which
	/// is why getcopy can rebuild an equivalent closure over another environment.
	/// </summary>
	[Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 3 binds three arguments and runs RunQuery, 2 searches a segment for an
		/// ArgAmpMarker entry and rewrites it, 1 returns its single argument, and 0 pairs a type
		/// list with a declaration list.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment passed to the base
		/// are kept.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Succeeds only for exactly three arguments, binding them in order to ReferenceName,
		/// Expressions and ArgDecls in a fresh frame; any other count gives the empty stream, which
		/// apply treats as no match. The frame is returned as a Flowable, and apply takes its head
		/// to get the frame back.
		/// </summary>
		public Flowable BindThreeParts(Compound exp, Environment env, Globals globals)
		{
			Frame pargs = PairFrame.nil;
			if (exp.Length() == 3)
			{
				pargs = pargs.addBinding(new Binding(SymbolCatalog.ReferenceName, (Flowable) exp.car));
				exp = exp.cdr;
				pargs = pargs.addBinding(new Binding(SymbolCatalog.Expressions, (Flowable) exp.car));
				exp = exp.cdr;
				pargs = pargs.addBinding(new Binding(SymbolCatalog.ArgDecls, (Flowable) exp.car));
				exp = exp.cdr;
				return pargs;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects env to carry the frame from BindThreeParts. It applies Wc's value to the list
		/// (ErrorInvokeParamListMismatch, Expressions, ArgDecls, Separator) and forces all
		/// solutions of that call. It then returns Segment applied to an empty list, so nothing
		/// from the Wc call reaches the result.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Wc).apply(((Sexp) SharedFilesBridgeStrings.ErrorInvokeParamListMismatch).crossCons(env.lookupVariable(SymbolCatalog.Expressions).crossCons(env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(((Sexp) SharedFilesBridgeStrings.Separator).crossCons(((Flowable) Compound.nil))))), (Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		/// <summary>
		/// Rule 2 requires exactly one argument, and ExpandSegmentAtom then requires it to be a
		/// SegmentAtom. A plain list, or two arguments, gives the empty stream.
		/// </summary>
		public Flowable ExpandSingle(Compound exp, Environment env, Globals globals)
		{
			Frame pargs = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandSegmentAtom(exp.car, pargs, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentAtom(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegments(((SegmentAtom) exp).segmentValue(), pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with the prefix start iseg and the current position both at the head of
		/// the segment's list.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return ExpandSegmentsLoop(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// Scans for the first element that ExpandHead accepts, keeping S0 bound to the prefix
		/// before it. segm starts empty (iseg to exp), and setEnd moves its end past each rejected
		/// element. Example: in (a b c) where only b matches, a is rejected, so b's frames carry S0
		/// = (a).
		/// </summary>
		public Flowable ExpandSegmentsLoop(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			// orig lacks the S0 binding, so the continuation binds a fresh S0 instead of stacking
			// a second one.
			Frame orig = pframe;
			Flowable val = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				// On a hit, this position's frames come first, interleaved with a lazy promise
				// (label 8 in call) that resumes the scan after this element with a new
				// SegmentAtom. Returning here also keeps setEnd from changing the S0 the emitted
				// frames already hold.
				if ((val = ExpandHead(exp, pframe, env, globals)) != KStream.theEmptyStream)
				{
					return val.interleave(new GenericPromise(this, 8, new object[] {exp, iseg, orig, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
			}
			// Reached only after the list is exhausted, so exp is nil and ExpandHead returns the
			// empty stream.
			return ExpandHead(exp, pframe, env, globals);
		}
		/// <summary>
		/// Matches the current element as an ArgAmpMarker form; for each resulting frame, label 7
		/// continues by binding S1 to the elements after it.
		/// </summary>
		public Flowable ExpandHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctor(exp.car, pframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandRest(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to a segment from exp to the end of the list and returns the frame as the
		/// single result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			return pframe = pframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression for ArgAmpMarker is treated as the
		/// compound form, and its cdr (the form's arguments) is matched in three stages: leading
		/// OptionalMarker forms, leading ByvalAmpMarker forms, then type, name and trailing items.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgAmpMarker)) != null)
			{
				return MatchFunctorArgs(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArgs(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchFunctorBody(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// First stage: binds IsOptional to the leading run of elements that MatchElement accepts,
		/// using the same growing segment as the scan. Elements are tested against orig, which
		/// lacks the IsOptional binding. A single resulting frame replaces orig and the loop goes
		/// on; several frames are each resumed through label 6 with a new segment.
		/// </summary>
		public Flowable MatchFunctorBody(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Flowable val = null;
			Frame orig = pframe;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolCatalog.IsOptional, segm));
			while (exp != Compound.nil)
			{
				if ((val = MatchElement(exp.car, orig, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (val.isSingletonStream())
					{
						orig = (Frame) val.getHead();
					}
					else
					{
						return val.flatmap(new GenericInternalFunction(this, 6, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first element that is not an OptionalMarker form ends the run; the rest,
					// starting with it, goes to the next stage with pframe, which carries the
					// IsOptional binding.
					return MatchElementsLoop(exp, pframe, env, globals);
				}
				// Runs only after an accepted element, extending IsOptional to cover it.
				segm.setEnd(exp);
			}
			// An argument list made only of markers reaches MatchPairHead with nil, which fails,
			// so a type and a name must follow the markers.
			return MatchElementsLoop(exp, pframe, env, globals);
		}
		/// <summary>
		/// Accepts only an OptionalMarker form with no arguments, returning the frame unchanged.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchMarker(exp, pframe, env, globals);
		}
		public Flowable MatchElementsLoop(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchElementsBody(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// Second stage, same shape as MatchFunctorBody: binds IsByval to the leading run of
		/// no-argument ByvalAmpMarker forms, resumes multi-frame results through label 5, then
		/// passes the rest to MatchPairHead.
		/// </summary>
		public Flowable MatchElementsBody(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Flowable val = null;
			Frame orig = pframe;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolCatalog.IsByval, segm));
			while (exp != Compound.nil)
			{
				if ((val = MatchItem(exp.car, orig, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (val.isSingletonStream())
					{
						orig = (Frame) val.getHead();
					}
					else
					{
						return val.flatmap(new GenericInternalFunction(this, 5, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchPairHead(exp, pframe, env, globals);
				}
				segm.setEnd(exp);
			}
			return MatchPairHead(exp, pframe, env, globals);
		}
		public Flowable MatchItem(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchPlaceholder(exp, pframe, env, globals);
		}
		/// <summary>
		/// Needs at least two remaining elements: the first becomes TypeKeyword and the second
		/// ArgName; fewer gives the empty stream. Example: rest (T n d) binds TypeKeyword T,
		/// ArgName n, and HasDefaultValue to (d).
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// A first element that is a no-argument VariantMarker form rejects the match.
				// ExpandSequence puts exactly that form in this position, so an entry it has
				// already rewritten is not matched again.
				if (MatchOptionalHead(exp.car, pframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					pframe = pframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable) exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.ArgName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPairTail(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// HasDefaultValue covers every element after the name, and may be empty.
		/// </summary>
		public Flowable BindPairTail(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			return pframe = pframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Gives a non-empty result only for a VariantMarker form with no arguments, which
		/// MatchPairHead uses as its rejection test.
		/// </summary>
		public Flowable MatchOptionalHead(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariantMarker)) != null)
			{
				return CheckOptionalEnd(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only when the form had no arguments and returns the caller's frame unchanged;
		/// the other Check methods below follow the same rule.
		/// </summary>
		public Flowable CheckOptionalEnd(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ByvalAmpMarker form with no arguments.
		/// </summary>
		public Flowable MatchPlaceholder(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByvalAmpMarker)) != null)
			{
				return CheckPlaceholderEnd(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckPlaceholderEnd(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an OptionalMarker form with no arguments.
		/// </summary>
		public Flowable MatchMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptionalMarker)) != null)
			{
				return CheckMarkerEnd(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckMarkerEnd(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds rule 2's result from the adjoined bindings. It applies ArgAmpMarker to
		/// IsOptional, IsByval, a no-argument VariantMarker form, ArgName and HasDefaultValue, so
		/// the TypeKeyword element is replaced by that form. The new form sits between S0 and S1,
		/// and the list is rebuilt through Segment and passed as the single argument to
		/// PrepareArgumentListForDeclaration. Example: S0 (a), a matched entry with type T and name
		/// n, S1 (b) gives (a, (ArgAmpMarker (VariantMarker) n), b).
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.PrepareArgumentListForDeclaration).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(env.lookupVariable(SymbolCatalog.IsOptional).crossAppend(env.lookupVariable(SymbolCatalog.IsByval).crossAppend(env.lookupVariable(SymbolCatalog.VariantMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(env.lookupVariable(SymbolCatalog.HasDefaultValue).crossAppend(((Flowable) Compound.nil)))))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons(((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Rule 1 takes exactly one argument and binds it to OriginalArgumentList. ReturnBoundValue
		/// reads it back, so the rule yields its argument unchanged.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame pargs = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pargs = pargs.addBinding(new Binding(SymbolCatalog.OriginalArgumentList, (Flowable) exp.car));
				return pargs;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnBoundValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.OriginalArgumentList);
		}
		/// <summary>
		/// Rule 0 requires the first argument to be a non-empty SegmentAtom, split into NewType
		/// (its head) and RestTypeList (the rest). For each frame, label 3 then requires exactly
		/// one more argument, a SegmentAtom holding the declaration list.
		/// </summary>
		public Flowable ExpandJoined(Compound exp, Environment env, Globals globals)
		{
			Frame pargs = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return ExpandSegmentCandidate(exp.car, pargs, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSingleItem(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return ExpandSegmentItem(exp.car, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentItem(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegmentList(((SegmentAtom) exp).segmentValue(), pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only the first declaration is matched, with no scan as in rule 2; the declarations after
		/// it are bound to RestArgList through label 2. An empty declaration list fails.
		/// </summary>
		public Flowable ExpandSegmentList(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTail(exp.car, pframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandRemainder(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return BindSegmentRemainder(exp, exp, pframe, env, globals);
		}
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			return pframe = pframe.addBinding(new Binding(SymbolCatalog.RestArgList, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchTail(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArgAmpMarker)) != null)
			{
				return MatchTailBody(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailBody(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchTailLoop(exp, exp, pframe, env, globals);
		}
		/// <summary>
		/// Repeats the three-stage match of rule 2, resuming through labels 1 and 0. The last
		/// stage, MatchCandidateHead, binds OldType and has no VariantMarker rejection.
		/// </summary>
		public Flowable MatchTailLoop(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Flowable val = null;
			Frame orig = pframe;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolCatalog.IsOptional, segm));
			while (exp != Compound.nil)
			{
				if ((val = MatchCandidate(exp.car, orig, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (val.isSingletonStream())
					{
						orig = (Frame) val.getHead();
					}
					else
					{
						return val.flatmap(new GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchCandidateLoop(exp, pframe, env, globals);
				}
				segm.setEnd(exp);
			}
			return MatchCandidateLoop(exp, pframe, env, globals);
		}
		public Flowable MatchCandidate(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchRepeat(exp, pframe, env, globals);
		}
		public Flowable MatchCandidateLoop(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchCandidateBody(exp, exp, pframe, env, globals);
		}
		public Flowable MatchCandidateBody(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			Flowable val = null;
			Frame orig = pframe;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			pframe = pframe.addBinding(new Binding(SymbolCatalog.IsByval, segm));
			while (exp != Compound.nil)
			{
				if ((val = MatchCandidateItem(exp.car, orig, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (val.isSingletonStream())
					{
						orig = (Frame) val.getHead();
					}
					else
					{
						return val.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchCandidateHead(exp, pframe, env, globals);
				}
				segm.setEnd(exp);
			}
			return MatchCandidateHead(exp, pframe, env, globals);
		}
		public Flowable MatchCandidateItem(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			return MatchEmptyMarker(exp, pframe, env, globals);
		}
		/// <summary>
		/// Binds OldType and ArgName to the next two elements and HasDefaultValue to the rest;
		/// fewer than two elements fails.
		/// </summary>
		public Flowable MatchCandidateHead(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.OldType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.ArgName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindCandidateTail(exp, exp, pframe, env, globals);
		}
		public Flowable BindCandidateTail(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			return pframe = pframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchEmptyMarker(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByvalAmpMarker)) != null)
			{
				return CheckEmptyMarker(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEmptyMarker(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchRepeat(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.OptionalMarker)) != null)
			{
				return CheckRepeatEnd(((Compound) exp).cdr, pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckRepeatEnd(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentCandidate(Sexp exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return BindSegmentCandidate(((SegmentAtom) exp).segmentValue(), pframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty type list fails, so rule 0 does not match once the types run out.
		/// </summary>
		public Flowable BindSegmentCandidate(Compound exp, Frame pframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				pframe = pframe.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindCandidateRest(exp, exp, pframe, env, globals);
		}
		public Flowable BindCandidateRest(Compound exp, Compound iseg, Frame pframe, Environment env, Globals globals)
		{
			return pframe = pframe.addBinding(new Binding(SymbolCatalog.RestTypeList, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Defines NewArgument in env as ArgAmpMarker applied to (NewType, ArgName) before the next
		/// line looks it up. The result is Segment applied to NewArgument followed by
		/// CreateNewReferenceArgumentListForDeclaration on (RestTypeList, RestArgList). The
		/// markers, OldType and trailing items of the matched declaration are dropped. Example:
		/// types (U V) with declarations (d1 d2), where d1 has name a, give (ArgAmpMarker U a)
		/// followed by the result for (V) and (d2).
		/// </summary>
		public Flowable ExpandSegmentPair(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewArgument, env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.ArgName).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NewArgument).crossCons(env.lookupVariable(SymbolCatalog.CreateNewReferenceArgumentListForDeclaration).apply(env.lookupVariable(SymbolCatalog.RestTypeList).crossCons(env.lookupVariable(SymbolCatalog.RestArgList).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals).crossAppend(((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Runs the matcher for closureid against args; on success the first frame is adjoined to
		/// the closure's environment and the rule's builder runs there. exp is the call context:
		/// for rules 2 and 0, CallXOperator makes the builder run once per matched frame through
		/// labels 9 and 4, instead of only on the first.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable arglis = null;
			switch (this.closureid)
			{
				case 3: 
					arglis = BindThreeParts(args, env, globals);
					// Rules 3 and 1 use only the head frame.
					if (arglis != KStream.theEmptyStream)
					{
						result = RunQuery(env.adjoin((Frame) arglis.getHead()), globals);
					}
					break;
				case 2: 
					arglis = ExpandSingle(args, env, globals);
					if (arglis != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = ExpandSequence(env.adjoin((Frame) arglis.getHead()), globals);
						}
						else
						{
							result = arglis.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					break;
				case 1: 
					arglis = BindSingleValue(args, env, globals);
					if (arglis != KStream.theEmptyStream)
					{
						result = ReturnBoundValue(env.adjoin((Frame) arglis.getHead()), globals);
					}
					break;
				case 0: 
					arglis = ExpandJoined(args, env, globals);
					if (arglis != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							result = ExpandSegmentPair(env.adjoin((Frame) arglis.getHead()), globals);
						}
						else
						{
							result = arglis.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
			}
			// On no match, CallXOperator context gives the empty stream; otherwise a SymbolAtom
			// exp is returned unchanged and anything else throws OutOfTheLanguageException.
			if (arglis == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the rule id but take the given environment; globals is passed as null, which
		/// the constructor does not keep.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Resumes a step from the flatmap, interleave or promise continuations built in this
		/// class. label is the number given at creation, and state holds the saved arguments in
		/// that order. For most labels arg is the next frame; label 8 ignores it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 9: 
					// arg is a matched frame read as a stream, as in apply. The adjoined
					// environment goes into the static InternalFunction.addjoinresult, so that
					// value is visible beyond this closure.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandSequence(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8: 
					// Restarts the scan one element past the saved match position, from the frame
					// that has no S0 binding.
					result = ExpandSegmentsLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7: 
					result = ExpandRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6: 
					result = MatchFunctorBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 5: 
					result = MatchElementsBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 4: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandSegmentPair(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3: 
					result = ExpandSingleItem((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					result = ExpandRemainder((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					result = MatchTailLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 0: 
					result = MatchCandidateBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
	}
}

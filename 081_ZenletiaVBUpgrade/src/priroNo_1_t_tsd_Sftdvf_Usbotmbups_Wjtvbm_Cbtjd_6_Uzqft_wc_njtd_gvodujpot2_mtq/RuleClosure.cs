/*
 * Implements one runtime closure holding four pattern-rewrite rules, and apply picks one of them
 * by closureid. Each rule first matches its argument list against a fixed shape. It builds a Frame
 * of variable bindings through lazy streams of candidate frames, and the shared empty stream means
 * no match. The matched frame is adjoined to the closure's environment, and a body method looks
 * the bound variables and helper functions up there to build the result. Continuations handed to
 * flatmap and interleave are GenericInternalFunction or GenericPromise objects that carry a label
 * and a state array, and call sends each label back to the method that resumes the match.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
	/// <summary>
	/// Closure whose apply runs one of four rules selected by closureid and whose call resumes
	/// matching for continuation labels 0 to 27; both use the inherited env.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom {
		/// <summary>
		/// Head matcher for rule 3. The argument list must hold exactly three elements: any first
		/// element (bound to ToActivex), an empty SegmentAtom, and a SegmentAtom whose contents are
		/// matched next. Any other shape returns the empty stream, which sends apply to its
		/// fallback.
		/// </summary>
		public Flowable MatchHead(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// The first argument is bound whatever it is; only the later ones are checked.
			frame = frame.addBinding(new Binding(LispSymbols.ToActivex, (Flowable)exp.car));
			exp = exp.cdr;
			// The second argument must exist and be a SegmentAtom with nothing in it; a
			// non-segment or a non-empty segment fails.
			if (exp == Compound.nil || !(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// Exactly one element must remain, so four or more arguments fail here.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSegment(exp.car, frame, env, globals);
		}
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must be non-empty and start with an ArgAtom form. For each frame that form
		/// yields, label 26 binds everything after it to RestArgs through MatchWhole.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchWhole(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// RestArgs is bound to a SegmentAtom running from exp to the end of the list, so an empty
		/// tail gives an empty segment.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.RestArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Accepts only a form whose functor is ArgAtom as checked by WfeHelper, where null means
		/// no. The form's argument list, its cdr, goes to MatchEach.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArgAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchEach(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Skips leading arguments that MatchElement accepts, which are OptionalAtom forms with no
		/// arguments, then hands the first other position to MatchRemaining. Example: for (o1 o2 m
		/// T N V), where o1 and o2 are such forms, MatchRemaining receives (m T N V). If an element
		/// yields a multi-frame stream, label 25 continues the walk once per frame.
		/// </summary>
		public Flowable MatchEach(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				Flowable result = MatchElement(exp.car, frame, env, globals);
				// The first element that does not match ends the skipping, and the list from that
				// element on is searched for the typed triple.
				if (result == KStream.theEmptyStream)
				{
					return MatchRemaining(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new GenericInternalFunction(this, 25, new Object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)result.getHead();
			}
			// Every argument was skipped and exp is nil, so the search that follows finds no
			// triple and this yields no match.
			return MatchRemaining(exp, cframe, env, globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctorBody(exp, cframe, env, globals);
		}
		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point of exp in order. Mod is bound to the elements passed over so far,
		/// from iseg to the current position, and MatchPair must match the rest. The first position
		/// that succeeds is returned interleaved with a promise (label 24) that resumes at the next
		/// position, so later splits are tried only when the stream is pulled further.
		/// </summary>
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			// On the first call from MatchRemaining, exp equals iseg and the segment starts empty.
			// On a label 24 resumption it already spans the skipped prefix. setEnd below widens it
			// in place, so the binding in cframe follows the current split.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// startFrame keeps the frame without Mod. The promise captures that frame so each
			// resumption binds a fresh Mod segment.
			cframe = cframe.addBinding(new Binding(LispSymbols.Mod, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchPair(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// Returning ends the loop, so the segment inside these frames is never widened
					// again; later positions get a new SegmentAtom from the promise.
					return result.interleave(new GenericPromise(this, 24, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchPair gives no match for an empty list.
			return MatchPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the list from the split point as exactly three elements: Type, then Name (which
		/// must pass the StringP test), then one element bound to DefValue. Example: at (m T N V),
		/// Type=m and Name=T, but two elements remain, so BindSingleAtom fails. At (T N V), Type=T,
		/// Name=N, DefValue=V and Mod holds (m). The Name test runs before the tail length is
		/// checked.
		/// </summary>
		public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(LispSymbols.Type, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// ResolveMatchResult filters the frame with the Name test, then label 23 requires
			// exactly one element after Name.
			return ResolveMatchResult(BindValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 23, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable BindSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(LispSymbols.DefValue, (Flowable)exp.car));
		}
		/// <summary>
		/// Adjoins the candidate frame to env, runs the StringP test on Name and keeps the frame
		/// when the answer is not Globals.FALSE. A single answer is checked directly. A
		/// multi-answer stream goes through label 22, which yields the frame once for each
		/// non-FALSE answer.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable test = ApplyMatcher(env.adjoin((Frame)matchresult), globals);
			if (test == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (test.isSingletonStream())
			{
				if (test != Globals.FALSE)
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return test.flatmap(new GenericInternalFunction(this, 22, new Object[] { matchresult }));
		}
		/// <summary>
		/// Applies whatever StringP is bound to in env to an argument list built by crossCons of
		/// Name's value onto the empty Compound.
		/// </summary>
		public Flowable ApplyMatcher(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.Name).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.Name, (Flowable)exp));
		}
		/// <summary>
		/// Accepts only an OptionalAtom form with no arguments and adds no bindings; an
		/// OptionalAtom form with arguments fails.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.OptionalAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchEndOfList(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 3, run with the matched frame adjoined to env. When ToActivex is not FALSE
		/// and Type has a shape TestMatchExists accepts, the callable built by
		/// MUtils.the_sexecuting from ForceToComInterop and Type is applied with no arguments and
		/// forced. The result is ConsSegment applied to ForceType(Type, DefValue) and
		/// ResArgs(ToActivex, Segment(), RestArgs).
		/// </summary>
		public Flowable RunMatchCheck(Environment env, Globals globals) {
			// Short-circuit: the shape test on Type runs only when ToActivex's first value is not
			// Globals.FALSE.
			Flowable hasType = env.lookupVariable(LispSymbols.ToActivex).getHead() == Globals.FALSE ? Globals.FALSE : TestMatchExists(env, globals);
			Flowable forced = hasType.getHead() == Globals.FALSE
				? Globals.TRUE
				: MUtils.the_sexecuting(LispSymbols.ForceToComInterop, env.lookupVariable(LispSymbols.Type)).apply((Compound)Compound.nil, (Flowable)null, globals);
			// forced's value is not used below; forcing all its solutions makes the lazy interop
			// call run now, ahead of the ForceType and ResArgs calls.
			forced.forceAllSolutions();
			Flowable forcedType = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.Type).crossCons(env.lookupVariable(LispSymbols.DefValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable segment = env.lookupVariable(LispSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
			Flowable resolvedArgs = env.lookupVariable(LispSymbols.ResArgs).apply(env.lookupVariable(LispSymbols.ToActivex).crossCons(segment.crossCons(env.lookupVariable(LispSymbols.RestArgs).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			return env.lookupVariable(LispSymbols.ConsSegment).apply(forcedType.crossCons(resolvedArgs.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Returns Globals.TRUE unless MatchAllAlternatives hands back the shared empty stream. The
		/// shapes tested are a TypeAtom form with exactly one argument, or a TypeDotAtom form with
		/// any number of arguments. The test starts from an empty frame and ignores the frames it
		/// produces.
		/// </summary>
		public Flowable TestMatchExists(Environment env, Globals globals) {
			Sexp type = env.lookupVariable(LispSymbols.Type).getHead();
			Frame frame = PairFrame.nil;
			if (MatchAllAlternatives(type, frame, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// The TypeAtom check runs now; the TypeDotAtom check (label 21) is deferred in a promise
		/// and interleaved after it.
		/// </summary>
		public Flowable MatchAllAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchLeadingFunctor(exp, cframe, env, globals).interleave(new GenericPromise(this, 21, new Object[] { exp, cframe, env, globals }));
		}
		public Flowable DispatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchAlternativeFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeDotAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchAlternativeArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchAlternativeLoop(exp, exp, cframe, env, globals);
		}
		public Flowable MatchAlternativeLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				// PassThroughFrame accepts each element unchanged, so an argument list of any
				// length, including none, reaches MatchAlternativeEnd and succeeds.
				Flowable result = PassThroughFrame(exp.car, frame, env, globals);
				if (result == KStream.theEmptyStream)
				{
					return MatchAlternativeEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new GenericInternalFunction(this, 20, new Object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)result.getHead();
			}
			return MatchAlternativeEnd(exp, cframe, env, globals);
		}
		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a TypeAtom form with exactly one argument and binds nothing.
		/// </summary>
		public Flowable MatchLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchSingleElement(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Head matcher for rule 2. The first argument becomes ToActivex. The second must be a
		/// non-empty SegmentAtom: its first element becomes Arg and the rest becomes RestValues.
		/// Label 18 then requires exactly one further argument, a SegmentAtom matched by
		/// MatchSegmentElement.
		/// </summary>
		public Flowable MatchLeadingPair(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(LispSymbols.ToActivex, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentPrefix(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchOnlyElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentElement(exp.car, cframe, env, globals);
		}
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchSegmentRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner segment must be non-empty and start with an ArgAtom form, and label 17 binds
		/// whatever follows that form to RestArgs.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchFunctorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchBindingSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.RestArgs, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArgAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchFunctorCallArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchFunctorCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctorCallLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same skipping walk as MatchEach, for rule 2: leading OptionalAtom forms with no
		/// arguments are passed over and the rest goes to MatchItemsTail; label 16 resumes per
		/// frame.
		/// </summary>
		public Flowable MatchFunctorCallLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				Flowable result = MatchItemCheck(exp.car, frame, env, globals);
				if (result == KStream.theEmptyStream)
				{
					return MatchItemsTail(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new GenericInternalFunction(this, 16, new Object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)result.getHead();
			}
			return MatchItemsTail(exp, cframe, env, globals);
		}
		public Flowable MatchItemCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchItemFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchItemsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchItemsInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same split search as MatchInterleaved, resuming through label 15. Here several
		/// splits can succeed, because the tail after Name has no fixed length.
		/// </summary>
		public Flowable MatchItemsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Mod, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchItemPair(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 15, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchItemPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// Like MatchPair, except that everything after Name, of any length including none, becomes
		/// DefValue as a segment. Example: for (m T N V W), the split at m gives Type=m, Name=T,
		/// DefValue=(N V W) if T passes StringP. The split at T gives Type=T, Name=N, DefValue=(V
		/// W) if N passes.
		/// </summary>
		public Flowable MatchItemPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(LispSymbols.Type, (Flowable)exp.car));
			exp = exp.cdr;
			// A Type with no element after it for Name fails.
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchItemResult(BindItemValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchItemSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindItemSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.DefValue, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// The same StringP filter as ResolveMatchResult, with label 13 handling a multi-answer
		/// test.
		/// </summary>
		public Flowable MatchItemResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable test = ApplyItemMatcher(env.adjoin((Frame)matchresult), globals);
			if (test == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (test.isSingletonStream())
			{
				if (test != Globals.FALSE)
				{
					return matchresult;
				}
				return KStream.theEmptyStream;
			}
			return test.flatmap(new GenericInternalFunction(this, 13, new Object[] { matchresult }));
		}
		public Flowable ApplyItemMatcher(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.Name).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindItemValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.Name, (Flowable)exp));
		}
		public Flowable MatchItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.OptionalAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchItemEnd(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchItemEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchPrefixPair(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The segment must hold at least one element; an empty one fails.
		/// </summary>
		public Flowable MatchPrefixPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(LispSymbols.Arg, (Flowable)exp.car));
			exp = exp.cdr;
			return BindPrefixSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// RestValues gets the remainder of that segment, which is empty when it held one element.
		/// </summary>
		public Flowable BindPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.RestValues, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Body of rule 2, shaped like RunMatchCheck: the same guarded ForceToComInterop step, then
		/// ConsSegment of ForceType(Type, Arg) and ResArgs(ToActivex, RestValues, RestArgs).
		/// </summary>
		public Flowable TestPrefixMatch(Environment env, Globals globals) {
			Flowable hasType = env.lookupVariable(LispSymbols.ToActivex).getHead() == Globals.FALSE ? Globals.FALSE : CheckPrefixExists(env, globals);
			Flowable forced = hasType.getHead() == Globals.FALSE
				? Globals.TRUE
				: MUtils.the_sexecuting(LispSymbols.ForceToComInterop, env.lookupVariable(LispSymbols.Type)).apply((Compound)Compound.nil, (Flowable)null, globals);
			forced.forceAllSolutions();
			Flowable forcedType = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.Type).crossCons(env.lookupVariable(LispSymbols.Arg).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable resolvedArgs = env.lookupVariable(LispSymbols.ResArgs).apply(env.lookupVariable(LispSymbols.ToActivex).crossCons(env.lookupVariable(LispSymbols.RestValues).crossCons(env.lookupVariable(LispSymbols.RestArgs).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			return env.lookupVariable(LispSymbols.ConsSegment).apply(forcedType.crossCons(resolvedArgs.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// The same Type shape test as TestMatchExists, through ProbePrefix and label 12.
		/// </summary>
		public Flowable CheckPrefixExists(Environment env, Globals globals) {
			Sexp type = env.lookupVariable(LispSymbols.Type).getHead();
			Frame frame = PairFrame.nil;
			if (ProbePrefix(type, frame, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable ProbePrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchPrefixFunctor(exp, cframe, env, globals).interleave(new GenericPromise(this, 12, new Object[] { exp, cframe, env, globals }));
		}
		public Flowable DispatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchPrefixFunctorBody(exp, cframe, env, globals);
		}
		public Flowable MatchPrefixFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeDotAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchPrefixArgs(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchPrefixArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchPrefixLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// SkipPrefixElement returns the frame unchanged, so every argument list of a TypeDotAtom
		/// form is accepted.
		/// </summary>
		public Flowable MatchPrefixLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				Flowable result = SkipPrefixElement(exp.car, frame, env, globals);
				if (result == KStream.theEmptyStream)
				{
					return MatchPrefixEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				if (!result.isSingletonStream())
				{
					return result.flatmap(new GenericInternalFunction(this, 11, new Object[] { exp, iseg, env, globals }));
				}
				frame = (Frame)result.getHead();
			}
			return MatchPrefixEnd(exp, cframe, env, globals);
		}
		public Flowable SkipPrefixElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable MatchPrefixEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPrefixFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.TypeAtom);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchPrefixSingle(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchPrefixSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Head matcher for rule 1. It accepts exactly three arguments of any kind and binds only
		/// the first to ToActivex. Example: (a b c) matches with ToActivex=a, while (a b) and (a b
		/// c d) fail.
		/// </summary>
		public Flowable MatchTripleParts(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(LispSymbols.ToActivex, (Flowable)exp.car));
			return frame;
		}
		/// <summary>
		/// Body of rule 1: it reads no binding and applies Segment to an empty argument list.
		/// </summary>
		public Flowable ApplyEmptyMatch(Environment env, Globals globals) {
			return env.lookupVariable(LispSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Head matcher for rule 0: exactly one argument, which must pass
		/// WfeHelper.wfeCheckExpression and is then walked as a list.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchCheckedExpression(exp.car, frame, env, globals);
		}
		public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchHeadAndRest((Compound)exp, cframe, env, globals);
		}
		/// <summary>
		/// The list must be non-empty. Its first element is bound to Token, and the elements after
		/// it are searched for a DefListKeyword form.
		/// </summary>
		public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(LispSymbols.Token, (Flowable)exp.car));
			exp = exp.cdr;
			return MatchRestLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the statements after Token for a split point. St is bound to the statements
		/// before it, and MatchListRest must match at it; label 9 resumes one position later.
		/// </summary>
		public Flowable MatchRestLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.St, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchListRest(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 9, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchListRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at the split must be a DefListKeyword form, and label 8 then searches the
		/// statements after it for a qualifying assignment.
		/// </summary>
		public Flowable MatchListRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchListFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchListLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the statements after the DefListKeyword form, binding St2 to those passed over,
		/// for an AssignKeyword form that qualifies; label 7 resumes further along.
		/// </summary>
		public Flowable MatchListLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.St2, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchListPair(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 7, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchListPair(exp, cframe, env, globals);
		}
		public Flowable MatchListPair(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// This step matches the assignment against the declared Name and Value, and label 5
			// keeps the frame only when TestListNotFalse answers true for the statements in St2.
			Flowable matched = DispatchListMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[] { env, globals }));
			// For each frame that passed, label 6 binds the statements after the assignment to
			// St3.
			return matched.flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable MatchListBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindListSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.St3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Inverts the FindId result: returns Globals.TRUE when the first answer of FindId(Name,
		/// St2) is Globals.FALSE, and Globals.FALSE otherwise.
		/// </summary>
		public Flowable TestListNotFalse(Environment env, Globals globals) {
			Flowable found = env.lookupVariable(LispSymbols.FindId).apply(env.lookupVariable(LispSymbols.Name).crossCons(env.lookupVariable(LispSymbols.St2).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			if (found.getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return Globals.TRUE;
		}
		public Flowable DispatchListMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchListFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignKeyword);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchListItems(((Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// The first argument must be an IdKeyword form naming the declared Name, and label 3
		/// checks the argument after it against Value.
		/// </summary>
		public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchListFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
		}
		/// <summary>
		/// Exactly one argument must remain, and it must be equalp to the first value bound to
		/// Value by the declaration match. Example: with Value bound to 0, a remaining argument 0
		/// passes and 1 fails.
		/// </summary>
		public Flowable MatchListEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(LispSymbols.Value).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchListFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchListSingle(((Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// Exactly one argument, which must be equalp to the first value of the Name binding.
		/// </summary>
		public Flowable MatchListSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchListFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DefListKeyword);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchListArgsTail(((Compound)exp).cdr, cframe, env, globals);
		}
		public Flowable MatchListArgsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchListArgsLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Props is bound to the arguments before the split. MatchListSingleArg requires the split
		/// to be the last argument, so only that position can succeed.
		/// </summary>
		public Flowable MatchListArgsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Props, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchListSingleArg(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchListSingleArg(exp, cframe, env, globals);
		}
		public Flowable MatchListSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchListSegment(exp.car, cframe, env, globals);
		}
		public Flowable MatchListSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
			{
				return MatchListSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchListSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchListSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the elements of that last SegmentAtom argument, binding Def1 to those before the
		/// split, looking for a DefKeyword form; label 1 tries each later position in turn.
		/// </summary>
		public Flowable MatchListSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Def1, (Flowable)segment));
			while (exp != Compound.nil)
			{
				Flowable result = MatchListPrefix(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 1, new Object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchListPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// After a DefKeyword form matches, label 0 binds the elements after it to Def2.
		/// </summary>
		public Flowable MatchListPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchListPrefixFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
		}
		public Flowable DispatchListTriple(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindListValue(exp, exp, cframe, env, globals);
		}
		public Flowable BindListValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(LispSymbols.Def2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable MatchListPrefixFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DefKeyword);
			if (exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchListTriple(((Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// The DefKeyword form needs exactly three arguments, bound in order to Name, Type and
		/// Value. Example: arguments (x t v) give Name=x, Type=t, Value=v.
		/// </summary>
		public Flowable MatchListTriple(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 3)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(LispSymbols.Type, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(LispSymbols.Value, (Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Body of rule 0: rebuilds the matched list without the assignment. The declaration is
		/// rebuilt from Name, Type and Value and put back between Def1 and Def2. The DefListKeyword
		/// form is rebuilt from Props plus that segment. The statements after it, St2 then St3, are
		/// passed to SimplifyDeclarationsAndAssigns. Example: Token over (s1 L s2 A s3), with L the
		/// declaration list and A the assignment, becomes Token over s1, the rebuilt L, and the
		/// simplified result of Token over (s2 s3).
		/// </summary>
		public Flowable ExpandListTemplate(Environment env, Globals globals) {
			Flowable definition = env.lookupVariable(LispSymbols.DefKeyword).apply(env.lookupVariable(LispSymbols.Name).crossCons(env.lookupVariable(LispSymbols.Type).crossCons(env.lookupVariable(LispSymbols.Value).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			Flowable segment = env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.Def1).crossAppend(definition.crossCons(env.lookupVariable(LispSymbols.Def2).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals);
			Flowable defList = env.lookupVariable(LispSymbols.DefListKeyword).apply(env.lookupVariable(LispSymbols.Props).crossAppend(segment.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			// The value bound to Token is applied to St2 followed by St3, which gives the
			// statement list without the matched assignment.
			Flowable statements = env.lookupVariable(LispSymbols.Token).apply(env.lookupVariable(LispSymbols.St2).crossAppend(env.lookupVariable(LispSymbols.St3).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
			Flowable simplified = env.lookupVariable(LispSymbols.SimplifyDeclarationsAndAssigns).apply(statements.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			// defList is added as one element with crossCons, while the simplified statements are
			// joined with crossAppend.
			return env.lookupVariable(LispSymbols.Token).apply(env.lookupVariable(LispSymbols.St).crossAppend(defList.crossCons(simplified.crossAppend((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Continuation dispatcher. Each GenericInternalFunction or GenericPromise created above
		/// carries a label and a state array, and arg is the element passed on, usually a candidate
		/// Frame. The state indexes read here must stay in step with the object arrays built where
		/// each label is created.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg){
			Flowable retnode = null;
			Flowable filtered = null;
			switch(label)
			{
			// Runs the rule 3 body on each frame when apply got Callxoperator. It uses this
			// closure's env field, not an environment from state, and stores the adjoined
			// environment in InternalFunction.addjoinresult before passing it on.
			case 27:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				return RunMatchCheck(InternalFunction.addjoinresult, ((Globals)state[0]));
			case 26:
				return MatchWhole(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case 25:
				return MatchEach(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
			// Promise resumption: restart the split search one position later, from the saved
			// frame that has no Mod binding.
			case 24:
				return MatchInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 23:
				return BindSingleAtom((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
			// Per-answer filter for a multi-valued StringP test, where state[0] is the frame to
			// keep.
			case 22:
				if(((arg!=Globals.FALSE)))
				{
					return ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			case 21:
				return DispatchAlternative(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case 20:
				return MatchAlternativeLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
			case 19:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				return TestPrefixMatch(InternalFunction.addjoinresult, ((Globals)state[0]));
			case 18:
				return MatchOnlyElement((Compound)state[0], (Frame)arg, ((Environment)state[1]), (Globals)state[2]);
			case 17:
				return MatchBindingSegment((Compound)state[0], (Frame)arg, ((Environment)state[1]), (Globals)state[2]);
			case 16:
				return MatchFunctorCallLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
			case 15:
				return MatchItemsInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 14:
				return MatchItemSegment((Compound)state[0], (Frame)arg, ((Environment)state[1]), (Globals)state[2]);
			case 13:
				if(((arg!=Globals.FALSE)))
				{
					return ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			case 12:
				return DispatchPrefix(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
			case 11:
				return MatchPrefixLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
			case 10:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				return ExpandListTemplate(InternalFunction.addjoinresult, ((Globals)state[0]));
			case 9:
				return MatchRestLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 8:
				return MatchListArgs((Compound)state[0], (Frame)arg, ((Environment)state[1]), (Globals)state[2]);
			case 7:
				return MatchListLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 6:
				return MatchListBindings((Compound)state[0], (Frame)arg, ((Environment)state[1]), (Globals)state[2]);
			// The rule 0 FindId check uses the same scheme as ResolveMatchResult, with label 4
			// handling multiple answers. A failing check leaves retnode as the empty stream, which
			// is returned after break.
			case 5:
				filtered = TestListNotFalse(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
				
				if((filtered == KStream.theEmptyStream))
				{
					retnode = KStream.theEmptyStream;
				}
				else
				{
					if((filtered.isSingletonStream()))
					{
						if((filtered != Globals.FALSE))
						{
							return arg;
						}
						else
						{
							retnode = KStream.theEmptyStream;
						}
					}
					else
					{
						{
							
							ClosureAtom closure = (ClosureAtom)this;
							return filtered.flatmap(new GenericInternalFunction(closure, 4, new Object[] { arg }));
						}
					}
				}
				break;
			case 4:
				if((arg!=Globals.FALSE))
				{
					return ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			case 3:
				return MatchListEmpty(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			case 2:
				return MatchListArgsLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 1:
				return MatchListSegmentLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
			case 0:
				return DispatchListTriple(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
			}
			return retnode;
		}
		/// <summary>
		/// Selects which rule apply runs, 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is kept here and env goes to the base class; globals is not read, so getcopy
		/// can pass null.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. On a successful head match, the body runs on
		/// the first frame only, unless exp is Callxoperator; then every frame runs through a
		/// continuation and the results are flattened. On failure, a Callxoperator call yields the
		/// empty stream, a SymbolAtom exp is returned unchanged, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retnode = null;
			Flowable res = null;
			
			
			switch(this.closureid)
			{
			case 3:
				res = MatchHead(args, this.env, globals);
				if((res != KStream.theEmptyStream))
				{
					if((((Object)exp) != LispSymbols.Callxoperator))
					{
						retnode = RunMatchCheck(this.env.adjoin(((Frame)res.getHead())), //globals
					    	globals);
					}
					else
					{
						
						ClosureAtom closure = (ClosureAtom)this;
						retnode = res.flatmap(new GenericInternalFunction(closure, 27, new Object[] { globals }));
					}
				}
				break;
			case 2:
				res = MatchLeadingPair(args, this.env, globals);
				if((res != KStream.theEmptyStream))
				{
					if((((Object)exp) != LispSymbols.Callxoperator))
					{
						retnode = TestPrefixMatch(this.env.adjoin(((Frame)res.getHead())), //globals
					    	globals);
					}
					else
					{
						
						ClosureAtom closure = (ClosureAtom)this;
						retnode = res.flatmap(new GenericInternalFunction(closure, 19, new Object[] { globals }));
					}
				}
				break;
			// Rule 1 has no Callxoperator branch and always uses only the first frame.
			case 1:
				res = MatchTripleParts(args, this.env, globals);
				if((res != KStream.theEmptyStream))
				{
					retnode = ApplyEmptyMatch(this.env.adjoin(((Frame)res.getHead())), //globals
				    	globals);
				}
				break;
			case 0:
				res = MatchSingleArgument(args, this.env, globals);
				if((res != KStream.theEmptyStream))
				{
					if((((Object)exp) != LispSymbols.Callxoperator))
					{
						retnode = ExpandListTemplate(this.env.adjoin(((Frame)res.getHead())), //globals
					    	globals);
					}
					else
					{
						
						ClosureAtom closure = (ClosureAtom)this;
						retnode = res.flatmap(new GenericInternalFunction(closure, 10, new Object[] { globals }));
					}
				}
				break;
			}
			// The fallback depends only on whether the head match failed; if the body produced
			// nothing, that result is returned as it is.
			if((res == KStream.theEmptyStream))
			{
				if((((Object)exp) == LispSymbols.Callxoperator))
				{
					retnode = KStream.theEmptyStream;
				}
				else
				{
					if((exp is SymbolAtom))
					{
						retnode = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retnode;
		}
		/// <summary>
		/// Builds a closure that runs the same rule over the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure(closureid, env, null);
		}
	}
}

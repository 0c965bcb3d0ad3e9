/*
 * Implements four closure bodies and picks one by closureid in apply; each body binds its argument
 * list into a fresh frame, then runs in the closure's environment extended with that frame. Most
 * of the code matches patterns against the character list of a StringAtom. Fixed elements are
 * compared with equalp, stretches of varying length are bound as SegmentAtom values, and a failed
 * match returns KStream.theEmptyStream instead of a Frame. Where a match can have several answers,
 * the first is returned at once and the rest are deferred as labelled GenericPromise or
 * GenericInternalFunction objects, which come back through call to resume the search. The bodies
 * share state through environment variables named by SymbolCatalog entries, so later steps depend
 * on variables that earlier steps define or set.
 */
using System;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// Closure whose behaviour depends only on closureid. Ids 0 to 3 pick an argument binder and a
	/// body in apply, and labels 0 to 14 in call resume deferred matches. Every matcher takes the
	/// frame built so far and either returns an extended Frame or the empty stream.
	/// </summary>
	[Serializable]
	public class RuleClosure5 : ClosureAtom
	{
		/// <summary>
		/// Binder for closure id 3. It succeeds only for an argument list of exactly one element
		/// and binds that element to SymbolCatalog.z151673 in a new frame.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// An empty list fails the first test and a list of two or more fails the cdr test.
			// Both return the empty stream, which makes apply use its fallback.
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding (SymbolCatalog.z151673, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closure id 3, and the order of its steps matters. First it defines m51672 as
		/// the value of z151673 (forcing defineVariable's result so the definition happens now).
		/// InitializeBindings may then replace m51672 with a shortened character list, and only
		/// after that does ExpandRules read m51672.
		/// </summary>
		public Flowable RunStatements( Environment env, Globals globals )
		{
			((Sexp) env.defineVariable(SymbolCatalog.m51672, env.lookupVariable(SymbolCatalog.z151673))).forceAllSolutions();
			// forceAllSolutions makes the setVariable inside InitializeBindings take effect before
			// ExpandRules reads m51672.
			InitializeBindings(env, globals).forceAllSolutions();
			return ExpandRules( env,  globals );
		}
		/// <summary>
		/// Builds one term from m51672 and z151689, then tries three patterns on it, from most to
		/// least specific. The first pattern that matches decides the result. If none matches, an
		/// OutOfTheLanguageException carrying Keywords.m49734 is thrown.
		/// </summary>
		public Flowable ExpandRules( Environment env, Globals globals )
		{
			Frame cframe;
			Flowable result;
			Sexp term;
			// The term is m50148 applied to two arguments: the result of z150407 applied to
			// (m51672 z151689), and m51672 itself. Only the head of the resulting stream is
			// matched.
			term = env.lookupVariable(SymbolCatalog.m50148).apply(env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.m51672).crossCons(env.lookupVariable(SymbolCatalog.z151689).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51672).crossCons(Compound.nil)), null, globals).getHead();
			// Each attempt starts from the empty frame PairFrame.nil, so bindings left by a failed
			// pattern never reach a later one.
			cframe = PairFrame.nil;
			// MatchHeadTerm must run before MatchRuleTwo. Any string it accepts also passes
			// MatchRuleTwo, whose sixth element is free. MatchRuleOne accepts any two-argument
			// m50148 term, so it has to run last.
			result = MatchHeadTerm(term, cframe, env, globals);
			if ( result != KStream.theEmptyStream )
			{
				// Only the first frame of the match stream is adjoined; any other segment splits
				// the stream could still produce are never used.
				env = env.adjoin((Frame) result.getHead());
				// Rebuilds a character list from z150153, then m50158, then Keywords.m51188
				// followed by z151699, and applies ApplyOperator to it. The fixed keyword run
				// between z150153 and m50158 and the marker element are left out. The result goes
				// back to z150407 together with z151689.
				return env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z150153).crossAppend(env.lookupVariable(SymbolCatalog.m50158).crossAppend(Keywords.m51188.crossCons(env.lookupVariable(SymbolCatalog.z151699).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z151689).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// The second pattern needs the same fixed run as the first but any sixth element,
				// and it binds everything after the run to m50158.
				result = MatchRuleTwo(term, cframe, env, globals);
				if ( result != KStream.theEmptyStream )
				{
					env = env.adjoin((Frame) result.getHead());
					// Same shape as the first rewrite, but only z150153 and m50158 are joined, so
					// the fixed run in the middle is left out.
					return env.lookupVariable(SymbolCatalog.z150407).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z150153).crossAppend(env.lookupVariable(SymbolCatalog.m50158).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z151689).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					// Fallback pattern. It needs only the m50148 functor and two arguments, and it
					// returns the first argument unchanged.
					result = MatchRuleOne(term, cframe, env, globals);
					if ( result != KStream.theEmptyStream )
					{
						env = env.adjoin((Frame) result.getHead());
						return env.lookupVariable(SymbolCatalog.m49674);
					}
					else
					{
						// Reached only when the term does not have the m50148 functor with exactly
						// two arguments, because every such term satisfies MatchRuleOne.
						throw new OutOfTheLanguageException(Keywords.m49734);
					}
				}
			}
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null when the term does not carry the m50148
		/// functor. Otherwise its cdr, the argument list, is handed on.
		/// </summary>
		public Flowable MatchRuleOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null )
			{
				return BindTwoElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. It binds the first to m49674 and does not inspect or
		/// bind the second.
		/// </summary>
		public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding (SymbolCatalog.m49674, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same functor check as MatchRuleOne and MatchHeadTerm, followed by a stricter argument
		/// check.
		/// </summary>
		public Flowable MatchRuleTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null )
			{
				return MatchTwoSlots(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument list must be exactly (nil s). The first slot must be Compound.nil itself,
		/// compared by reference, and exactly one element must follow. Any other shape returns the
		/// empty stream.
		/// </summary>
		public Flowable MatchTwoSlots(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car == Compound.nil )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchStringTerm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Non-string arguments fail at once; strings are turned into a list of characters so the
		/// element matchers can walk it with car and cdr.
		/// </summary>
		public Flowable MatchStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the leading segment with both its start and its current position at the head of
		/// the list, so the segment is empty at first.
		/// </summary>
		public Flowable MatchCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds the shortest prefix after which MatchKeywordSequence succeeds and binds that
		/// prefix to z150153. For example, if the fixed run begins at index 3, the loop tries
		/// indexes 0, 1 and 2, which fail, and 3, which succeeds, leaving z150153 bound to the
		/// first three characters.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable h;
			SegmentAtom segment;
			// auxcframe keeps the frame from before the z150153 binding, so a resumed search can
			// bind a fresh segment rather than add to this one.
			auxcframe = cframe;
			// The SegmentAtom is created once and then widened in place by setEnd. The binding
			// added on the next line refers to this same object, so it always covers the prefix
			// consumed so far.
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z150153, segment));
			while ( exp != Compound.nil )
			{
				h = MatchKeywordSequence(exp, cframe, env, globals);
				if ( h != KStream.theEmptyStream )
				{
					// On success the later start positions are not thrown away: a promise with
					// label 14 makes call restart this method at exp.cdr with the original iseg
					// and auxcframe, which produces the longer-prefix answers on demand.
					return h.interleave(new GenericPromise ((DelayedCallInterface) this, 14, new object[] {exp, iseg, auxcframe, env, globals}));
				}
				exp = exp.cdr;
				// Widens the bound segment to cover the element just skipped before the next
				// position is tried.
				segment.setEnd(exp);
			}
			// One last attempt at the empty tail. MatchKeywordSequence needs at least nine
			// elements, so this returns the empty stream.
			return MatchKeywordSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks nine consecutive elements. The first five and the last three must equal fixed
		/// keywords, and the sixth may be anything. Everything after the ninth is bound as one
		/// segment, so the list must have at least nine elements from this point.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151163) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151711) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151681) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51710) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151709) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The sixth element is only required to exist; its value is not checked.
			if ( exp != Compound.nil )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151679) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151635) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51114) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// iseg is passed the same position as exp, so the trailing segment starts right after
			// the ninth matched element.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m50158 to the segment that runs from exp to the end of the list, which can be
		/// empty. The assignment to cframe only produces the return value.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding (SymbolCatalog.m50158, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Entry of the most specific rewrite pattern. The functor and argument-shape checks are
		/// the same as for MatchRuleTwo, but the character pattern is stricter.
		/// </summary>
		public Flowable MatchHeadTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50148)) != null )
			{
				return MatchHeadPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the argument list to be (nil s): Compound.nil compared by reference, followed
		/// by exactly one element.
		/// </summary>
		public Flowable MatchHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car == Compound.nil )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				return MatchHeadString(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a StringAtom can match; any other argument ends the match.
		/// </summary>
		public Flowable MatchHeadString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchHeadCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchHeadCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same shortest-prefix search as MatchSegmentTail, binding z150153. Here the element
		/// matcher is MatchHeadKeywords, and the deferred retry uses label 13 so call returns to
		/// this method.
		/// </summary>
		public Flowable MatchHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable h;
			SegmentAtom segment;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z150153, segment));
			while ( exp != Compound.nil )
			{
				h = MatchHeadKeywords(exp, cframe, env, globals);
				if ( h != KStream.theEmptyStream )
				{
					// Label 13 restarts the search one element further on, with the original iseg
					// and the frame saved before the z150153 binding.
					return h.interleave(new GenericPromise ((DelayedCallInterface) this, 13, new object[] {exp, iseg, auxcframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Checks the empty tail too, for symmetry with the loop. With no elements left, the
			// first keyword test fails.
			return MatchHeadKeywords(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the same first five fixed elements as MatchKeywordSequence. The sixth element,
		/// instead of being free, must pass MatchDelayedTerm, and the rest of the run is checked by
		/// MatchTailKeywords.
		/// </summary>
		public Flowable MatchHeadKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151163) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151711) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151681) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51710) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151709) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil )
			{
				// MatchDelayedTerm can give up to two frames, one for each marker it accepts.
				// flatmap with label 12 runs MatchTailKeywords on the elements after the sixth
				// once for each of those frames.
				return MatchDelayedTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 12, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continues after the sixth element. It requires the three fixed keywords that end the
		/// run, then searches the rest for a Keywords.m51188 element.
		/// </summary>
		public Flowable MatchTailKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151679) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151635) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51114) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTailSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m50158 to the shortest stretch that ends just before a Keywords.m51188 element,
		/// growing it one element at a time. Longer splits, up to later m51188 elements, are
		/// deferred with label 11.
		/// </summary>
		public Flowable MatchTailSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable h;
			SegmentAtom segment;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.m50158, segment));
			while ( exp != Compound.nil )
			{
				// The matcher is tried at each position until it accepts one. For example, in (Y Y
				// m51188 Z) it fails twice and succeeds at index 2, so m50158 is bound to (Y Y).
				h = MatchTailSingle(exp, cframe, env, globals);
				if ( h != KStream.theEmptyStream )
				{
					// Label 11 restarts from exp.cdr, so a later Keywords.m51188 in the same list
					// can give a longer m50158.
					return h.interleave(new GenericPromise ((DelayedCallInterface) this, 11, new object[] {exp, iseg, auxcframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchTailSingle(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at this position must equal Keywords.m51188. Everything after it goes to
		/// z151699.
		/// </summary>
		public Flowable MatchTailSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51188) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151699 to the rest of the list after the marker, which may be empty.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding (SymbolCatalog.z151699, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts an element equal to either of two keywords. The Keywords.m51684 check runs now;
		/// the Keywords.m51692 check is deferred as a promise with label 10, so the stream holds at
		/// most two frames, both equal to cframe.
		/// </summary>
		public Flowable MatchDelayedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable h;
			auxcframe = cframe;
			h = CheckStartMarker(exp, cframe, env, globals);
			return h.interleave(new GenericPromise ((DelayedCallInterface) this, 10, new object[] {exp, auxcframe, env, globals}));
		}
		/// <summary>
		/// Reached only through call label 10. It succeeds with the unchanged frame when the
		/// element equals Keywords.m51692.
		/// </summary>
		public Flowable CheckEndMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51692) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the unchanged frame when the element equals Keywords.m51684, and fails for
		/// anything else.
		/// </summary>
		public Flowable CheckStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51684) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Optional step before ExpandRules. If the value of z151673 is a string that starts with a
		/// fixed twelve-element prefix, m51672 is set to the characters after that prefix. In any
		/// other case it returns nil and m51672 keeps the value RunStatements gave it.
		/// </summary>
		public Flowable InitializeBindings( Environment env, Globals globals )
		{
			Frame cframe;
			Flowable result;
			Sexp term;
			// Takes the head of the stream bound to z151673, the single argument bound by
			// BindOneArgument.
			term = env.lookupVariable(SymbolCatalog.z151673).getHead();
			cframe = PairFrame.nil;
			result = MatchBindingString(term, cframe, env, globals);
			if ( result != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) result.getHead());
				// ApplyOperator is applied to z151677, the segment after the prefix, and
				// setVariable stores the result in m51672. m51672 must already be defined, which
				// RunStatements does first.
				return env.setVariable(SymbolCatalog.m51672, env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z151677).crossAppend(Compound.nil), null, globals));
			}
			// The prefix is optional, so no match is not an error.
			return Compound.nil;
		}
		public Flowable MatchBindingString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchBindingKeywords(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks twelve consecutive elements against fixed keywords, in order. The first element
		/// that differs, or an early end of the list, returns the empty stream. Some keywords
		/// appear twice, and the run contains no free position.
		/// </summary>
		public Flowable MatchBindingKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51160) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51188) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51684) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51680) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151683) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151681) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51682) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151681) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51680) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.z151679) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51678) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51188) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The remainder starts right after the twelfth element and may be empty.
			return BindBindingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151677 to the tail from exp to the end of the list; InitializeBindings reads it
		/// back.
		/// </summary>
		public Flowable BindBindingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding (SymbolCatalog.z151677, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Binder for closure id 2. It accepts exactly one argument and binds it to z151661.
		/// </summary>
		public Flowable BindSingleValue( Compound exp, Environment env, Globals globals )
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding (SymbolCatalog.z151661, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closure id 2. It first defines z151657 as nil, so the later calls can read it
		/// even when DefineSelection is skipped. DefineSelection runs only when z151503 returns
		/// something other than FALSE for z150441 applied to (z151661 m51662). Both results are
		/// forced so the updates to z151657 happen before the final check.
		/// </summary>
		public Flowable ApplyDefinitionChain( Environment env, Globals globals )
		{
			((Sexp) env.defineVariable(SymbolCatalog.z151657, Compound.nil)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z151503).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z151661).crossCons(Keywords.m51662.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : DefineSelection(env, globals)).forceAllSolutions();
			// The inner ternary negates the test: a non-FALSE result from z150187 gives FALSE,
			// which makes the method return TRUE. A FALSE result gives TRUE, which leads to
			// FinishDefinition. So FinishDefinition runs only when z150187 applied to z151657
			// returns FALSE.
			return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151657).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : FinishDefinition(env, globals);
		}
		/// <summary>
		/// Calls m51664 with z151657 and m51568 and forces it so its effects happen first. It then
		/// returns z151665 applied to z151657 as the closure's result.
		/// </summary>
		public Flowable FinishDefinition( Environment env, Globals globals )
		{
			env.lookupVariable(SymbolCatalog.m51664).apply(env.lookupVariable(SymbolCatalog.z151657).crossCons(env.lookupVariable(SymbolCatalog.m51568).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.z151665).apply(env.lookupVariable(SymbolCatalog.z151657).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Calls z151637 with z151659 and Keywords.z151639 for its effects only. It then sets
		/// z151657 from m51660 applied to the same z150441 call that ApplyDefinitionChain tested,
		/// which is evaluated again here.
		/// </summary>
		public Flowable DefineSelection( Environment env, Globals globals )
		{
			env.lookupVariable(SymbolCatalog.z151637).apply(env.lookupVariable(SymbolCatalog.z151659).crossCons(Keywords.z151639.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.z151657, env.lookupVariable(SymbolCatalog.m51660).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z151661).crossCons(Keywords.m51662.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
		}
		/// <summary>
		/// Binder for closure id 1. It accepts exactly one argument and binds it to m51572.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding (SymbolCatalog.m51572, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveFirstOperand( Environment env, Globals globals )
		{
			return ResolveOperandCheck(env, globals);
		}
		/// <summary>
		/// If the m51572 argument is a string, its whole character list is bound to z151371 and
		/// ReportLookupFailure runs. For any other value it returns nil and does nothing else.
		/// </summary>
		public Flowable ResolveOperandCheck( Environment env, Globals globals )
		{
			Frame cframe;
			Flowable result;
			Sexp term;
			// m51572 was bound by BindFirstOperand; getHead takes its first value.
			term = env.lookupVariable(SymbolCatalog.m51572).getHead();
			cframe = PairFrame.nil;
			result = MatchOperandString(term, cframe, env, globals);
			if ( result != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) result.getHead());
				return ReportLookupFailure(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// Changes m51652 only when m51470, called with no arguments, returns something other than
		/// FALSE. In that case m51652 becomes z151265 applied to the characters of z151371, passed
		/// through ApplyOperator, and the old m51652. Either way it returns nil.
		/// </summary>
		public Flowable ReportLookupFailure( Environment env, Globals globals )
		{
			(env.lookupVariable(SymbolCatalog.m51470).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.m51652, env.lookupVariable(SymbolCatalog.z151265).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z151371).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51652).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Fails for values that are not StringAtom, so ResolveOperandCheck returns nil without
		/// changing anything.
		/// </summary>
		public Flowable MatchOperandString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchOperandCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// No fixed elements are required, so any string, even an empty one, matches in full.
		/// </summary>
		public Flowable MatchOperandCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151371 to the whole list from exp to its end.
		/// </summary>
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding (SymbolCatalog.z151371, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Binder for closure id 0. It has the same one-argument rule as BindFirstOperand and also
		/// binds the argument to m51572.
		/// </summary>
		public Flowable BindOperandSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding (SymbolCatalog.m51572, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ResolveCondition( Environment env, Globals globals )
		{
			return ResolveConditionBody(env, globals);
		}
		/// <summary>
		/// Splits the string in m51572 at Keywords.m51186 separator elements. On success it calls
		/// m51370 with the first part, m51548 and a value built from the other parts. If no split
		/// fits, it calls z151637 with a value built from the original m51572.
		/// </summary>
		public Flowable ResolveConditionBody( Environment env, Globals globals )
		{
			Frame cframe;
			Flowable result;
			Sexp term;
			term = env.lookupVariable(SymbolCatalog.m51572).getHead();
			cframe = PairFrame.nil;
			// MatchConditionTerms returns a lazy stream of frames, and only its head is used. The
			// three-separator form is tried first, and the two-separator form only if that fails.
			result = MatchConditionTerms(term, cframe, env, globals);
			if ( result != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame) result.getHead());
				// z151079 and z150097 pass through ApplyOperator. m51596 goes through m51224 and
				// ApplySymbol together with Keywords.m51636, and flatmap with label 9 passes each
				// value to ReduceCondition. z149699 combines the z150097 part with that reduced
				// value.
				return env.lookupVariable(SymbolCatalog.m51370).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z151079).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51548).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.z150097).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m51224).apply(env.lookupVariable(SymbolCatalog.m51596).crossCons(Compound.nil), null, globals).crossCons(Keywords.m51636.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 9, new object[] {env, globals})).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				// PairFrame.nil adds no bindings, so this branch still sees only m51572 and the
				// closure's earlier bindings.
				result = PairFrame.nil;
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(SymbolCatalog.z151637).apply(env.lookupVariable(SymbolCatalog.m51638).crossCons(Keywords.z151639.crossCons(env.lookupVariable(SymbolCatalog.m51640).apply(Compound.nil.crossCons(Keywords.z151641.crossCons(env.lookupVariable(SymbolCatalog.m51572).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Reached through call label 9. Symbolic values raise UnknownErrorException. FALSE makes
		/// it evaluate ApplySymbol of m51224(m51596) with Keywords.z151635 instead and pass that
		/// result through ReduceConstantCondition. Any other value is returned as it is.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ( arg == Globals.FALSE )
			{
				// The second value goes through ReduceConstantCondition with label 8, so a
				// symbolic result still raises the same exception.
				return env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.m51224).apply(env.lookupVariable(SymbolCatalog.m51596).crossCons(Compound.nil), null, globals).crossCons(Keywords.z151635.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 8, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Last step of the reduction through label 8. A symbolic value throws, and any other value
		/// comes back unchanged, Globals.FALSE included.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ( arg == Globals.FALSE )
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Offers two ways to split the string. MatchTermString, which needs at least three
		/// separators, is evaluated now. MatchConditionTerm, which needs exactly two, is deferred
		/// with label 7 and interleaved after it.
		/// </summary>
		public Flowable MatchConditionTerms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable h;
			auxcframe = cframe;
			h = MatchTermString(exp, cframe, env, globals);
			return h.interleave(new GenericPromise ((DelayedCallInterface) this, 7, new object[] {exp, auxcframe, env, globals}));
		}
		/// <summary>
		/// Reached only through call label 7, as the second alternative.
		/// </summary>
		public Flowable MatchConditionTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConditionString(exp, cframe, env, globals);
		}
		public Flowable MatchConditionString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchConditionCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with an empty z151079 segment at the head of the character list.
		/// </summary>
		public Flowable MatchConditionCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchConditionSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151079 to the stretch before the first Keywords.m51186 and then continues after
		/// that separator. The element test only rejects the separator, so there is a single way to
		/// split and no deferred alternatives.
		/// </summary>
		public Flowable MatchConditionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			// The binding goes into cframe, which is used for the next stage. auxcframe is only
			// passed to the element checks.
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z151079, segment));
			while ( exp != Compound.nil )
			{
				results = MatchConditionClause(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					// The element checks return their input frame, which counts as one result. If
					// a check produced more, the remaining scan would go through flatmap with
					// label 6 for each frame.
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 6, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// A rejected element is the separator; MatchConditionEnd consumes it and moves
					// to the next stage.
					return MatchConditionEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			// The list ran out without a separator, so MatchConditionEnd gets nil and fails.
			return MatchConditionEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts CheckClauseKeyword: an element matches here only when it is not Keywords.m51186.
		/// </summary>
		public Flowable MatchConditionClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckClauseKeyword(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Requires a Keywords.m51186 element, consumes it, and binds the next stretch to z150097.
		/// </summary>
		public Flowable MatchConditionEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51186) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchConditionItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchConditionSegments. It binds z150097 to the stretch before the next
		/// Keywords.m51186 and defers through label 5.
		/// </summary>
		public Flowable MatchConditionItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z150097, segment));
			while ( exp != Compound.nil )
			{
				results = MatchClauseItem(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 5, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchClauseTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchClauseTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any element except Keywords.m51186.
		/// </summary>
		public Flowable MatchClauseItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckClauseSymbol(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Consumes the second separator and then starts the last segment, m51596.
		/// </summary>
		public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51186) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchClauseSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51596 to everything that is left. MatchClauseEnd requires the list to be empty,
		/// so a third separator makes the match fail. For example, with separator s, (a s b s c)
		/// gives z151079=(a), z150097=(b) and m51596=(c), while (a s b s c s d) fails here.
		/// </summary>
		public Flowable MatchClauseSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.m51596, segment));
			while ( exp != Compound.nil )
			{
				results = MatchClauseEntry(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 4, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchClauseEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchClauseEnd(exp, cframe, env, globals);
		}
		public Flowable MatchClauseEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckClauseMarker(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, so the final segment may not contain the
		/// separator.
		/// </summary>
		public Flowable MatchClauseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// This check and the six Check* methods below it are identical: each passes when the
		/// element equals Keywords.m51186. The Match*Item and Match*Entry wrappers invert the
		/// result.
		/// </summary>
		public Flowable CheckClauseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckClauseSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckClauseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// First alternative. It needs at least three separators and binds four segments plus
		/// whatever follows the fourth.
		/// </summary>
		public Flowable MatchTermString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp is StringAtom )
			{
				return MatchTermCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTermCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTermSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151603 to the stretch before the first Keywords.m51186, using the same scan as
		/// MatchConditionSegments. Its deferred path is label 3.
		/// </summary>
		public Flowable MatchTermSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z151603, segment));
			while ( exp != Compound.nil )
			{
				results = MatchTermItem(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 3, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchTermTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTermTail(exp, cframe, env, globals);
		}
		public Flowable MatchTermItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckTermMarker(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchTermTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51186) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTermBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z151079 to the stretch between the first and second separators; its deferred path
		/// is label 2.
		/// </summary>
		public Flowable MatchTermBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z151079, segment));
			while ( exp != Compound.nil )
			{
				results = MatchValueItem(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 2, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchValueTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchValueTail(exp, cframe, env, globals);
		}
		public Flowable MatchValueItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckPairMarker(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchValueTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51186) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchValueSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds z150097 to the stretch between the second and third separators; its deferred path
		/// is label 1.
		/// </summary>
		public Flowable MatchValueSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z150097, segment));
			while ( exp != Compound.nil )
			{
				results = MatchValueEntry(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 1, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchValueEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchValueEnd(exp, cframe, env, globals);
		}
		public Flowable MatchValueEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckValueMarker(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchValueEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil && exp.car.equalp(Keywords.m51186) )
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchValueBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m51596 to the stretch after the third separator. It stops at a fourth separator,
		/// if there is one, without failing. For example, (w s a s b s c) gives z151603=(w),
		/// z151079=(a), z150097=(b) and m51596=(c).
		/// </summary>
		public Flowable MatchValueBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame auxcframe;
			Flowable results;
			SegmentAtom segment;
			results = null;
			auxcframe = cframe;
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.m51596, segment));
			while ( exp != Compound.nil )
			{
				results = MatchPairItem(exp.car, auxcframe, env, globals);
				if ( results != KStream.theEmptyStream )
				{
					exp = exp.cdr;
					if ( results.isSingletonStream() )
					{
						auxcframe = (Frame) results.getHead();
					}
					else
					{
						return results.flatmap(new GenericInternalFunction ((DelayedCallInterface) this, 0, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchPairTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchPairTail(exp, cframe, env, globals);
		}
		public Flowable MatchPairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( CheckPairKeyword(exp, cframe, env, globals) != KStream.theEmptyStream )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Unlike MatchClauseEnd, this accepts any tail, which may start with a further separator.
		/// </summary>
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPairSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SymbolCatalog.SegmentKey to whatever follows m51596, including any further
		/// separator elements; the tail may be empty.
		/// </summary>
		public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding (SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable CheckPairKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckValueMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckPairMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable CheckTermMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !exp.equalp(Keywords.m51186) )
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Resumes a deferred match. Promise labels (14, 13, 11, 10, 7) rebuild the call from the
		/// saved state alone, and labels 14, 13 and 11 move one element on through state[0].cdr.
		/// Function labels (12, 9, 8 and 6 to 0) take arg, which is either the next frame or, for 9
		/// and 8, a computed value. For an unknown label it returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch ( label )
			{
				case 14:
					result = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13:
					result = MatchHeadSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 12:
					// arg is one frame from MatchDelayedTerm's stream, and state[0] is the list
					// just after the element that frame accepted.
					result = MatchTailKeywords((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					result = MatchTailSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 10:
					result = CheckEndMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 9:
					result = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 8:
					result = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 7:
					result = MatchConditionTerm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 6:
					// Labels 6 to 0 resume a separator scan with the frame given in arg. The start
					// of the segment, iseg, is unchanged, so the segment still covers everything
					// from iseg.
					result = MatchConditionSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 5:
					result = MatchConditionItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 4:
					result = MatchClauseSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					result = MatchTermSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					result = MatchTermBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result = MatchValueSegments((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 0:
					result = MatchValueBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which binder and body apply runs; getcopy copies it into new instances.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not read or stored; only env reaches the base class.
		/// </summary>
		public RuleClosure5(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the binder chosen by closureid and, on success, runs the matching body
		/// in env adjoined with the new frame. If the binder returns the empty stream, the result
		/// depends on exp.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable maybeEnv = null;
			switch ( closureid )
			{
				case 3:
					maybeEnv = BindOneArgument(args, env, globals);
					if ( maybeEnv != KStream.theEmptyStream )
					{
						result = RunStatements(env.adjoin((Frame) maybeEnv.getHead()), globals);
					}
					break;
				case 2:
					maybeEnv = BindSingleValue(args, env, globals);
					if ( maybeEnv != KStream.theEmptyStream )
					{
						result = ApplyDefinitionChain(env.adjoin((Frame) maybeEnv.getHead()), globals);
					}
					break;
				case 1:
					maybeEnv = BindFirstOperand(args, env, globals);
					if ( maybeEnv != KStream.theEmptyStream )
					{
						result = ResolveFirstOperand(env.adjoin((Frame) maybeEnv.getHead()), globals);
					}
					break;
				case 0:
					maybeEnv = BindOperandSingle(args, env, globals);
					if ( maybeEnv != KStream.theEmptyStream )
					{
						result = ResolveCondition(env.adjoin((Frame) maybeEnv.getHead()), globals);
					}
					break;
			}
			// When binding fails: if exp is SymbolCatalog.EndMarker the result is the empty
			// stream, if it is any other SymbolAtom exp itself is returned, and otherwise an
			// OutOfTheLanguageException is thrown.
			if ( maybeEnv == KStream.theEmptyStream )
			{
				if ( exp == SymbolCatalog.EndMarker )
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom )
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
		/// Gives a new closure with the same closureid bound to the given environment. Passing null
		/// is fine because the constructor does not use globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure5(closureid, env, null);
		}
	}
}

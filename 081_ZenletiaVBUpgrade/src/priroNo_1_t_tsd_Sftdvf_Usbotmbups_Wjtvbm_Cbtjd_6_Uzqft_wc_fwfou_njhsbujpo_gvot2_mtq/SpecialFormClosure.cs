/*
 * Implements several pattern-matched rules, chosen by closureid, that record scroll-change flags
 * per component and then turn each recorded entry into a VB Sub declaration for that component's
 * Scroll event. Rule 4 matches a (component, ChangeName) call and updates the shared
 * RubyEventScrollChangeFlags segment of EPair(name, value) entries: it rewrites the first entry
 * for that component or, if there is none, appends a new one. Rule 2, called with no arguments,
 * maps rule 3 over that segment, flattens the generated declarations into Result and then empties
 * the segment, so only entries recorded before it runs are processed. Rule 3 destructures one
 * entry and builds its handler; rules 1 and 0 return three for the argument pairs (2 1) and (1 2).
 * Lazy continuations created during the segment search and the condition tests come back through
 * call, keyed by the label given when they were created.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {

/// <summary>
/// A ClosureAtom whose behaviour is picked by closureid in apply; every matcher signals failure by
/// returning the KStream.theEmptyStream singleton, and every success returns the binding frame
/// itself, which apply reads back through getHead.
/// </summary>
[Serializable]
public class SpecialFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

	/// <summary>
	/// Matcher for rule 4. It succeeds only for exactly two arguments whose second one equalp the
	/// ChangeName constant, and binds CompName to the first one; any other length or second value
	/// returns the empty-stream singleton.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool _tmp135948 = ! (exp.Length() == 2);
		if (!_tmp135948) {
			// CompName is bound before the second argument is tested; if that test fails the frame
			// is dropped, so the early binding leaves no trace.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			_tmp135948 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ChangeName);
			if (!_tmp135948) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
				return cframe;
			}
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point used by apply once the frame from ParseDefineForm has been adjoined, so CompName
	/// is visible in env here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateDefineBody(env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Builds the term EPair(CompName, current flags segment) and keeps its first solution, so
		// the matchers below see the component name and the whole recorded list as one pair.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ctx = env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.RubyEventScrollChangeFlags).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// First looks for an existing entry for this component. Failure is detected only by
		// reference equality with the empty-stream singleton, which every matcher in this chain
		// returns on a mismatch.
		bool _tmp135952 = (object) (rule = MatchAssertionExpression(ctx, tframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!_tmp135952) {
			// Only the first solution is used, which is the leftmost entry whose name equalp
			// CompName; the frame carries Name, S0 (entries before it), Value and S1 (entries
			// after it).
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rule.getHead());
			// Rebuilds the segment as S0, then EPair(Name, AndScrollChange applied to Value and
			// OneInt), then S1, so entries before and after the match keep their order. Example:
			// flags [EPair(A,2), EPair(B,1)] with CompName B gives S0 = [EPair(A,2)], Value 1, S1
			// empty, and the last entry becomes EPair(B, AndScrollChange of 1 and 1).
			return env.setVariable(Symbols.RubyEventScrollChangeFlags, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.S0).crossAppend(env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.AndScrollChange).apply(env.lookupVariable(Symbols.Value).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		} else {
			// No entry names this component, so the pair is matched again as a whole to get S0
			// bound to the full list for appending.
			_tmp135952 = (object) (rule = MatchSingleAssertion(ctx, tframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!_tmp135952) {
				// The frame from MatchSingleAssertion binds only Name and S0.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rule.getHead());
				// Appends EPair(Name, OneInt) after every existing entry. Example: flags
				// [EPair(A,2)] with CompName C become [EPair(A,2), EPair(C,1)].
				return env.setVariable(Symbols.RubyEventScrollChangeFlags, env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.S0).crossAppend(env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.Name).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			} else {
				// Reached only when ctx is not an EPair with a name and a single segment argument;
				// the flags stay unchanged and nil is returned.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
	}
	/// <summary>
	/// Accepts exp only when wfeFunctorCheckExpression recognises it as an EPair term, then hands
	/// the arguments after the functor to MatchAssertionArguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.EPair)) != null) {
			return MatchAssertionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Binds Name to the first argument and requires exactly one more argument, which must be a
	/// segment; an empty list, a lone name or more than two arguments all fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135954 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!_tmp135954) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Fails when nothing follows the name or when more than one element follows it.
		_tmp135954 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!_tmp135954) {
			// The single remaining element is the candidate segment.
			return MatchSegmentArgument(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Only a SegmentAtom can supply the list of entries; any other value fails the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
			return BindSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Passes the segment's list both as the position and as the origin.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindSegmentWithFrame(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S0 to a segment starting at exp with end nil, which covers the whole entry list, and
	/// returns the extended frame as the single solution; iseg is not read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Same EPair functor check as MatchSingleAssertion, but continues into the search for an entry
	/// whose name matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.EPair)) != null) {
			return MatchAssertionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Mirrors MatchAssertionArguments: binds Name to the first argument, requires exactly one
	/// following element and passes it to the segment search.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135962 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!_tmp135962) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// Fails when nothing follows the name or when more than one element follows it.
		_tmp135962 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!_tmp135962) {
			return MatchTailSegment(exp.car, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// A non-segment argument fails; a segment's elements are searched entry by entry.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
			return BindTailSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts the search at the head of the list, with iseg remembering where the S0 prefix begins.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return ExpandSegmentSequence(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Searches the entry list left to right for an element matching EPair(Name, Value). S0 is a
	/// segment from iseg up to the current position, so it always holds exactly the elements before
	/// the candidate. On the first hit, the solutions for that element are returned interleaved
	/// with a promise (label 5) that restarts the search after it, so later matches stay available
	/// lazily; with no hit the empty-stream singleton is returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Keeps the frame as it was before S0 is added, so a resumed search can bind a fresh
		// prefix instead of stacking a second S0.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame _pl_frame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable _pl_res = null;
		// Start and end are the same position at first, so the prefix is empty until an element is
		// skipped.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom _pl_seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) _pl_seg));
		while ( ! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
			{
				// The current element is tried with the frame that already holds S0; the empty
				// singleton means its name differs or it is not an EPair.
				bool _tmp135957 = (object) (_pl_res = ExpandFirstItem(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!_tmp135957) {
					// state holds the matched position; call label 5 resumes from its cdr with the
					// same iseg and the saved frame, so the resumed prefix includes the element
					// just matched.
					return _pl_res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new Object[] {exp, iseg, _pl_frame, env, globals}));
				} else {
					exp = exp.cdr;
					// Mutates the segment already bound as S0 in cframe, so the next attempt sees
					// a prefix one element longer without rebinding. Example: after skipping
					// EPair(A,2), S0 covers [EPair(A,2)].
					_pl_seg.setEnd(exp);
				}
			}
		}
		// exp is nil here, so this returns the empty-stream singleton and the caller treats the
		// search as failed.
		return ExpandFirstItem(exp, cframe, env, globals);
	}
	/// <summary>
	/// Matches the head element and, for each resulting frame, runs label 4 with the rest of the
	/// list so that S1 is bound to everything after the match; a nil list yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil? ExpandExpressionItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals})): Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Reached through label 4 with the list tail that follows the matched element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return BindSegmentEntry(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds S1 to a segment from exp to the end of the list; when the match was the last element,
	/// exp is nil and S1 is empty.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Each element must itself be an EPair term; other elements fail here and the search moves
	/// past them.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.EPair)) != null) {
			return MatchLetBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs exactly two arguments: the first must equalp the Name already bound in cframe and the
	/// second is bound as Value. Example: with Name B, EPair(B,1) binds Value to 1 while EPair(A,2)
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135964 = ! (exp.Length() == 2);
		if (!_tmp135964) {
			_tmp135964 = cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car);
			if (!_tmp135964) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
				// Value is added to the same frame, so the result keeps Name and S0 alongside it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 2 body. It defines CompName as nil so the binding exists in this environment before the
	/// per-entry closures built over it set it; defines IndexName as the IndexName constant when
	/// IsNull of Get on CurrentClassDefinition with that constant is not FALSE, otherwise
	/// IndexRenamedName; then stores in Result the SegmentFlatten of MapSegment applying a new rule
	/// 3 closure to every flags entry. Each step is forced so its effect exists before the next
	/// step reads it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProgramForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.IndexName, env.lookupVariable(Symbols.IsNull).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.CurrentClassDefinition)).apply(CachedConstants.CompoundSlot052 ?? (CachedConstants.CompoundSlot052 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.IndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedConstants.IndexName: (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedConstants.IndexRenamedName)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure(3, env, globals).crossCons(env.lookupVariable(Symbols.RubyEventScrollChangeFlags).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		// The flags segment is emptied only after the map has read it, so a later run of rule 2
		// sees only entries recorded after this one.
		env.setVariable(Symbols.RubyEventScrollChangeFlags, env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
		// Returns the flattened declarations by lookup rather than from a local.
		return env.lookupVariable(Symbols.Result);
	}
	/// <summary>
	/// Matcher for rule 3: accepts exactly one argument and binds it as X; an empty list or two or
	/// more arguments fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool _tmp135963 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if (!_tmp135963) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Entry point used by apply once X has been adjoined.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return EvaluateSingleArgumentBody(env, globals);
	}
	/// <summary>
	/// Destructures the entry held in X: an EPair with a name and flags leads to the handler
	/// declaration, and anything else produces an empty Segment instead of a declaration.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp reverse = env.lookupVariable(Symbols.X).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The empty-stream singleton, compared by reference, marks an entry that is not an EPair
		// of two values.
		bool _tmp135958 = (object) (rule = MatchExpressionHead(reverse, tframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!_tmp135958) {
			// The adjoined frame supplies ControlName and EventFlags to EvaluateBodyForms.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rule.getHead());
			return EvaluateBodyForms(env, globals);
		} else {
			// The fallback adjoins an empty frame, so the empty Segment is built with no new
			// bindings.
			rule = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) rule.getHead());
			return env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
	}
	/// <summary>
	/// Builds a VB Sub declaration for the component's Scroll event from ControlName and
	/// EventFlags. The handler is named CompName followed by ScrollUnderscoreName, takes a sender
	/// and an event-args parameter, and its body switches on the event argument's TypeName to call
	/// the component's existing handlers. The finished declaration is stored in Result, reported
	/// through CollectEventHandlerInformationForCsharp and returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// CompName is set rather than defined, so the binding from EvaluateProgramForm is updated;
		// EventName and the Handles clause use this possibly renamed name, while the call targets
		// below are built from ControlName.
		env.setVariable(Symbols.CompName, env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.ControlName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.IsControlArray, env.lookupVariable(Symbols.IsControlArrayCheck).apply(env.lookupVariable(Symbols.ControlName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.EventName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CompName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ScrollUnderscoreName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		// Modifier and return type are built by applying their constructors to an empty argument
		// list.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable modifier = env.lookupVariable(Symbols.PrivateModifier).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnType = env.lookupVariable(Symbols.VoidSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		// The handler name is the EventName defined just above.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlerName = env.lookupVariable(Symbols.EventName);
		// Sender parameter: VbArg with FALSE, the type built from ObjectTypeName and the name
		// EventSenderName.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderArgument = env.lookupVariable(Symbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot062 ?? (CachedConstants.CompoundSlot062 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.ObjectTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.EventSenderName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		// Event-args parameter: VbArg with FALSE, the type built from ScrollEventArgsTypeName and
		// the name EventArgsVarName.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventArgsArgument = env.lookupVariable(Symbols.VbArgSymbol).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(CachedConstants.CompoundSlot051 ?? (CachedConstants.CompoundSlot051 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.ScrollEventArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.EventArgsVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		// parameters lists the sender first and the event args second; emptySegment fills the
		// VbSubDecl position between parameters and body.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(Symbols.Segment).apply(senderArgument.crossCons(eventArgsArgument.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptySegment = env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexDeclaration;
		// For a control array the body starts by declaring IndexName as an Integer set from a call
		// to ArrayIndexOfName with the array and the sender; otherwise an empty segment is used,
		// which the crossAppend in body splices away.
		if (env.lookupVariable(Symbols.IsControlArray).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexType = env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexOfFunction = env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot050 ?? (CachedConstants.CompoundSlot050 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.ArrayIndexOfName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The array is referred to by CompName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlArray = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.CompName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sender = env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot049 ?? (CachedConstants.CompoundSlot049 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.EventSenderName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			indexDeclaration = env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.IndexName).crossCons(indexType.crossCons(env.lookupVariable(Symbols.CallSymbol).apply(indexOfFunction.crossCons(controlArray.crossCons(sender.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		} else {
			// Empty segment so the body holds only the switch.
			indexDeclaration = env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		// The switch subject is the TypeName member of the event-args variable.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable scrollType = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 ?? (CachedConstants.CompoundSlot048 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.EventArgsVarName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot047 ?? (CachedConstants.CompoundSlot047 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.TypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable thumbTrackCase;
		// The ThumbTrack case is emitted when EventFlags equals 2, or, through the label 1
		// reduction, when it equals 3. Example: with flags 3 the first test gives FALSE, label 1
		// replaces it with the test against 3, and label 0 returns that true result.
		if (env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventFlags).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.TwoInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] {env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable caseLabel = env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot046 ?? (CachedConstants.CompoundSlot046 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.ThumbTrackTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The target handler name is ControlName followed by ScrollRenamedSuffix.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetHandler = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ScrollRenamedSuffix).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// A control array passes IndexName first; otherwise an empty segment, spliced by
			// crossAppend, leaves the new value as the only argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexArgument = env.lookupVariable(Symbols.IsControlArray).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals): env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.IndexName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// The call's last argument is the NewValueName member of the event-args variable.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValue = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 ?? (CachedConstants.CompoundSlot048 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.EventArgsVarName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot045 ?? (CachedConstants.CompoundSlot045 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.NewValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// The case body is a sequence holding that single call.
			thumbTrackCase = env.lookupVariable(Symbols.CaseSymbol).apply(caseLabel.crossCons(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(targetHandler.crossCons(indexArgument.crossAppend(newValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} else {
			// Without the ThumbTrack condition the case is an empty segment, so the switch holds
			// at most the EndScroll case.
			thumbTrackCase = env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable endScrollCase;
		// The EndScroll case is emitted when EventFlags equals 1, or through the label 3 reduction
		// when it equals 3; so flags 3 produce both cases, flags 2 only ThumbTrack and flags 1
		// only EndScroll.
		if (env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventFlags).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] {env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable caseLabel = env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot044 ?? (CachedConstants.CompoundSlot044 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.EndScrollTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Calls ControlName followed by ChangeUnderscoreName, with the same index and
			// new-value arguments as the ThumbTrack case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetHandler = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.ControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ChangeUnderscoreName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexArgument = env.lookupVariable(Symbols.IsControlArray).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals): env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.IndexName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValue = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot048 ?? (CachedConstants.CompoundSlot048 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.EventArgsVarName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot045 ?? (CachedConstants.CompoundSlot045 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (CachedConstants.NewValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			endScrollCase = env.lookupVariable(Symbols.CaseSymbol).apply(caseLabel.crossCons(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(targetHandler.crossCons(indexArgument.crossAppend(newValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} else {
			// Empty when EventFlags is neither 1 nor 3.
			endScrollCase = env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		// The body is the optional index declaration followed by one switch whose cases are
		// ThumbTrack then EndScroll; absent parts are empty segments that crossAppend splices out.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(Symbols.SeqSymbol).apply(indexDeclaration.crossAppend(env.lookupVariable(Symbols.SwitchSymbol).apply(scrollType.crossCons(thumbTrackCase.crossAppend(endScrollCase.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		// When IsControlArrayCheck on CompName is FALSE, the Handles clause takes the single
		// string CompName, DotSeparator and ScrollName joined; otherwise it takes the list from
		// GenerateCtrlArrayHandlers for CompName and ScrollName.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlesClause = env.lookupVariable(Symbols.IsControlArrayCheck).apply(env.lookupVariable(Symbols.CompName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(Symbols.HandlesSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CompName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.DotSeparator).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ScrollName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals): env.lookupVariable(Symbols.HandlesSymbol).apply(env.lookupVariable(Symbols.GenerateCtrlArrayHandlers).apply(env.lookupVariable(Symbols.CompName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ScrollName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.VbSubDeclSymbol).apply(modifier.crossCons(returnType.crossCons(handlerName.crossCons(parameters.crossCons(emptySegment.crossCons(body.crossCons(handlesClause.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals))).forceAllSolutions();
		// Reports the declaration, the component name, the event name, ScrollEventHandlerTypeName
		// and the event name again, forced so the report happens before the result is returned.
		env.lookupVariable(Symbols.CollectEventHandlerInformationForCsharp).apply(env.lookupVariable(Symbols.Result).crossCons(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ScrollEventHandlerTypeName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).forceAllSolutions();
		return env.lookupVariable(Symbols.Result);
	}
	/// <summary>
	/// Label 3 continuation, applied to each result of the test EventFlags equals 1. A symbolic
	/// result cannot be decided and throws; FALSE is replaced by the test EventFlags equals 3,
	/// whose results pass through label 2; any other value is returned as the true result. Together
	/// the chain is non-FALSE when the flags are 1 or 3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135967 = ! arg.symbolicP();
		if (!_tmp135967) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		_tmp135967 = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		if (!_tmp135967) {
			return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventFlags).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ThreeInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] {env, globals}));
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Label 2 ends the chain started by label 3: it throws on a symbolic value and otherwise
	/// returns its argument, FALSE included.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135970 = ! arg.symbolicP();
		if (!_tmp135970) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		_tmp135970 = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		if (!_tmp135970) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Label 1 has the same shape as label 3 but serves the ThumbTrack test: FALSE is replaced by
	/// the test EventFlags equals 3, reduced by label 0, so the chain is non-FALSE when the flags
	/// are 2 or 3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionToEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135973 = ! arg.symbolicP();
		if (!_tmp135973) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		_tmp135973 = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		if (!_tmp135973) {
			return env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.EventFlags).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ThreeInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] {env, globals}));
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Label 0 ends the chain started by label 1: it throws on a symbolic value and otherwise
	/// returns its argument, FALSE included.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		bool _tmp135976 = ! arg.symbolicP();
		if (!_tmp135976) {
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		_tmp135976 = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		if (!_tmp135976) {
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		} else {
			return arg;
		}
	}
	/// <summary>
	/// Pattern for rule 3: an EPair term, whose arguments go on to MatchBindingPair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.EPair)) != null) {
			return MatchBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly two arguments and binds the first as ControlName and the second as
	/// EventFlags, in that order. Example: EPair(B,3) gives ControlName B and EventFlags 3.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ControlName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventFlags, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Matcher for rule 1: succeeds with no bindings only when the arguments are exactly 2 then 1,
	/// each compared with equalp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseConditionPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool _tmp135978 = ! (exp.Length() == 2);
		if (!_tmp135978) {
			_tmp135978 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.TwoInt);
			if (!_tmp135978) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
				_tmp135978 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt);
				if (!_tmp135978) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					return cframe;
				}
			}
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 1 result is the constant ThreeInt whatever the environment holds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTrueValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return CachedConstants.ThreeInt;
	}
	/// <summary>
	/// Matcher for rule 0: succeeds with no bindings only when the arguments are exactly 1 then 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAlternatePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		bool _tmp135981 = ! (exp.Length() == 2);
		if (!_tmp135981) {
			_tmp135981 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt);
			if (!_tmp135981) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				exp = exp.cdr;
				_tmp135981 = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.TwoInt);
				if (!_tmp135981) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					exp = exp.cdr;
					return cframe;
				}
			}
		} else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Rule 0 result is also ThreeInt, so (1 2) and (2 1) give the same value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFalseValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return CachedConstants.ThreeInt;
	}
	/// <summary>
	/// Resumes deferred work created by GenericPromise and GenericInternalFunction: label is the
	/// number given at creation, state holds the captured values in the order they were packed, and
	/// arg is the solution being mapped. Labels 4 to 0 use arg; label 5 does not.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label) {
			case 5 :
				// Steps past the element that matched before resuming, so that element is not
				// matched twice while the saved frame and iseg let S0 be rebuilt from the original
				// start.
				result = ExpandSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			case 4 :
				// arg is a frame produced by MatchLetBinding for one matched element, and state[0]
				// is the tail after that element.
				result = ExpandSegmentEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 3 :
				// Labels 3 to 0 reduce condition results; labels 3 and 1 may start a second test
				// that ends in labels 2 and 0.
				result = ReduceConditionTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 2 :
				result = ReduceConditionFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 1 :
				result = ReduceConditionToEmpty(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 0 :
				result = ReduceConditionToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
		}
		return result;
	}
	/// <summary>
	/// Selects the rule apply runs: 4 records a flag entry, 3 builds one handler, 2 processes all
	/// entries, and 1 and 0 match fixed number pairs.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored; only env reaches the base class.
	/// </summary>
	public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Runs the rule chosen by closureid: a matcher builds bindings from args and, on success, the
	/// matching body runs in env extended by them. After a failed match the exp argument decides
	/// the outcome: CallXOperator gives the empty stream, any other symbol is returned unchanged,
	/// and any other value throws OutOfTheLanguageException.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingResult = null;
		bool test;
		switch (closureid) {
			case 3 :
				// Each matcher returns either the singleton empty stream or a frame, so getHead on
				// success yields the Frame to adjoin.
				bindingResult = ParseSingleArgument(args, env, globals);
				test = bindingResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test) {
					result = EvaluateSingleArgumentForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingResult.getHead()), globals);
				}
				break;
			case 4 :
				bindingResult = ParseDefineForm(args, env, globals);
				test = bindingResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test) {
					result = EvaluateDefineForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingResult.getHead()), globals);
				}
				break;
			case 2 :
				// Rule 2 accepts only an empty argument list; any argument makes it fail.
				test = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!test) {
					// No bindings are needed, so an empty frame is adjoined.
					bindingResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = EvaluateProgramForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingResult.getHead()), globals);
				} else {
					bindingResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 1 :
				bindingResult = ParseConditionPattern(args, env, globals);
				test = bindingResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test) {
					result = GetTrueValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingResult.getHead()), globals);
				}
				break;
			case 0 :
				bindingResult = ParseAlternatePattern(args, env, globals);
				test = bindingResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!test) {
					result = GetFalseValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingResult.getHead()), globals);
				}
				break;
		}
		// bindingResult is compared by reference with the empty-stream singleton, so only a failed
		// match reaches this branch; a body that itself returns an empty stream does not.
		test = bindingResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if (!test) {
			// Checked before the symbol test, so CallXOperator yields the empty stream even though
			// it may also be a symbol.
			test = exp != Symbols.CallXOperator;
			if (!test) {
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				test = ! (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
				if (!test) {
					result = exp;
				} else {
					// A non-symbol exp that no rule matched cannot be handled here.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Copies keep the closure id but bind to the given env; passing null for globals loses nothing
	/// because the constructor does not store it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
		return new SpecialFormClosure(this.closureid, env, null);
	}
}
}

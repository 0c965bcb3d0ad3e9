/*
 * Splits the characters of a string argument at a marker element, then assigns values derived from
 * the two parts and builds a result expression from them. ProcessFunctorArgs accepts an expression
 * with functor PatternSymbols.m137814 and exactly one argument. ExpandElement turns a string
 * argument into a character list, and MatchSequence with MatchRest binds the characters before the
 * marker SyntaxConstants.m137794 under z1137809 and those after it under z1137799. Results travel
 * as lazy Flowable streams: a returned Frame is a success, KStream.theEmptyStream is failure, and
 * numbered GenericInternalFunction and GenericPromise continuations carry the next steps.
 * PrepareQuery, RunQuery and RunExtendedQuery read those same symbols from env, assign derived
 * variables in a fixed order and choose a branch by the shape of a computed tree body.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Binds the whole list exp under z1137819 by passing exp as both arguments of
	/// BindSegmentVariable.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
return this.BindSegmentVariable(exp, exp, cframe, env, globals);
		}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The segment runs from exp to Compound.nil, so it covers the entire remaining list. The
		// frame returned by addBinding is the single success result.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137819, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
return cframe;
		}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// wfeFunctorCheckExpression yields non-null only for an expression headed by m137814. That
		// result replaces exp and is cast to Compound, so its cdr is the argument list.
		if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814))) != null)
		{
			return this.MatchSingleElement2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Proceeds only for a list of exactly one element. For example, (x) goes on to
		// ExpandElement(x), while nil or (x y) fail with the empty stream.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return this.ExpandElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).car, cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;
		stream = this.MatchStringChars((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals);
		// Continuation 80 runs over each frame the string match yields, with exp, env and globals
		// captured for it.
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 80, new object[]{exp, env, globals}));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Binds exp under m137890 and succeeds with the extended frame.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m137890, exp));
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only a StringAtom can match. Any other atom or compound fails here.
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return this.MatchCharSequence2(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
// Start and current position are the same list, so the prefix segment begins empty.
return this.MatchSequence(exp, exp, cframe, env, globals);
		}
	/// <summary>
	/// Finds the split point by trying a marker at each position, growing the prefix segment by one
	/// element per failed try. For example, with chars (a b M c), where M is the marker, a and b
	/// fail and the segment becomes (a b); at M, MatchRest((c)) succeeds. With (a M b M c), the
	/// first M fails because MatchRest sees a second marker, so the split lands at the last marker:
	/// prefix (a M b), rest (c).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Kept without the z1137809 binding. Promise 79 gets this frame, not cframe with the
		// mutable segment.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe=cframe;

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

		// The binding holds the segment object itself, so the setEnd calls below change what the
		// bound value covers.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137809, segment));

		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{			
			if ((stream = this.SkipLeadingMarker3(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first success is returned at once. Promise 79, given the current position,
				// is interleaved with it to supply any further solutions lazily.
				return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 79, new object[]{exp, iseg, oldframe, env, globals}));
			}
			else 
			{
				exp = exp.cdr;

				// The prefix now ends at the new position, one element longer than before.
				segment.setEnd(exp);
			}
		}
		// Here exp is nil, and SkipLeadingMarker3 fails on nil, so a list with no usable marker
		// yields the empty stream.
		return this.SkipLeadingMarker3(exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingMarker3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Succeeds only when the list is non-empty and its first element equals the marker. The
		// marker itself is dropped and belongs to neither segment.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SyntaxConstants.m137794)))
		{
exp=exp.cdr;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		// The rest is passed as both start and current position, so the suffix segment starts just
		// after the marker.
		return this.MatchRest(exp, exp, cframe, env, globals);
		}
	/// <summary>
	/// Binds z1137799 to the part after the marker and accepts it only when that part holds no
	/// further marker. For example, for (c) the loop passes c, the segment grows to (c), and
	/// MatchEnd(nil) succeeds. For (b M c), the scan stops at M and fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream =null;
		// The per-element checks receive this frame, which lacks the z1137799 binding; cframe,
		// which has it, is what succeeds.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe=cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137799, segment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{			
			// CheckEmptyMarker succeeds for an element that is not the marker.
			if ((stream = this.CheckEmptyMarker(exp.car, oldframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if (stream.isSingletonStream())
				{
					// A single-frame result replaces oldframe and the scan continues in place.
					oldframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead();
				}
				else 
				{
					// A result with several frames hands the remaining scan to continuation 78 for
					// each one, with the already-advanced position.
					return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 78, new object[]{exp, iseg, env, globals}));
				}
			}
			else 
			{
				// The element is a marker and exp is still non-nil, so MatchEnd returns the empty
				// stream and this split is rejected.
				return this.MatchEnd(exp, cframe, env, globals);
			}
			// Extends the suffix segment past the element just accepted.
			segment.setEnd(exp);
		}
		// The loop only exits with exp nil, so this succeeds with cframe carrying both segment
		// bindings.
		return this.MatchEnd(exp, cframe, env, globals);
	}
	/// <summary>
	/// Inverts MatchMarker: a marker element fails, and any other element succeeds with the
	/// unchanged frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(this.MatchMarker(exp, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Succeeds with the frame only at the end of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds with the unchanged frame when exp equals the marker under equalp.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp).equalp(SyntaxConstants.m137794)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;
		stream = this.MatchInterleaved((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals);
		// Each frame from MatchInterleaved is passed to continuation 77, with exp, env and globals
		// captured.
		return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 77, new object[]{exp, env, globals}));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Binds exp under z1137765 and succeeds with the extended frame.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137765, exp));
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe=cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;
		stream = this.MatchSymbolRef((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, cframe, env, globals);
		// The MatchSymbolRef results are interleaved with the solutions of promise 76. The promise
		// is given oldframe, the frame as it was on entry.
		return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 76, new object[]{exp, oldframe, env, globals}));
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts either the bare symbol z1137863 or a typed expression whose inner expression
		// equals it. Anything else fails.
		if (!(exp.equalp(PatternSymbols.z1137863) || exp.typedExpressionp() && exp.getExpression().equalp(PatternSymbols.z1137863)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same test as MatchVariableRef, but for the symbol m137822.
		if (!(exp.equalp(PatternSymbols.m137822) || exp.typedExpressionp() && exp.getExpression().equalp(PatternSymbols.m137822)))
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return cframe;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PrepareQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Replaces z1137819 with the result of the function bound to z1138041, applied to a
		// one-argument list holding z1137819's current value. Each setVariable stream is forced on
		// the spot because the lines below read the variables it sets.
		env.setVariable(PatternSymbols.z1137819, env.lookupVariable(PatternSymbols.z1138041).apply(env.lookupVariable(PatternSymbols.z1137819).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// z1137783 gets the prefix segment bound by MatchSequence, passed through the function
		// bound to m137832.
		env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// m137784 gets the suffix segment bound by MatchRest, converted by the same function.
		env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// RunQuery relies on the assignments above already being made.
		return this.RunQuery(env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Builds the tree body by applying the function bound to z1138049 to two arguments:
		// m137824's value and the converted prefix. Only the head of the result is used.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp treeBody = env.lookupVariable(PatternSymbols.z1138049).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;
		// Every pattern test starts from an empty frame, so the bindings it reports come only from
		// matching treeBody.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil;
		// The three tests are tried in order and the first success wins, so this order sets the
		// priority when treeBody fits more than one. Only the head frame of the successful stream
		// is adjoined to env for its branch method.
		if ((stream = this.z1138433((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)treeBody, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead());
			return this.m138434(env, globals);
		}
		else if ((stream = this.m138464((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)treeBody, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead());
			return this.z1138465(env, globals);
		}
		else if ((stream = this.z1138471((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)treeBody, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead());
			return this.m138472(env, globals);
		}
		else 
		{
			// When no test matches, env is still adjoined, using PairFrame.nil, before
			// RunExtendedQuery runs, so this branch also continues in an extended env.
			stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead());
			return this.RunExtendedQuery(env, globals);
		}
		}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExtendedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// m137784 is reassigned from the function bound to m138102, applied to four arguments in
		// this order: the converted prefix, m137824's value, and the converted suffix twice.
		env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
		// z1137783 is reassigned from the function bound to m138104, applied to the converted
		// prefix and to the function bound to z1138367 applied to m137824's value. This overwrites
		// the value PrepareQuery gave it.
		env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138367).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
		// m138010 first takes z1137783's new value. The next statement tests z1137783 against
		// SyntaxConstants.z1138113 through z1137969 and continuation 75. When the head is
		// Globals.FALSE, m138010 becomes z1137899 applied to m137824's value and m137814 applied
		// to m138010's current value, which is the value copied from z1137783 just above. Any
		// other head sets m138010 to m137824's value.
		env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.z1137783)).forceAllSolutions();
		(env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138113).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 75, new object[]{env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138010).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : env.setVariable(PatternSymbols.m138010, env.lookupVariable(PatternSymbols.m137824))).forceAllSolutions();
		// The result stream is z1137863 applied to three arguments. The first is z1137899 applied
		// to m137824's value and to m137814 of m138114(z1137783, z1138115, m137784). The other two
		// are m138010's and m137834's values. These values must already be assigned by the
		// statements above.
		return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138115).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m138010).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
	/// <summary>
	/// Reduces one condition value: a symbolic value aborts, a value other than Globals.FALSE is
	/// itself the result, and FALSE triggers a further test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A symbolic condition cannot be decided here, so evaluation stops with
		// UnknownErrorException instead of returning a stream.
		if (arg.symbolicP())
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		else 
		{
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return arg;
			}
			else 
			{
				// On FALSE, z1137783 is tested against SyntaxConstants.m138112 through z1137969,
				// and each result is passed to continuation 74.
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m138112).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 74, new object[]{env, globals}));
			}
		}
	}
	/// <summary>
	/// Same reduction as ReduceCondition. The only differences are the constant tested on FALSE and
	/// the continuation used.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (arg.symbolicP())
		{
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		else 
		{
			if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return arg;
			}
			else 
			{
				// On FALSE, the test uses SyntaxConstants.z1138111, and each result is passed to
				// continuation 73.
				return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138111).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 73, new object[]{env, globals}));
			}
		}
	}
}
}

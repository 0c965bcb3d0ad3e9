/*
 * Matches a rule form whose functor is PatternSymbols.z1137899 and whose second argument is a
 * quoted string, then splits that string's characters into a leading segment, one
 * SyntaxConstants.m137794 character and a trailing segment, and binds the pieces in a Frame. Every
 * matcher takes the current position plus a frame. It returns KStream.theEmptyStream on failure,
 * or otherwise a Flowable of frames, where a Frame itself stands for a single solution; callers
 * compare results with theEmptyStream by reference. ApplyRule reads the same symbols from an
 * Environment and converts the bound segments. DispatchRule then tries MatchFunctorArguments and
 * MatchCallPattern in that order, and a MatchCallPattern match leads to RewriteCallRule. Each
 * setVariable result is forced with forceAllSolutions before the next statement runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// wfeFunctorCheckExpression returns null for anything that is not a compound headed by
	/// PatternSymbols.z1137899, and that null becomes the empty stream here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRulePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z1137899)) != null)
		{
			// Only the argument list (cdr) goes on, together with the caller's frame.
			return MatchRulePatternArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Requires exactly two arguments. The first is bound to PatternSymbols.m137824 whatever its
	/// shape, and the second must be a quoted pattern. With one argument the second test sees nil
	/// and fails; with three, exp.cdr is not nil and it fails too.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRulePatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if(!condVar1)
		{
			// The binding is added before the second argument is checked, and the extended frame
			// leaves this method only along the success path.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m137824,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// condVar1 is true, meaning failure, when nothing follows the first argument or when more
		// than one element follows it.
		condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if(!condVar1)
		{
			return MatchQuotedPattern(exp.car,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts only a compound headed by PatternSymbols.m137814 and passes its argument list to
	/// MatchQuotedPatternBody.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m137814)) != null)
		{
			return MatchQuotedPatternBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// This is the same exactly-one-element test as in MatchRulePatternArguments: nil fails,
		// and so does a list with a second element.
		var condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if(!condVar1)
		{
			return MatchPatternString(exp.car,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		res = MatchPatternCharacters(exp,cframe,env,globals);
		// Every frame the character matcher yields goes through the internal function with index
		// 34 on this closure, which captures the original string expression, env and globals.
		return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[]{exp,env,globals})));
	}
	/// <summary>
	/// Binds PatternSymbols.m137890 to exp in the given frame and returns that frame as a
	/// one-solution result, so it has no failing path.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m137890,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
	}
	/// <summary>
	/// Non-string expressions fail. A StringAtom is turned into its character list so the segment
	/// matchers can walk it one cons cell at a time.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchPatternSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts the leading-segment scan with the character list as both the current position and
		// the segment start.
		return MatchLeadingSegment(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Scans left to right for a delimiter position at which the rest of the pattern matches,
	/// binding PatternSymbols.z1137809 to the characters passed over.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// cframe0 is the frame before the segment binding is added, and it is the one captured by
		// the promise below.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// The SegmentAtom starts at iseg with its end at exp, and it is the same object placed in
		// the binding, so each setEnd below grows the bound value without rebinding.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom quote = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137809,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)quote));
		while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// MatchDelimiter fails unless the current character is the delimiter and the remainder
			// forms a valid trailing segment, so a delimiter followed by a bad tail lets the scan
			// continue.
			if((object)(res = MatchDelimiter(exp,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first success is returned at once, interleaved with a GenericPromise (index
				// 33) that captures this position, iseg, the unbound frame cframe0, env and
				// globals, so the stream can carry alternatives beyond this one.
				return res.interleave((new Zenletia.Kablok.Runtime.utils.GenericPromise(this,33,new object[]{exp,iseg,cframe0,env,globals})));
			}
			exp = exp.cdr;
			// For characters a, b, D, c with D equalp SyntaxConstants.m137794, the end moves to b
			// and then to D, where MatchDelimiter succeeds and the bound segment runs from a up to
			// D.
			quote.setEnd(exp);
		}
		// This is reached only when no delimiter position matched. exp is nil here, so
		// MatchDelimiter returns the empty stream, and a list with no delimiter, including an
		// empty list, never matches.
		return MatchDelimiter(exp,cframe,env,globals);
	}
	/// <summary>
	/// Consumes exactly one delimiter character and starts the trailing segment right after it; nil
	/// or any other character fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m137794);
		if(!condVar1)
		{
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		// The position just after the delimiter serves as both the start and the current end of
		// the trailing segment.
		return MatchTrailingSegment(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds PatternSymbols.z1137799 to everything from iseg to the end of the list and succeeds
	/// only if none of those characters is the delimiter.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// cframe0 is the frame without the trailing-segment binding. Each character test runs
		// against it, while the final result is built from cframe, which carries the binding.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom quote = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.z1137799,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)quote));
		while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			// MatchNonDelimiter returns cframe0 itself for an ordinary character and the empty
			// stream for the delimiter.
			if((object)(res = MatchNonDelimiter(exp.car,cframe0,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// A singleton result is unwrapped with getHead and the loop continues in place.
				// Otherwise the remaining list and iseg go to internal function 32 for each frame,
				// and the loop ends there.
				var condVar1 =res.isSingletonStream();
				if(!condVar1)
				{
					return res.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[]{exp,iseg,env,globals})));
				}
				else
				{
					cframe0 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
				}
			}
			else
			{
				// Stopping at a delimiter leaves exp non-nil, so MatchEndOfList2 fails. For
				// example, after the first delimiter in a, D, b, D, c the tail b, D, c is
				// rejected, and MatchLeadingSegment keeps scanning.
				return MatchEndOfList2(exp,cframe,env,globals);
			}
			// The end moves only after a character is accepted, so the bound segment covers the
			// whole tail when the loop exits normally.
			quote.setEnd(exp);
		}
		// exp is nil here, so this returns cframe with the trailing segment bound; for the tail c,
		// d the segment is c, d.
		return MatchEndOfList2(exp,cframe,env,globals);
	}
	/// <summary>
	/// The inverse of MatchDelimiterCharacter: the frame comes back unchanged for any
	/// non-delimiter, and the empty stream for the delimiter.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNonDelimiter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var condVar1 =(object)MatchDelimiterCharacter(exp,cframe,env,globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		if(!condVar1)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else 
		return cframe;
	}
	/// <summary>
	/// Succeeds with the given frame only at the end of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Compares with equalp against SyntaxConstants.m137794, not by reference.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterCharacter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var condVar1 =!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.m137794);
		if(condVar1)
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		else 
		return cframe;
	}
	/// <summary>
	/// Reads PatternSymbols.z1137819, z1137809, z1137799 and m137824 from env, and the last three
	/// are the symbols the matchers above bind. It replaces or defines values in sequence, so each
	/// later step sees the earlier ones, then dispatches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Replaces z1137819 with z1138041 applied to a one-element argument list holding its old
		// value; crossCons onto Compound.nil builds that list.
		env.setVariable(PatternSymbols.z1137819,env.lookupVariable(PatternSymbols.z1138041).apply(env.lookupVariable(PatternSymbols.z1137819).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		// crossAppend onto nil spreads the z1137809 segment into the argument list, so m137832
		// receives the segment's elements, and the result is stored in z1137783.
		env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		// Does the same conversion for the trailing segment under z1137799 and stores it in
		// m137784. The next statement then defines m137824 from ApplyMatchRule before DispatchRule
		// reads it.
		env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(PatternSymbols.m137824,ApplyMatchRule(env,globals))).forceAllSolutions();
		return DispatchRule(env,globals);
	}
	/// <summary>
	/// Builds one term and tries two patterns against it in fixed order, keeping only the first
	/// solution of whichever matches first.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// g3 is the head of z1138049 applied to two arguments: z1137835 applied to m137824, and
		// m137832 applied to the elements of the z1137809 segment.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp g3 = env.lookupVariable(PatternSymbols.z1138049).apply(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
		// Both patterns start from the empty PairFrame, so only the bindings they make themselves
		// reach the adjoined environment.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if((object)(res = MatchFunctorArguments(g3,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			// Only the head frame is adjoined, so any other solutions in res are dropped before
			// ApplyRewriteRule runs.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
			return ApplyRewriteRule(env,globals);
		}
		// This is tried only when MatchFunctorArguments failed, and its first frame feeds
		// RewriteCallRule.
		if((object)(res = MatchCallPattern(g3,cframe,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
			return RewriteCallRule(env,globals);
		}
		// When neither pattern matches, the empty pair frame is adjoined through the same getHead
		// cast, and the value of m137788 is returned.
		res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
		return env.lookupVariable(PatternSymbols.m137788);
	}
	/// <summary>
	/// Runs in the environment DispatchRule extended with the MatchCallPattern frame; m138138 is
	/// the symbol BindLastCallArgument binds.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteCallRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// m137784 gets m138102 applied to four arguments: m138138, z1138103 of m137832 of the
		// m138070 elements, and m137832 of the z1137799 elements, which is computed twice and
		// passed in both the third and fourth positions.
		env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m138138).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
		// z1137783 gets m138104 applied to m137832 of the z1137809 elements and the same z1138103
		// term. Both assignments replace values ApplyRule stored, and both must precede the
		// return, which reads them.
		env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
		// Returns z1137863 applied to three arguments. The first is z1137817 of m137814 of m138114
		// applied to z1137783, SyntaxConstants.z1138115 and m137784. The second is z1137899
		// applied to z1137835 of m137824 and m137814 of z1137783. The third is the value of
		// m137834.
		return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137817).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxConstants.z1138115).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts a compound headed by PatternSymbols.z1138049 and passes its argument list on;
		// other forms fail.
		if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.z1138049)) != null)
		{
			return MatchCallArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Needs at least one argument. The first must be a quoted string matched by
	/// MatchQuotedCallArgument, and the rest of the list goes with each resulting frame to internal
	/// function 31.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if(!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
		{
			return MatchQuotedCallArgument(exp.car,cframe,env,globals).flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,31,new object[]{exp.cdr,env,globals})));
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Succeeds only for a list of exactly one element, binding that element to
	/// PatternSymbols.m138138 and returning the frame; nil, or two or more elements, fail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		var condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if(!condVar1)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PatternSymbols.m138138,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedCallArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Uses the same functor check as MatchQuotedPattern, on PatternSymbols.m137814, and passes
		// on the argument list.
		if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)PatternSymbols.m137814)) != null)
		{
			return MatchQuotedCallArgumentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedCallArgumentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Requires exactly one argument, as MatchQuotedPatternBody does.
		var condVar1 =(object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		if(!condVar1)
		{
			return MatchCallCharacters(exp.car,cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only a StringAtom proceeds, as its character list.
		if((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchCallSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts MatchSegmentRest with the character list as both the position and the segment
		// start, mirroring MatchPatternSegments.
		return MatchSegmentRest(exp,exp,cframe,env,globals);
	}
}
}

/*
 * Rewrites argument lists by pattern matching, with each instance running one of three rules
 * chosen by closureid in apply. The first and third rules search the element list of a SegmentAtom
 * for nested call forms and rebuild the list; the second returns its single argument. Matching is
 * a chain of small methods that each test one part of a form and pass a frame of bindings on.
 * Branching steps are joined by flatmap over GenericInternalFunction, and list scans yield later
 * positions lazily through interleaved GenericPromise objects. Both call back into call(label,
 * ...), and the Build methods read bindings back through an adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	/// <summary>
	/// Serializable closure whose own state here is closureid; the environment goes to the
	/// ClosureAtom base through the constructor, and getcopy rebinds an equal closure to another
	/// environment.
	/// </summary>
	[Serializable()]
	public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Third rule entry. The argument list must hold exactly one element, otherwise
		/// KStream.theEmptyStream is returned; for (s) the element s goes on to the segment test.
		/// Matching starts from the empty PairFrame.nil, so every binding in a resulting frame is
		/// made by this rule's own methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchThirdRuleSegment(exp.car, frame, env, globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom and scans the list its segmentValue() returns; any other
		/// element, including a plain Compound, fails the rule with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchThirdRuleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Begins the outer scan with both the cursor and the segment start at the list head, so
		/// the first candidate position has an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanThirdRuleElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds each position whose element is the command call form, binding Keywords.z1148209 to
		/// the elements before it. The first matching position is returned at once and the search
		/// from the following position is deferred in a label 21 promise, so positions come lazily
		/// in interleaved order. For (a b C d) with C matching, the prefix is (a b) and the search
		/// resumes at d only when that part of the stream is reached.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept from before the prefix binding so a resumed scan starts from the caller's frame
			// and binds its own fresh prefix segment instead of stacking a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// The prefix runs from iseg up to exp. Its end is moved forward in the loop, and
			// because the frame below holds this same object, the bound prefix grows with the
			// cursor until a match returns.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148209, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Empty results are recognised by reference to the shared KStream.theEmptyStream
				// instance. A non-empty result ends the loop, so the segment's end is never moved
				// after it was bound into a returned match.
				if ((matches = MatchThirdRuleCommandCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise stores exp, iseg, startFrame, env and globals; call case 21
					// reruns this scan from exp.cdr with the same iseg, creating a new segment for
					// the next candidate.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, exp, iseg, startFrame, env, globals));
				}
				// Advancing the cursor and then calling setEnd keeps the prefix covering exactly
				// the elements already rejected; after a and b fail, the segment spans (a b).
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only once exp is nil, where the call yields the empty stream, so a list
			// without a matching command call gives no matches.
			return MatchThirdRuleCommandCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the cursor as the command call form. Each frame it yields continues
		/// through label 20 with the list after that element, which ScanThirdRuleRest then searches
		/// for the total call. A nil cursor gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleCommandCallForm(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the second scan with cursor and segment start both at the first element after the
		/// command call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanThirdRuleRestElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Second scan over the list after the command call, shaped like ScanThirdRuleElements:
		/// binds Keywords.z1148199 to the elements between the command call and a matching total
		/// call, returns the first match and defers later positions through a label 19 promise. The
		/// frame it starts from already carries the command call's bindings, including the
		/// Keywords.z1149225 value the total call has to repeat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148199, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A found total call ends the loop, leaving the Keywords.z1148199 segment fixed at
				// the elements skipped so far.
				if ((matches = MatchThirdRuleGrandTotalCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Only reached with exp nil, which gives the empty stream.
			return MatchThirdRuleGrandTotalCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the cursor as the total call; each resulting frame goes through
		/// label 18 with the list after that element, bound whole as the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleGrandTotalCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleTotalCall(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Keywords.z1148447 to every list element after the total call; it cannot fail, and
		/// an empty tail binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindThirdRuleTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The SegmentAtom runs from exp to nil, so it covers the whole rest; the extended frame is
		/// returned as the one match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148447, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Uses the same functor key, Keywords.z1148255, as the command call form; the two are told
		/// apart only by the member form inside. A non-null check result is treated as a Compound
		/// whose cdr holds the form's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleTotalCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
			{
				return MatchThirdRuleTotalCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The call's first argument must be the member form built from the virtual and grand-total
		/// identifiers; label 17 then checks the arguments after it. A call with no arguments
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleTotalCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleTotalMember(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Joins the two halves of the match: the first total call argument after the member must
		/// be equalp to the value BindThirdRuleGrandTotalEntry bound to Keywords.z1149225. That
		/// binding is present here because the command call is fully matched before label 20 starts
		/// the tail scan. With Keywords.z1149225 bound to x and remaining arguments (x w), the rest
		/// (w) is bound next; a different first argument, or none, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleTotalName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(Keywords.z1149225).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The shared value is consumed; only the arguments after it are bound.
			return BindThirdRuleTotalArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Keywords.z1148043 to all total call arguments after the shared value, even when
		/// there are none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleTotalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148043, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Member form check for the total call, using functor Keywords.z1148133; its arguments go
		/// on to the parts test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleTotalMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148133)) != null)
			{
				return MatchThirdRuleTotalMemberParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member's first argument must be the identifier form carrying
		/// CachedAtoms.VirtualMarker; label 16 checks what follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleTotalMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleVirtualIdentifier(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the virtual identifier exactly one argument must remain, the grand-total
		/// identifier; none or two or more fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleGrandTotalName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchThirdRuleGrandTotalIdentifier(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Identifier form check with functor Keywords.m148096; its arguments go to the prefix
		/// test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleGrandTotalIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckThirdRuleDeGrandTotalPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a single argument equalp to CachedAtoms.DeGrandTotalPrefix, returning
		/// the frame unchanged as the one match without adding a binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdRuleDeGrandTotalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DeGrandTotalPrefix))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Identifier form check, as above, this time for the virtual marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleVirtualIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckThirdRuleVirtualMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a single argument equalp to CachedAtoms.VirtualMarker, passing the frame through
		/// unchanged; anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdRuleVirtualMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.VirtualMarker))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Command call form test with functor Keywords.z1148255, the same key as the total call;
		/// the member form inside decides which one it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
			{
				return MatchThirdRuleCommandCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The command call's first argument must be the designer/command member form; label 15
		/// then binds the target and scans the arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleCommandMember(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Keywords.z1149165 to the argument right after the member, then scans the arguments
		/// after that. For a call whose arguments are (m t a1 a2), the target is t and the scan
		/// covers (a1 a2); a call holding only the member fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149165, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// exp and iseg both start at the first argument after the target, so the
			// Keywords.m149166 prefix begins empty.
			return ScanThirdRuleCallArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the call arguments for the connection entry, binding Keywords.m149166 to the
		/// arguments before it; later positions follow lazily through a label 14 promise, as in the
		/// outer scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Bound before the loop so every candidate frame carries the same growing segment
			// object.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149166, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = MatchThirdRuleConnectionArgument(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Call case 14 resumes the argument scan one position on, starting from
					// startFrame with a new segment.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchThirdRuleConnectionArgument(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the argument at the cursor as the connection entry; each frame continues through
		/// label 13 over the arguments after it, which must contain the grand-total entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleConnectionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleConnectionEntry(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Begins the trailing scan at the first argument after the connection entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleTrailingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanThirdRuleTrailingElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Looks for the grand-total entry among the arguments after the connection entry, binding
		/// Keywords.z1149167 to those between the two, so the connection entry has to come earlier
		/// in the argument list. Later positions come from a label 12 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRuleTrailingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149167, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = MatchThirdRuleGrandTotalArgument(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchThirdRuleGrandTotalArgument(exp, cframe, env, globals);
		}
		/// <summary>
		/// The argument at the cursor must be the grand-total entry; label 11 then binds every
		/// argument after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleGrandTotalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleGrandTotalEntry(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the arguments following the grand-total entry; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindThirdRuleArgumentRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Keywords.m149226 gets a segment from exp to nil, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleArgumentRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149226, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Entry form check with functor Keywords.z1148197, the same key the connection entry uses;
		/// the first argument decides which of the two it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleGrandTotalEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)
			{
				return BindThirdRuleGrandTotalEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least two arguments, the first equalp to CachedAtoms.GrandTotalName. The
		/// second is bound to Keywords.z1149225, the value the later total call must repeat, and
		/// the rest to Keywords.z1148353. For (GrandTotalName x y z) this binds x and the segment
		/// (y z); (GrandTotalName) alone fails at the second check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleGrandTotalEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool failed = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.GrandTotalName);
			if (!failed)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// A name with no value after it fails here.
			failed = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if (!failed)
			{
				// This binding is what MatchThirdRuleTotalName reads with
				// getBinding(...).firstValue() later in the same match.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149225, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindThirdRuleGrandTotalValues(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Keywords.z1148353 to the remaining entry arguments, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleGrandTotalValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148353, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Checks the argument as a connection entry, then label 10 receives the whole argument
		/// rather than its cdr, so Keywords.z1149223 holds the entry exactly as written for reuse
		/// in both rebuilt calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleConnectionEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			matches = MatchThirdRuleConnectionForm(exp, cframe, env, globals);
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, exp, env, globals));
		}
		/// <summary>
		/// Adds the Keywords.z1149223 binding and returns the frame as the one match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleConnectionEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149223, exp));
			return cframe;
		}
		/// <summary>
		/// Connection entry form check with functor Keywords.z1148197.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleConnectionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)
			{
				return MatchThirdRuleConnectionKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The entry's first argument must be equalp to CachedAtoms.ActiveConnectionKey, and the
		/// arguments after it are bound whole to Keywords.z1148363. Any other first argument, or an
		/// entry without arguments, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleConnectionKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(CachedAtoms.ActiveConnectionKey))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindThirdRuleConnectionValues(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Keywords.z1148363; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRuleConnectionValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148363, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Member form check for the command call, with functor Keywords.z1148133.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148133)) != null)
			{
				return MatchThirdRuleCommandMemberParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member's first argument must be the identifier carrying
		/// CachedAtoms.DesignerObjectsName; label 9 checks the rest of the member.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchThirdRuleDesignerIdentifier(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the designer identifier: the command identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchThirdRuleCommandIdentifier(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Identifier form check; its arguments go to the DeCommandPrefix test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleCommandIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckThirdRuleDeCommandPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.DeCommandPrefix; passes the frame through with no
		/// binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdRuleDeCommandPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DeCommandPrefix))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Identifier form check for the designer objects name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRuleDesignerIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckThirdRuleDesignerObjects(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.DesignerObjectsName, otherwise failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdRuleDesignerObjects(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DesignerObjectsName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Builds the third rule's output from one matched frame that the caller adjoined into env.
		/// The list is rebuilt as prefix, command call, Keywords.z1148199 elements, total call,
		/// tail. The command call gets back all matched pieces in their order, while the total call
		/// becomes member, shared value, the whole connection entry, then its former remaining
		/// arguments: total call arguments (m x w) come out as (m x conn w).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThirdRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The keys that name builder functions here are the same functor keys the matcher
			// tests, so a rebuilt form has the shape the patterns above recognise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBuilder = env.lookupVariable(Keywords.m148024);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefix = env.lookupVariable(Keywords.z1148209);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callBuilder = env.lookupVariable(Keywords.z1148255);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberBuilder = env.lookupVariable(Keywords.z1148133);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound designerArgs;
			// The one-element argument list is built on first use and kept in a static CachedAtoms
			// field, which BuildFirstRuleResult shares, so later calls reuse the same Compound.
			if (CachedAtoms.CachedCompound03 != null)
			{
				designerArgs = CachedAtoms.CachedCompound03;
			}
			else
			{
				designerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DesignerObjectsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound03 = designerArgs;
			}
			// Apply with a null expression argument builds the designer identifier form from the
			// cached list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable designerIdentifier = identifierBuilder.apply(designerArgs, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable commandIdentifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commandArgs;
			if (CachedAtoms.CachedCompound02 != null)
			{
				commandArgs = CachedAtoms.CachedCompound02;
			}
			else
			{
				commandArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DeCommandPrefix, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound02 = commandArgs;
			}
			// Rebuilds the command call: member form, target, the Keywords.m149166 arguments, the
			// connection entry, the Keywords.z1149167 arguments, a fresh grand-total entry of
			// GrandTotalName, shared value and Keywords.z1148353 values, then the Keywords.m149226
			// arguments. Segment bindings are joined with crossAppend and single values with
			// crossCons, so the nesting reads from the innermost nil outward.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable commandCall = callBuilder.apply(memberBuilder.apply(designerIdentifier.crossCons(commandIdentifierBuilder.apply(commandArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1149165).crossCons(env.lookupVariable(Keywords.m149166).crossAppend(env.lookupVariable(Keywords.z1149223).crossCons(env.lookupVariable(Keywords.z1149167).crossAppend(env.lookupVariable(Keywords.z1148197).apply(CachedAtoms.GrandTotalName.crossCons(env.lookupVariable(Keywords.z1149225).crossCons(env.lookupVariable(Keywords.z1148353).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Keywords.m149226).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
			// Elements between the command call and the total call, placed back unchanged between
			// the two rebuilt calls.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = env.lookupVariable(Keywords.z1148199);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable totalCallBuilder = env.lookupVariable(Keywords.z1148255);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable totalMemberBuilder = env.lookupVariable(Keywords.z1148133);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable virtualIdentifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound virtualArgs;
			if (CachedAtoms.CachedCompound01 != null)
			{
				virtualArgs = CachedAtoms.CachedCompound01;
			}
			else
			{
				virtualArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.VirtualMarker, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound01 = virtualArgs;
			}
			// Builds the virtual-marker identifier for the new total call's member form.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable virtualIdentifier = virtualIdentifierBuilder.apply(virtualArgs, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable grandTotalIdentifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound grandTotalArgs;
			// Same lazy caching, in CachedAtoms.CachedCompound20.
			if (CachedAtoms.CachedCompound20 != null)
			{
				grandTotalArgs = CachedAtoms.CachedCompound20;
			}
			else
			{
				grandTotalArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DeGrandTotalPrefix, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound20 = grandTotalArgs;
			}
			// The total call gets its member form, the shared Keywords.z1149225 value, the
			// connection entry and the Keywords.z1148043 arguments. The finished list goes to the
			// list builder alone, without the outer builder the first rule adds.
			return listBuilder.apply(prefix.crossAppend(commandCall.crossCons(rest.crossAppend(totalCallBuilder.apply(totalMemberBuilder.apply(virtualIdentifier.crossCons(grandTotalIdentifierBuilder.apply(grandTotalArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1149225).crossCons(env.lookupVariable(Keywords.z1149223).crossCons(env.lookupVariable(Keywords.z1148043).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Keywords.z1148447).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Second rule: any one-element argument list matches, and its element is bound to
		/// Keywords.z1148589 in a fresh frame that is returned as the only match; empty or longer
		/// lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148589, exp.car));
				return frame;
			}
		}
		/// <summary>
		/// Returns the bound argument, so this rule hands its input back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Keywords.z1148589);
		}
		/// <summary>
		/// First rule entry: exactly one argument, matched from the empty PairFrame.nil; any other
		/// count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchFirstRuleSegment(exp.car, frame, env, globals);
			}
		}
		/// <summary>
		/// Only a SegmentAtom element is scanned; anything else fails the rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchFirstRuleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with an empty prefix at the list head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanFirstRuleElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same lazy scan as the third rule's outer scan: binds Keywords.z1148209 to the elements
		/// before the first command call, returns that match, and defers the search from the next
		/// position through a label 7 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstRuleElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148209, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = MatchFirstRuleCommandCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Call case 7 resumes at exp.cdr from startFrame with a new prefix segment.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, exp, iseg, startFrame, env, globals));
				}
				// For (a C b), a is tried and fails, and the segment grows to (a) before C is
				// tried.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Only reached with exp nil, giving the empty stream.
			return MatchFirstRuleCommandCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the cursor as the command call; label 6 then binds everything after
		/// it as Keywords.z1148199, so the first rule needs no second scan over the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleCommandCallForm(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the list elements after the command call; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFirstRuleRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Keywords.z1148199 gets a segment from exp to nil, empty when the call is the last
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148199, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Command call form test with functor Keywords.z1148255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
			{
				return MatchFirstRuleCommandCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first call argument must be the designer/command member form; label 5 handles the
		/// target and the other arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleCommandMember(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Keywords.z1149165 to the argument after the member, then scans the arguments after
		/// it for the aggregate call; a call with nothing after the member fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleCallTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149165, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return ScanFirstRuleCallArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the call arguments for an aggregate call, binding Keywords.m149166 to the
		/// arguments before it, with later positions deferred through a label 4 promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstRuleCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m149166, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((matches = MatchFirstRuleAggregateArgument(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Call case 4 resumes one argument later from startFrame, rebinding a new
					// Keywords.m149166 segment.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, startFrame, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchFirstRuleAggregateArgument(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the argument at the cursor as an aggregate call; label 3 binds every argument
		/// after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleAggregateCall(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the arguments following the aggregate call; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleTrailingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFirstRuleTrailingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Keywords.z1149167 gets a segment from exp to nil, possibly empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1149167, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Aggregate call test with functor Keywords.z1148255, the same key as the command call; a
		/// form passes as an aggregate call only when its member starts with the VirtualMarker
		/// identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148255)) != null)
			{
				return MatchFirstRuleAggregateCallParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The aggregate call's first argument must be the virtual/aggregate member form; label 2
		/// binds the arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleAggregateMember(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Keywords.z1148573 to the argument after the member and Keywords.z1148043 to the
		/// rest; an aggregate call with nothing after the member fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleAggregateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148573, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindFirstRuleAggregateRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Keywords.z1148043 to the remaining aggregate arguments, possibly none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstRuleAggregateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148043, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Member form check for the aggregate call, functor Keywords.z1148133.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148133)) != null)
			{
				return MatchFirstRuleAggregateMemberParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member's first argument must be the VirtualMarker identifier; label 1 checks what
		/// follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleVirtualIdentifier(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow, the aggregate identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchFirstRuleAggregateIdentifier(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Identifier form check; its arguments go to the DeAggregatePrefix test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleAggregateIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckFirstRuleDeAggregatePrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.DeAggregatePrefix; the frame passes through with
		/// no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstRuleDeAggregatePrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DeAggregatePrefix))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Identifier form check for the virtual marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleVirtualIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckFirstRuleVirtualMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.VirtualMarker, otherwise failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstRuleVirtualMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.VirtualMarker))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Member form check for the command call, functor Keywords.z1148133.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148133)) != null)
			{
				return MatchFirstRuleCommandMemberParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The member's first argument must be the designer objects identifier; label 0 checks the
		/// command identifier after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchFirstRuleDesignerIdentifier(exp.car, cframe, env, globals);
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument must follow the designer identifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchFirstRuleCommandIdentifier(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// Identifier form check; its arguments go to the DeCommandPrefix test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleCommandIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckFirstRuleDeCommandPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.DeCommandPrefix; the frame passes through
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstRuleDeCommandPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DeCommandPrefix))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Identifier form check for the designer objects name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstRuleDesignerIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148096)) != null)
			{
				return CheckFirstRuleDesignerObjects(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single argument equalp to CachedAtoms.DesignerObjectsName, otherwise failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstRuleDesignerObjects(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedAtoms.DesignerObjectsName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Builds the first rule's output: the list becomes prefix, rebuilt command call,
		/// Keywords.z1148199 rest, and is passed as the single argument of the builder bound to
		/// Keywords.z1149147. The rebuilt call keeps member and target, then the Keywords.m149166
		/// arguments followed directly by the Keywords.z1149167 arguments. For (p C r) with C's
		/// arguments (m t a AGG b), the result is that builder applied to ((p C' r)), where C' has
		/// arguments (m t a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerBuilder = env.lookupVariable(Keywords.z1149147);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable listBuilder = env.lookupVariable(Keywords.m148024);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefix = env.lookupVariable(Keywords.z1148209);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callBuilder = env.lookupVariable(Keywords.z1148255);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberBuilder = env.lookupVariable(Keywords.z1148133);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound designerArgs;
			// Shares CachedAtoms.CachedCompound03 and CachedCompound02 with the third rule's
			// builder, so whichever runs first creates them.
			if (CachedAtoms.CachedCompound03 != null)
			{
				designerArgs = CachedAtoms.CachedCompound03;
			}
			else
			{
				designerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DesignerObjectsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound03 = designerArgs;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable designerIdentifier = identifierBuilder.apply(designerArgs, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable commandIdentifierBuilder = env.lookupVariable(Keywords.m148096);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commandArgs;
			if (CachedAtoms.CachedCompound02 != null)
			{
				commandArgs = CachedAtoms.CachedCompound02;
			}
			else
			{
				commandArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DeCommandPrefix, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CachedAtoms.CachedCompound02 = commandArgs;
			}
			// The outer builder receives a one-element list holding the rebuilt list.
			return outerBuilder.apply(listBuilder.apply(prefix.crossAppend(callBuilder.apply(memberBuilder.apply(designerIdentifier.crossCons(commandIdentifierBuilder.apply(commandArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.z1149165).crossCons(env.lookupVariable(Keywords.m149166).crossAppend(env.lookupVariable(Keywords.z1149167).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Keywords.z1148199).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created above; the label picks the step. Flatmap steps get state (rest of list, env,
		/// globals), except label 10 whose state[0] is the whole argument, and arg is the frame
		/// matched so far. Promise labels 21, 19, 14, 12, 7 and 4 get state (cursor, segment start,
		/// startFrame, env, globals) and resume their scan at the cursor's cdr. Labels 8 and 22
		/// carry only globals. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 22:
					// Takes arg.getHead() as the matched frame, adjoins it onto the closure's own
					// env, passes the result through the static InternalFunction.addjoinresult,
					// and builds the third rule's result for that one match.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					result = BuildThirdRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 21:
					// Resumes the third rule's outer scan one element after the previous
					// candidate.
					result = ScanThirdRuleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 20:
					// After a command call match, searches the list after it, starting from the
					// frame in arg.
					result = ScanThirdRuleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 19:
					// Resumes the scan for the total call one element on.
					result = ScanThirdRuleRestElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 18:
					// Total call matched; binds the list elements after it.
					result = BindThirdRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 17:
					// Member of the total call matched; checks its remaining arguments against the
					// shared value.
					result = MatchThirdRuleTotalName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 16:
					// Virtual identifier matched; checks for the grand-total identifier.
					result = MatchThirdRuleGrandTotalName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 15:
					// Command member matched; binds the target and scans the arguments.
					result = BindThirdRuleCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 14:
					// Resumes the third rule's argument scan for the connection entry.
					result = ScanThirdRuleCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 13:
					// Connection entry matched; scans the arguments after it for the grand-total
					// entry.
					result = ScanThirdRuleTrailingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 12:
					// Resumes the scan for the grand-total entry.
					result = ScanThirdRuleTrailingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 11:
					// Grand-total entry matched; binds the arguments after it.
					result = BindThirdRuleArgumentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 10:
					// state[0] is the whole connection entry, bound as written.
					result = BindThirdRuleConnectionEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 9:
					// Designer identifier matched; checks the command identifier.
					result = MatchThirdRuleCommandName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 8:
					// First-rule counterpart of label 22: adjoins arg.getHead() onto env and
					// builds one result.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
					result = BuildFirstRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
					break;
				case 7:
					// Resumes the first rule's outer scan one element on.
					result = ScanFirstRuleElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 6:
					// First rule's command call matched; binds the list elements after it.
					result = BindFirstRuleRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 5:
					// Command member matched; binds the target and scans for the aggregate call.
					result = BindFirstRuleCallTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 4:
					// Resumes the first rule's argument scan.
					result = ScanFirstRuleCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
					break;
				case 3:
					// Aggregate call matched; binds the arguments after it.
					result = BindFirstRuleTrailingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 2:
					// Aggregate member matched; binds the operand and the rest.
					result = BindFirstRuleAggregateOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 1:
					// Virtual identifier matched; checks the aggregate identifier.
					result = MatchFirstRuleAggregateName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
				case 0:
					// Designer identifier matched; checks the command identifier.
					result = MatchFirstRuleCommandName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the rule apply runs: 0 first, 1 second, 2 third; set by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept, so getcopy can pass null for globals.
		/// </summary>
		public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs this instance's rule on args. When exp is Keywords.z1148023, the result is a stream
		/// with one built result per match (flatmap through label 8 or 22), or the empty stream
		/// when nothing matches. Otherwise only the first match's frame is used; with no match a
		/// SymbolAtom exp is returned as is and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Stays null for a closureid outside 0 to 2; then the fallback below is skipped and
			// null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			switch (closureid)
			{
				case 2:
					matches = MatchThirdRule(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Any exp other than Keywords.z1148023 asks for a single result: the head
						// frame is adjoined onto env and built at once.
						if (exp != Keywords.z1148023)
						{
							result = BuildThirdRuleResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()))), globals);
						}
						else
						{
							// Builds one result per matching frame through call label 22.
							result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, globals));
						}
					}
					break;
				case 1:
					matches = MatchSecondRule(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Has no Keywords.z1148023 branch: this rule yields a single frame, and
						// its head is built directly.
						result = BuildSecondRuleResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()))), globals);
					}
					break;
				case 0:
					matches = MatchFirstRule(args, env, globals);
					if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Keywords.z1148023)
						{
							// Single-result mode: only the head frame of the first rule's match
							// stream is built.
							result = BuildFirstRuleResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead()))), globals);
						}
						else
						{
							// Builds one result per matching frame through call label 8.
							result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
						}
					}
					break;
			}
			// Fallback when the selected rule found nothing.
			if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In all-results mode a failed match is an empty stream, not an error.
				if (exp == Keywords.z1148023)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol passes through unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other non-matching exp is reported as outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Makes a closure running the same rule over the given environment; globals is passed as
		/// null, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}
	}
}

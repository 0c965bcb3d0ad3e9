/*
 * Rewrites the argument list of a control form using one of four pattern rules, chosen by
 * closureid, and returns a stream of results. Matching is written in continuation style. Each
 * Match method either fails with KStream.theEmptyStream or yields binding frames, and flatmap or
 * interleave hands those frames to a GenericInternalFunction or GenericPromise that re-enters call
 * with a numeric label and saved state. Segment steps bind the items skipped before a wanted
 * property and the items after it. The Build methods then rebuild the list through VbObjectMarker
 * with that property removed, rebuilt or replaced. apply runs the chosen rule and builds either
 * from the first frame or from every frame, depending on whether exp is Callxoperator.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Holds a rule selector plus the environment kept by ClosureAtom. The label numbers passed to
	/// GenericInternalFunction and GenericPromise below must match the case numbers in call, so a
	/// label changed in one place must be changed in the other.
	/// </summary>
	[System.Serializable]
	public class ControlPropertyRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Selects the rule apply runs: 3 is alignment, 2 visible, 1 scroll bars, 0 line. getcopy
		/// carries it into copies. Any other value matches no case in apply, which then returns
		/// null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env is handed to the base class, and globals is not stored. call reads env back as
		/// this.env when it adjoins match frames for the build steps, so the environment given here
		/// is the one the builders see.
		/// </summary>
		public  ControlPropertyRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Entry point of the alignment rule. It starts from the empty PairFrame, matches the first
		/// argument as the control type, and for each type frame continues at case 29 with the
		/// remaining arguments. An empty argument list fails at once with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Guards the exp.car access below; a rule applied to no arguments has nothing to
			// match.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// exp.cdr, env and globals become state[0], state[1] and state[2] of case 29,
				// which runs MatchAlignmentName on the tail with each frame the type step yields.
				return MatchAlignmentType(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,29,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name to the second argument without testing it, then searches the remaining
		/// arguments for the alignment property. If there is no second argument, the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Any value is accepted as the name; the later property search decides whether the
				// rule applies.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;		
			} 
			else 
				return KStream.theEmptyStream;

			// exp is passed twice, as the segment start and as the current position, so the
			// leading segment S0 begins empty.
			return MatchAlignmentSegment(exp, exp, cframe, env, globals); 

		}
		/// <summary>
		/// Scans forward for the first position where MatchAlignmentProperty succeeds, binding S0
		/// to the items passed over. Example: with remaining arguments (A B P C) where only P
		/// matches, A and B fail and seg widens to cover A B. P then succeeds with S0 = A B and S1
		/// = (C). Case 28 later resumes at (C) with a fresh segment starting at A, which then
		/// covers A B P.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame taken before S0 is bound. The resumed search in case 28 starts from it, so
			// each attempt carries exactly one S0 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			// Starts as an empty span from iseg to exp. The same object is bound as S0 and widened
			// in place below, so when a property is tried, S0 covers exactly the items skipped so
			// far.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Stops at the first position that yields frames; later positions are reached only
				// through the continuation built on the next line.
				if ((resulttemp = MatchAlignmentProperty(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					// Interleaves this position's matches with those of case 28, which reruns the
					// scan from the item after the hit. A list with several alignment properties
					// therefore yields a merged stream with one branch per position.
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,28,exp,iseg,frame,env,globals));
				}

		
				// The current item did not match, so it becomes part of the leading segment: step
				// past it and move the segment end to the new position.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Reached only once the list is used up. MatchAlignmentProperty returns the empty
			// stream for nil, so this ends the scan with no match.
			return MatchAlignmentProperty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item of exp as the alignment property. For each frame it yields, case 27
		/// binds the tail after that item as S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty remainder fails; the segment scan relies on this to end its final call.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAlignmentVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,27,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The tail after the matched property is given as both start and current position, in the
		/// same way as the name step.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlignmentRest(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// Binds S1 to a segment from exp to the end of the list and cannot fail; an empty tail
		/// gives an empty segment. The extended frame is returned as the one-frame result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlignmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// wfeFunctorCheckExpression yields non-null only when exp is a VbProp form. Its cdr, the
		/// property's own arguments, is then checked by MatchAlignmentVbPropArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result replaces exp, so the cast below works on the checked form rather than the
			// raw item.
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchAlignmentVbPropArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly three property arguments: AlignmentName, then the Integer0 atom, then
		/// any value, which is bound to DefaultFlag1. Example: (AlignmentName Integer0 f) matches;
		/// (AlignmentName Integer0) fails the Length test, and (AlignmentName Integer1 f) fails the
		/// second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentVbPropArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checks the length and the property name together; either mismatch rejects the item
			// before any binding is made.
			if (!((exp.Length() == 3))||((!exp.car.equalp(SexpressionAtomTable.AlignmentName))))
			{
				return KStream.theEmptyStream;
			} 
			// Skip the head.
			exp = exp.cdr;
			if (!exp.car.equalp(SexpressionAtomTable.Integer0)) 
				return KStream.theEmptyStream;

			exp = exp.cdr;
			// exp now points at the third argument; its car is bound with no test of its own.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
			exp = exp.cdr;
			return cframe;
		}

		/// <summary>
		/// Binds Type to the whole first argument before checking it, then passes the one-frame
		/// stream to case 26, which checks the same expression against the TypeMarker pattern.
		/// BuildAlignmentResult reads this Type binding to put the original type form back in the
		/// output.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			match_result = cframe;
			// The frame itself is the stream being flatmapped. exp is saved as state[0] so that
			// case 26 can examine it again.
			return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26, exp,env,globals)); 
		}
		/// <summary>
		/// Target of case 26; passes the saved expression and the delivered frame on to the marker
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentTypeNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAlignmentTypeMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only for a TypeMarker form; the marker's own arguments then decide the outcome.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentTypeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is the checked form, so the cast on the next line operates on a
			// compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchAlignmentTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The negated condition means there is exactly one argument and it equals TextBoxName. An
		/// empty list, more than one argument or any other name fails. Success returns the frame
		/// unchanged, since the Type binding was made earlier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlignmentTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.TextBoxName))))))
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds the control from one match: VbObjectMarker applied to Type, Name, the items of
		/// S0 and the items of S1. The matched property lies between S0 and S1, so it is left out.
		/// Example: type T, name N and remaining items (A P C) with P as the alignment property
		/// give VbObjectMarker applied to (T N A C).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlignmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossCons puts a single value in front and crossAppend splices a segment's items.
			// The chain is built from the innermost nil outward, which keeps the order Type, Name,
			// S0 items, S1 items.
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals);


		}

		/// <summary>
		/// Entry point of the visible rule. It has the same shape as the alignment rule but uses
		/// continuations 24 to 21 and a property test for VisibleName with the TRUE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list has no type to test and fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each type frame continues at case 24 with the arguments after the type.
				return MatchVisibleType(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name to the second argument and starts the segment search on the rest. If the name
		/// is missing, the rule fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;		
			} 
			else 
				return KStream.theEmptyStream;

			// Same start and current position, so S0 begins as an empty span.
			return MatchVisibleSegment(exp, exp, cframe, env, globals); 

		}
		/// <summary>
		/// Works like MatchAlignmentSegment. S0 grows over items that do not match. On the first
		/// hit, the results are interleaved with case 23, which restarts one item past the hit with
		/// the original segment start and the frame that has no S0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			// Shared object: widening it in place below updates the S0 binding made on the next
			// line.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchVisibleProperty(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					// exp, iseg and frame become state[0] to state[4] of case 23; arg is not read
					// there.
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,23,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Always the empty stream, because the visible property test rejects nil.
			return MatchVisibleProperty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the visible property; the tail after it goes to case 22 to become
		/// S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchVisibleVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,22,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the tail through as both start and current position of the trailing segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindVisibleRest(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// S1 spans from exp to the end of the list; an empty tail gives an empty segment, not a
		/// failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVisibleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Non-VbProp items yield the empty stream, which lets the segment scan move past them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchVisibleVbPropArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three property arguments: VisibleName, the Globals.TRUE atom, then any
		/// value bound to DefaultFlag1. A VisibleName property with any other second argument is
		/// never taken as the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleVbPropArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp.Length() == 3))||((!exp.car.equalp(SexpressionAtomTable.VisibleName))))
			{
				return KStream.theEmptyStream;
			} 
			// Skip the head.
			exp = exp.cdr;
			// Compares against the shared TRUE atom from Globals rather than an entry of
			// SexpressionAtomTable.
			if (!exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) 
				return KStream.theEmptyStream;

			exp = exp.cdr;
			// The third argument is bound as it stands.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag1, exp.car));
			exp = exp.cdr;
			return cframe;
		}

		/// <summary>
		/// Binds Type to the first argument and checks it through case 21, as the alignment rule
		/// does through case 26.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			// The Type binding is made before the marker test; if the test fails, the frame is
			// dropped together with it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			match_result = cframe;
			return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21, exp,env,globals)); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleTypeNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Target of case 21; the marker check is the only test applied to the type.
			return MatchVisibleTypeMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Only a TypeMarker form gets as far as the argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleTypeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchVisibleTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same single-argument test as the alignment rule: the marker must carry TextBoxName and
		/// nothing else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisibleTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.TextBoxName))))))
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Output is VbObjectMarker over Type, Name, the S0 items and the S1 items, so the matched
		/// visible property is dropped and every other item keeps its order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildVisibleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals);


		}

		/// <summary>
		/// Entry point of the scroll-bars rule. Unlike the alignment and visible rules, the first
		/// argument goes straight to the marker check and no Type is bound. BuildScrollBarsResult
		/// does not read Type; it makes a new type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Frames from the marker check go to case 19, which binds Name from the next
				// argument.
				return MatchScrollBarsTypeMarker(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name and starts the segment search for the scroll-bars property. If the name
		/// argument is missing, the rule fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;		
			} 
			else 
				return KStream.theEmptyStream;

			return MatchScrollBarsSegment(exp, exp, cframe, env, globals); 

		}
		/// <summary>
		/// Same scan as the other segment searches. S0 collects the items before the property; case
		/// 18 resumes one item past a hit, from the frame without S0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			// The span starts empty and is widened in place, so S0 always reflects the items
			// skipped so far.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S0, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchScrollBarsProperty(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					// The promise keeps the segment start and the frame without S0 for the resumed
					// search.
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// Ends the scan: a nil position never matches the property.
			return MatchScrollBarsProperty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the scroll-bars property; for each frame, case 17 binds the tail
		/// as S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsProperty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchScrollBarsVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the tail through to the S1 binder as both start and current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindScrollBarsRest(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// Binds S1 to all remaining items and never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindScrollBarsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Only a VbProp form reaches the argument check; its argument list is the form's cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchScrollBarsVbPropArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the property arguments in three stages: ScrollBarsName first, then the value
		/// through MatchScrollBarsValue, then whatever follows through case 16, which must be
		/// exactly one item. Example: (ScrollBarsName Integer3 f) binds Value to the Integer3 atom
		/// and DefaultFlag to f. A value atom other than Integer1 or Integer3 fails at the value
		/// stage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsVbPropArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list or any other property name is rejected before the value is looked at.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.ScrollBarsName)))))
			{
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			// A property that has only its name has no value to test, so it fails.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The value's tail is saved for case 16 and checked against every frame the value
				// step yields.
				return MatchScrollBarsValue(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,exp.cdr,env,globals));
			} 
			return KStream.theEmptyStream; 
		}

		/// <summary>
		/// Succeeds only when exactly one item is left and binds it to DefaultFlag. Properties with
		/// no trailing item or more than one are rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsDefaultFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// The one remaining item is bound as it stands; no value test applies to it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DefaultFlag, exp.car));
				return cframe;
			} 
			else 
				return KStream.theEmptyStream;


		}

		/// <summary>
		/// Collects the value alternatives first, then binds Value to the same expression for each
		/// frame through case 15. The alternative tests only check and do not bind anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			// Gets a sequence of matches.
			match_result = MatchScrollBarsValueAlternatives(exp,cframe,env,globals);
			// exp is saved as state[0] so case 15 can bind the original atom to Value.
			return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15, exp,env,globals)); 
		}
		/// <summary>
		/// Binds Value to the matched atom and returns the extended frame as a one-frame stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindScrollBarsValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, exp));
			return cframe;
		}

		/// <summary>
		/// Tries Integer1 now and Integer3 through case 14, interleaving the two streams. The
		/// promise keeps the frame as it was before the first test, so both alternatives start from
		/// the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsValueAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultmain = null;
			resultmain = MatchScrollBarsInteger1(exp,cframe,env,globals);
			// exp and the saved frame become state[0] and state[1] of case 14; arg is not used
			// there.
			return resultmain.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,14,exp,frame,env,globals));
		}
		/// <summary>
		/// Pure test: returns the frame unchanged when exp equals the Integer3 atom, and the empty
		/// stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsInteger3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.Integer3))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}
		/// <summary>
		/// Pure test for the Integer1 atom, with the same result shape as the Integer3 test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsInteger1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.Integer1))
			{
				return KStream.theEmptyStream;
			} 
			return cframe;
		}

		/// <summary>
		/// The first argument must be a TypeMarker form whose arguments are then checked by
		/// MatchScrollBarsTypeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsTypeMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchScrollBarsTypeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScrollBarsTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one marker argument, equal to TextBoxName; otherwise the rule fails at its
			// first step.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.TextBoxName))))))
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds VbObjectMarker over a new type, the Name, the S0 items, a rebuilt scroll-bars
		/// property, an added word-wrap property set to FALSE, and the S1 items. Example: name N
		/// and items (A P C), with P = VbProp(ScrollBarsName Integer1 f), give VbObjectMarker
		/// applied to (TypeMarker(TextBoxxTag) N A VbProp(ScrollBarsName Integer1 f)
		/// VbProp(WordWrapName FALSE) C).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildScrollBarsResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectMarker = env.lookupVariable(ParserSymbols.VbObjectMarker);
			// The marker function is looked up in the environment, not taken from the matched type
			// form, so the output type has a new head.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMarker = env.lookupVariable(ParserSymbols.TypeMarker);
			// Built on first use and stored in the shared SexpressionAtomTable.UnsetCompound50
			// slot; later calls reuse the same compound through the ?? test.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound textBoxType = SexpressionAtomTable.UnsetCompound50 ?? (SexpressionAtomTable.UnsetCompound50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtomTable.TextBoxxTag, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			// The new type is TypeMarker applied to the one-item list of TextBoxxTag, so the
			// original type argument does not reach the output.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newType = typeMarker.apply(textBoxType, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable name = env.lookupVariable(ParserSymbols.Name);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable leading = env.lookupVariable(ParserSymbols.S0);
			// Recreates the matched property from its bound parts, with ScrollBarsName, Value and
			// DefaultFlag in their original order.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable scrollBars = env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.ScrollBarsName.crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(env.lookupVariable(ParserSymbols.DefaultFlag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbProp = env.lookupVariable(ParserSymbols.VbProp);
			// Cached in UnsetCompound49 in the same way as the type list: a two-item list of
			// WordWrapName and Globals.FALSE.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wordWrapOff = SexpressionAtomTable.UnsetCompound49 ?? (SexpressionAtomTable.UnsetCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
			                   SexpressionAtomTable.WordWrapName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The new word-wrap property is placed directly after the scroll-bars property and
			// before the S1 items.
			return objectMarker.apply(newType.crossCons(name.crossCons(leading.crossAppend(scrollBars.crossCons(vbProp.apply(wordWrapOff, null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}
		/// <summary>
		/// Entry point of the line rule. The first argument must be one of two TypeMarker forms.
		/// The second is bound as Linename and must pass a global check. The rest must contain
		/// Left, Top, Width and Height properties in that order, with any items before, between and
		/// after them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each type frame continues at case 12 with the arguments after the type.
				return MatchLineType(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Linename first, then gates the frame through ValidateLineMatch. Only frames that
		/// pass continue to the property search through case 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The validation sees the frame with Linename already bound, and it runs once per
				// line name, not once per property match.
				return ValidateLineMatch(BindLineName(exp.car,cframe,env,globals),env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the remaining arguments to the first segment search as both start and current
		/// position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineProperties(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLineLeadingSegment(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// First of four chained segment searches. P1 collects the items before the Left property.
		/// Case 10 resumes after a hit, and case 9 moves on to the Top search with the items after
		/// Left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// P1 plays the same part as S0 in the other rules and is widened in place as items are
			// skipped.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P1, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchLineLeft(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					// exp, iseg and the frame without P1 are saved for case 10, which rescans from
					// the next item.
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// A nil position never matches, so this call ends the scan.
			return MatchLineLeft(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the Left property; its tail goes to case 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineLeft(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLineLeftVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the second segment at the item after Left, so P2 spans the items between Left and
		/// Top.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineAfterLeft(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLineSecondSegment(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// Same scan as the first segment, but for the Top property. Case 8 resumes after a hit and
		/// case 7 continues with the Width search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			// Fresh span for the items between Left and Top.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P2, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchLineTop(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					// Backtracking here keeps the Left bindings, because the saved frame was taken
					// after them.
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchLineTop(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the Top property; its tail goes to case 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLineTopVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the third segment right after Top, so P3 spans the items between Top and Width.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineAfterTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLineThirdSegment(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// Scans for the Width property. Case 6 resumes after a hit and case 5 passes the tail on
		/// to the Height search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P3, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchLineWidth(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchLineWidth(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the Width property; its tail goes to case 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineWidth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLineWidthVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the fourth segment right after Width, so P4 spans the items between Width and
		/// Height.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineAfterWidth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLineFourthSegment(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// Scans for the Height property. Case 4 resumes after a hit and case 3 binds what follows
		/// as P5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resulttemp = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P4, seg));
			while  (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resulttemp = MatchLineHeight(exp, cframe, env, globals))!= KStream.theEmptyStream)
				{
					return resulttemp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp,iseg,frame,env,globals));
				}

		
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchLineHeight(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the head item as the Height property; its tail goes to case 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineHeight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchLineHeightVbProp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp.cdr,env,globals));
			} 
			else 
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Whatever follows the Height property becomes P5; this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineAfterHeight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLineRest(exp,exp,cframe,env,globals);

		}
		/// <summary>
		/// P5 spans the rest of the list, which may be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.P5,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Only a VbProp form reaches the height argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineHeightVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchLineHeightArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs HeightName and at least one value. The value goes to Height, and any further items
		/// go to LetterH, which may be empty. Example: (HeightName 200 x) binds Height to 200 and
		/// LetterH to (x); (HeightName) fails at the second test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineHeightArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty list or any other property name rejects the item, so the segment scan moves
			// past it.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.HeightName)))))
			{
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Height, exp.car));
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			// The rest is passed twice, as start and current position, like the other trailing
			// segments.
			return BindLineHeightRest(exp,exp,cframe,env,globals); 
		}
		/// <summary>
		/// LetterH holds the items after the height value; BuildLineResult appends them to the new
		/// Y2 property.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineHeightRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterH,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Only a VbProp form reaches the width argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineWidthVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchLineWidthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same layout as the height check, for WidthName: the value becomes Width and any trailing
		/// items become LetterW.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineWidthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.WidthName)))))
			{
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Width, exp.car));
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			return BindLineWidthRest(exp,exp,cframe,env,globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineWidthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// LetterW holds the items after the width value; the builder appends them to the new
			// X2 property.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterW,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Only a VbProp form reaches the top argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTopVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchLineTopArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same layout for TopName: the value becomes Top and any trailing items become LetterT.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTopArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.TopName)))))
			{
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Top, exp.car));
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			return BindLineTopRest(exp,exp,cframe,env,globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineTopRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// LetterT holds the items after the top value; the builder appends them to the new Y1
			// property.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterT,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		/// <summary>
		/// Only a VbProp form reaches the left argument check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineLeftVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, ParserSymbols.VbProp)) != null)
			{
				return MatchLineLeftArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			} 
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same layout for LeftName: the value becomes Left and any trailing items become LetterL.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineLeftArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.LeftName)))))
			{
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Left, exp.car));
				exp = exp.cdr; 
			} 
			else
				return KStream.theEmptyStream;

			return BindLineLeftRest(exp,exp,cframe,env,globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineLeftRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// LetterL holds the items after the left value; the builder appends them to the new X1
			// property.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterL,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}

		/// <summary>
		/// Gates a match on the value EvaluateLineValidation finds in env extended with the frame.
		/// No value means no match. A single value passes the frame through unless it is
		/// Globals.FALSE. A stream of several values goes through case 2, which yields the frame
		/// once for each value that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateLineMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty input is passed straight back; the cast of matchresult to Frame further
			// down is made only for a non-empty result.
			if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			} 
			Flowable value_computing_result = null;
			// matchresult is the one-frame result of BindLineName, cast back to Frame so it can be
			// adjoined.
			value_computing_result = EvaluateLineValidation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
			if ((value_computing_result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				value_computing_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
			else 
				if ((value_computing_result.isSingletonStream()))
			{
				// Compared by reference with the shared FALSE atom; any other single value lets
				// the match through unchanged.
				if (!((value_computing_result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
				{
					value_computing_result = matchresult;
				} 
				else 
					value_computing_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 
			else 
				value_computing_result = value_computing_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, matchresult));

			// Holds either the empty stream, the original frame, or a stream with one copy of the
			// frame for each accepted value.
			return value_computing_result;
		}
		/// <summary>
		/// Returns the binding of ParserSymbols.GlobalShapeToPowerpacks as found in the given
		/// environment; this value is what ValidateLineMatch tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLineValidation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GlobalShapeToPowerpacks);
		}
		/// <summary>
		/// Binds Linename to the second argument and returns the frame as a one-frame stream for
		/// ValidateLineMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Linename, exp));
			return cframe;
		}

		/// <summary>
		/// Collects the type alternatives, then binds Type to the original expression for each
		/// frame through case 1, in the same way MatchScrollBarsValue binds Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
			// Gets a sequence of matches.
			match_result = MatchLineTypeAlternatives(exp,cframe,env,globals);
			return match_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, exp,env,globals)); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLineType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Type only after one of the two marker tests has passed.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, exp));
			return cframe;
		}

		/// <summary>
		/// Tries the LineName marker now and the LineXTag marker through case 0, interleaving their
		/// frames. Both start from the same saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTypeAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultmain = null;
			resultmain = MatchLineMarker(exp,cframe,env,globals);
			return resultmain.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,frame,env,globals));
		}
		/// <summary>
		/// Target of case 0; the second alternative is the LineXTag marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineTypeNext(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchLineXMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Only a TypeMarker form reaches the LineXTag test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchLineXMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one marker argument, equal to LineXTag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineXMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.LineXTag))))))
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a TypeMarker form reaches the LineName test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return MatchLineMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one marker argument, equal to LineName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||((!exp.car.equalp(SexpressionAtomTable.LineName))))))
			{
				return cframe;
			} 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rebuilds the line as Type, Linename and the P1 items, then four new properties, then the
		/// P2, P3, P4 and P5 items. The new properties are X1 = Left with LetterL, Y1 = Top with
		/// LetterT, X2 = Plus of Left and Width with LetterW, and Y2 = Plus of Top and Height with
		/// LetterH. The original four properties are dropped, and the items that sat between them
		/// move after the new ones. Example: Left 100 and Width 40 give X2 as Plus applied to (100
		/// 40).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Plus is looked up in the environment and applied to a two-item list, once for X2 and
			// once for Y2. The trailing crossAppend chain of P2 to P5 ends in nil.
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Linename).crossCons(env.lookupVariable(ParserSymbols.P1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.X1Name.crossCons(env.lookupVariable(ParserSymbols.Left).crossCons(env.lookupVariable(ParserSymbols.LetterL).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.Y1Name.crossCons(env.lookupVariable(ParserSymbols.Top).crossCons(env.lookupVariable(ParserSymbols.LetterT).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.X2Name.crossCons(env.lookupVariable(ParserSymbols.Plus).apply(env.lookupVariable(ParserSymbols.Left).crossCons(env.lookupVariable(ParserSymbols.Width).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.LetterW).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.Y2Name.crossCons(env.lookupVariable(ParserSymbols.Plus).apply(env.lookupVariable(ParserSymbols.Top).crossCons(env.lookupVariable(ParserSymbols.Height).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.LetterH).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.P2).crossAppend(env.lookupVariable(ParserSymbols.P3).crossAppend(env.lookupVariable(ParserSymbols.P4).crossAppend(env.lookupVariable(ParserSymbols.P5).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))), null, globals);


		}
		/// <summary>
		/// Single dispatcher for every continuation made above. The label selects the step, state
		/// holds the values given after the label when the continuation was made, and arg is the
		/// frame or value the stream delivers. Flatmap continuations read the frame from arg.
		/// Promise continuations (28, 23, 18, 14, 10, 8, 6, 4 and 0) take everything from state and
		/// ignore arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Cases that return directly hand back the continuation's stream. Cases 30, 25, 20, 13
			// and 2 set result and fall through to the final return.
			switch (label)
			{
			case 30:
			{
				// Build continuations (30, 25, 20 and 13) extend the closure's own env with the
				// delivered frame. The extended environment passes through the static
				// InternalFunction.addjoinresult field before it reaches the builder, and state[0]
				// holds globals.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = BuildAlignmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 29:
			{
				// state[0] is the argument tail saved by MatchAlignmentRule; arg is the type
				// frame.
				return MatchAlignmentName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 28:
			{
				// Resumes the segment scan one item past the hit, using the saved segment start
				// and the frame that has no S0.
				return MatchAlignmentSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 27:
			{
				// state[0] is the tail after the matched property; arg already carries
				// DefaultFlag1 and S0.
				return MatchAlignmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 26:
			{
				// state[0] is the type expression already bound as Type; arg is the frame that
				// holds that binding.
				return MatchAlignmentTypeNext((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 25:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = BuildVisibleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 24:
			{
				return MatchVisibleName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 23:
			{
				// Resumes the visible-property scan one item past the hit.
				return MatchVisibleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 22:
			{
				return MatchVisibleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 21:
			{
				return MatchVisibleTypeNext((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 20:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = BuildScrollBarsResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 19:
			{
				return MatchScrollBarsName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 18:
			{
				// Resumes the scroll-bars scan one item past the hit.
				return MatchScrollBarsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 17:
			{
				return MatchScrollBarsRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 16:
			{
				// state[0] is what follows the value inside the property; arg already carries
				// Value.
				return MatchScrollBarsDefaultFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 15:
			{
				// Binds the saved value atom into the frame produced by the Integer1 or Integer3
				// test.
				return BindScrollBarsValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 14:
			{
				// Second value alternative, tested from the frame saved before the Integer1 test.
				return MatchScrollBarsInteger3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			}
			case 13:
			{
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				result = BuildLineResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			case 12:
			{
				// Continues the line rule with the arguments after the type, using the frame that
				// has Type bound.
				return MatchLineName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 11:
			{
				// arg is a frame that has passed ValidateLineMatch; state[0] is the list after the
				// line name.
				return MatchLineProperties((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 10:
			{
				// Resumes the Left scan one item past the hit, keeping P1's start.
				return MatchLineLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 9:
			{
				return MatchLineAfterLeft((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 8:
			{
				// Resumes the Top scan, keeping the Left bindings from the saved frame.
				return MatchLineSecondSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 7:
			{
				return MatchLineAfterTop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 6:
			{
				// Resumes the Width scan, keeping the Left and Top bindings.
				return MatchLineThirdSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 5:
			{
				return MatchLineAfterWidth((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 4:
			{
				// Resumes the Height scan, keeping the earlier three property bindings.
				return MatchLineFourthSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			}
			case 3:
			{
				return MatchLineAfterHeight((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 2:
			{
				// Multi-value branch of ValidateLineMatch. arg is one delivered value, compared by
				// reference with FALSE; state[0] is the frame, returned once for each value that
				// is not FALSE.
				if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
				} 
				else 
					return KStream.theEmptyStream;
			}
			// Reached only from case 2 after result is set; the else branch has already returned.
			break;
			case 1:
			{
				// Binds the saved type expression into the frame produced by either marker
				// alternative.
				return BindLineType((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			}
			case 0:
			{
				// Second type alternative of the line rule, run from the frame saved in
				// MatchLineTypeAlternatives.
				return MatchLineTypeNext((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
			}
			}
			// Holds the builder output from cases 30, 25, 20 and 13, or the frame from case 2.
			return result;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. On a match, a call whose exp is not
		/// Callxoperator builds from the first frame only, while Callxoperator builds every frame
		/// through a flatmap continuation. When nothing matches, Callxoperator gives the empty
		/// stream, a SymbolAtom exp is returned as it is, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			bool cond = false;
			// Each case runs one rule's matcher; all four then share the failure handling after
			// the switch.
			switch (closureid)
			{
			case 3:
			{
				matches = MatchAlignmentRule(args, env, globals);
				// Any non-empty stream counts as a match, even one whose later elements have not
				// been produced yet.
				cond = (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((cond))
				{
					// With Callxoperator, each frame is built by case 30 and the result is a
					// stream; otherwise only one built value is returned.
					if ((exp != ParserSymbols.Callxoperator))
					{
						// getHead takes the first solution; later frames in matches are not built.
						result = BuildAlignmentResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
					} 
					else 
						result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,globals));
				}

				break;
			}
			case 2:
			{
				// Visible rule; case 25 is its per-frame builder.
				matches = MatchVisibleRule(args, env, globals);
				cond = (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((cond))
				{
					if ((exp != ParserSymbols.Callxoperator))
					{
						result = BuildVisibleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
					} 
					else 
						result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,25,globals));
				}

				break;
			}
			case 1:
			{
				// Scroll-bars rule; case 20 is its per-frame builder.
				matches = MatchScrollBarsRule(args, env, globals);
				cond = (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((cond))
				{
					if ((exp != ParserSymbols.Callxoperator))
					{
						result = BuildScrollBarsResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
					} 
					else 
						result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,globals));
				}

				break;
			}
			case 0:
			{
				// Line rule; case 13 is its per-frame builder.
				matches = MatchLineRule(args, env, globals);
				cond = (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((cond))
				{
					if ((exp != ParserSymbols.Callxoperator))
					{
						result = BuildLineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
					} 
					else 
						result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,globals));
				}

				break;
			}
			}
			// matches is still null when closureid is outside 0 to 3, so this test is false and
			// the null result is returned.
			cond = (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if ((cond))
			{
				// With Callxoperator, a failed match yields the empty stream instead of an error.
				if ((exp == ParserSymbols.Callxoperator))
				{
					return KStream.theEmptyStream;
				} 
				else 
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					// A symbol that no rule matches is returned unchanged.
					return exp;
				} 
				else 
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}

			// Holds the built result of whichever rule matched.
			return result;
		}
		/// <summary>
		/// A copy keeps the rule selector but uses the new environment. globals is passed as null,
		/// and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ControlPropertyRulesClosure(closureid, env, null);
		}
	}
}

/*
 * Implements four rewrite rules over argument lists, with closureid choosing the rule. Rule 3
 * turns a False() element followed by two operands into the second operand, and rule 2 turns the
 * same shape headed by True() into the first. Rules 1 and 0 match a list holding both a Private()
 * and a Public() element and ending in a Variable(...) element, then rebuild it with one Private()
 * and no Public(). Matching yields a lazy stream of binding frames, or KStream.theEmptyStream when
 * nothing matches. A step that must continue after a partial match is packed as a numbered label
 * plus a state array into a GenericInternalFunction or GenericPromise, and call later routes that
 * label to the next step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
/// <summary>
/// An instance carries no match state of its own apart from closureid and the environment held by
/// the base ClosureAtom. Every match step receives its frame, environment and globals as arguments.
/// </summary>
[System.Serializable()]
public class VisibilityRulesClosure
	: ClosureAtom
{
	/// <summary>
	/// Matches (False() t f): the first element must be a False functor with no arguments.
	/// </summary>
	public  Flowable MatchFalseRule(Compound exp, Environment env, Globals globals)
	{
		// Starts from the empty frame, so the only bindings are the ones made by this match.
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			// Each frame from the functor match is passed, through label 14, to BindFalseOperands
			// together with the rest of the list.
			return this.MatchFalseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			// An empty argument list cannot hold the functor, so it fails.
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds TrueExp to the first remaining element and FalseExp to the second; for (False() a b)
	/// that gives TrueExp=a and FalseExp=b. The Frame returned is itself the one-result stream.
	/// </summary>
	public  Flowable BindFalseOperands(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Any count other than exactly two remaining elements fails, including zero or three.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.TrueExp, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.FalseExp, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// A non-null return from wfeFunctorCheckExpression means exp carries the False functor; it is
	/// then cast to Compound, and its cdr holds the functor's arguments.
	/// </summary>
	public  Flowable MatchFalseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.False)) != null)
		{
			return this.MatchFalseArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Only a functor with no arguments matches, so False(x) fails.
	/// </summary>
	public  Flowable MatchFalseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The environment must already be adjoined with a frame from BindFalseOperands, so (False() a
	/// b) yields b.
	/// </summary>
	public  Flowable BuildFalseResult(Environment env, Globals globals)
	{
		return env.lookupVariable(TransformationSymbols.FalseExp);
	}
	
	/// <summary>
	/// Has the same shape as MatchFalseRule but needs a True functor first; label 12 continues with
	/// BindTrueOperands.
	/// </summary>
	public  Flowable MatchTrueRule(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			return this.MatchTrueFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Binds the same two names as BindFalseOperands; only BuildTrueResult differs, in which name
	/// it reads.
	/// </summary>
	public  Flowable BindTrueOperands(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(TransformationSymbols.TrueExp, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.FalseExp, exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchTrueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.True)) != null)
		{
			return this.MatchTrueArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchTrueArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The TrueExp binding makes (True() a b) yield a.
	/// </summary>
	public  Flowable BuildTrueResult(Environment env, Globals globals)
	{
		return env.lookupVariable(TransformationSymbols.TrueExp);
	}
	
	/// <summary>
	/// Matches, over the whole argument list: a FirstMarker segment, Private(), a SecondMarker
	/// segment, Public(), a ThirdMarker segment, then a final Variable(...). For example, (A
	/// Private() B Public() C Variable(x y)) binds FirstMarker=(A), SecondMarker=(B),
	/// ThirdMarker=(C) and SOne=(x y).
	/// </summary>
	public  Flowable MatchPrivatePublicRule(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		return this.MatchPrivatePublicFirstSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Tries segment lengths from the shortest upward. newiseg spans from iseg up to exp and starts
	/// empty.
	/// </summary>
	public  Flowable MatchPrivatePublicFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Keeps the frame from before this segment, so a resumed search rebinds FirstMarker on it
		// instead of stacking a second binding.
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		// The binding holds this same SegmentAtom, so the setEnd below changes what FirstMarker
		// denotes for the next attempt.
		cframe = cframe.addBinding(new Binding(TransformationSymbols.FirstMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPrivatePublicPrivateElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				// The first success is returned at once, interleaved with a promise (label 10)
				// that resumes one element further on. Longer segments are therefore tried only
				// when more results are pulled, and each resumption builds a new SegmentAtom
				// instead of extending this one.
				return value_cond.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			// After a failed attempt the segment grows by one element; for (A Private() ...) the
			// first try sees the segment () and fails on A, the second sees (A).
			newiseg.setEnd(exp);
		}
		// With exp at nil the element matcher yields the empty stream, so leaving the loop ends
		// this branch with no match.
		return MatchPrivatePublicPrivateElement(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Needs Private() at the head of exp. Through label 9, each frame from that match starts the
	/// second segment on the elements after it.
	/// </summary>
	public  Flowable MatchPrivatePublicPrivateElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchPrivatePublicPrivateFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// The second segment begins right after the matched element, so its start and its current end
	/// are the same list.
	/// </summary>
	public  Flowable MatchPrivatePublicSecondStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchPrivatePublicSecondSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Runs the same search as MatchPrivatePublicFirstSegment but binds SecondMarker and looks for
	/// Public(). Label 8 resumes the search with a longer segment.
	/// </summary>
	public  Flowable MatchPrivatePublicSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(TransformationSymbols.SecondMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPrivatePublicPublicElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				return value_cond.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			newiseg.setEnd(exp);
		}
		return MatchPrivatePublicPublicElement(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// After Public() matches, label 7 starts the third segment on the rest of the list.
	/// </summary>
	public  Flowable MatchPrivatePublicPublicElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchPrivatePublicPublicFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicThirdStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchPrivatePublicThirdSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// The last-element check passes only on a one-element tail. So the only ThirdMarker segment
	/// that can succeed is everything before the final element, and resuming through label 6 finds
	/// nothing more.
	/// </summary>
	public  Flowable MatchPrivatePublicThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(TransformationSymbols.ThirdMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPrivatePublicLastElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				return value_cond.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			newiseg.setEnd(exp);
		}
		return MatchPrivatePublicLastElement(exp, cframe, env, globals);
	}
	
	public  Flowable MatchPrivatePublicLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Requires exactly one element left, so Variable(...) has to be the last argument.
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			return MatchPrivatePublicVariable(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Any number of arguments to Variable is accepted, zero included.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null)
		{
			return this.MatchPrivatePublicVariableArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicVariableArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindPrivatePublicVariableArguments(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds SOne to a segment over all of the Variable functor's arguments, up to the end of the
	/// list. iseg is not read, and this step has no failure branch.
	/// </summary>
	public  Flowable BindPrivatePublicVariableArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, new SegmentAtom(exp, Compound.nil)));
	}
	
	public  Flowable MatchPrivatePublicPublicFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Requires Public with no arguments, checked in MatchPrivatePublicPublicArguments.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Public)) != null)
		{
			return this.MatchPrivatePublicPublicArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicPublicArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicPrivateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Requires Private with no arguments, checked in MatchPrivatePublicPrivateArguments.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Private)) != null)
		{
			return this.MatchPrivatePublicPrivateArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPrivatePublicPrivateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Applies VariableList to a chain of crossAppend and crossCons calls in this order:
	/// FirstMarker, a fresh Private() made by applying the Private closure to no arguments,
	/// SecondMarker, ThirdMarker, then Variable applied to the SOne elements. Public has no place
	/// in the chain, so the example (A Private() B Public() C Variable(x y)) comes out as (A
	/// Private() B C Variable(x y)).
	/// </summary>
	public  Flowable BuildPrivatePublicResult(Environment env, Globals globals)
	{
		return env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.FirstMarker).crossAppend(env.lookupVariable(TransformationSymbols.Private).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.SecondMarker).crossAppend(env.lookupVariable(TransformationSymbols.ThirdMarker).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
	}
	
	/// <summary>
	/// Mirrors the PrivatePublic rule with the order swapped, Public() before Private(). For
	/// example, (A Public() B Private() C Variable(x)) binds FirstMarker=(A), SecondMarker=(B),
	/// ThirdMarker=(C) and SOne=(x).
	/// </summary>
	public  Flowable MatchPublicPrivateRule(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		return this.MatchPublicPrivateFirstSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Runs the same segment search as the other rule, binding FirstMarker and looking for
	/// Public(); label 4 resumes with a longer segment.
	/// </summary>
	public  Flowable MatchPublicPrivateFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(TransformationSymbols.FirstMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPublicPrivatePublicElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				return value_cond.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			newiseg.setEnd(exp);
		}
		return MatchPublicPrivatePublicElement(exp, cframe, env, globals);
	}
	
	public  Flowable MatchPublicPrivatePublicElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// Label 3 starts the second segment just after the matched Public().
			return MatchPublicPrivatePublicFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivateSecondStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchPublicPrivateSecondSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Binds SecondMarker and searches for Private(); label 2 resumes with a longer segment.
	/// </summary>
	public  Flowable MatchPublicPrivateSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(TransformationSymbols.SecondMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPublicPrivatePrivateElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				return value_cond.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			newiseg.setEnd(exp);
		}
		return MatchPublicPrivatePrivateElement(exp, cframe, env, globals);
	}
	
	public  Flowable MatchPublicPrivatePrivateElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// Label 1 starts the third segment just after the matched Private().
			return MatchPublicPrivatePrivateFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivateThirdStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchPublicPrivateThirdSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// As in the other rule, only the segment ending just before the final element can succeed;
	/// label 0 resumes the search.
	/// </summary>
	public  Flowable MatchPublicPrivateThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame orgiseg = cframe;
		Flowable value_cond = null;
		SegmentAtom newiseg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(TransformationSymbols.ThirdMarker, newiseg));
		while (exp != Compound.nil)
		{
			value_cond = MatchPublicPrivateLastElement(exp, cframe, env, globals);
			if (value_cond != KStream.theEmptyStream)
			{
				return value_cond.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, orgiseg, env, globals }));
			}
			exp = exp.cdr;
			newiseg.setEnd(exp);
		}
		return MatchPublicPrivateLastElement(exp, cframe, env, globals);
	}
	
	public  Flowable MatchPublicPrivateLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
		{
			return MatchPublicPrivateVariable(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivateVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Variable)) != null)
		{
			return this.MatchPublicPrivateVariableArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivateVariableArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindPublicPrivateVariableArguments(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Has no failure branch: every Variable argument list, empty or not, is bound whole to SOne.
	/// </summary>
	public  Flowable BindPublicPrivateVariableArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, new SegmentAtom(exp, Compound.nil)));
	}
	
	public  Flowable MatchPublicPrivatePrivateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Private)) != null)
		{
			return this.MatchPublicPrivatePrivateArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivatePrivateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivatePublicFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Public)) != null)
		{
			return this.MatchPublicPrivatePublicArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public  Flowable MatchPublicPrivatePublicArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Builds the same expression as BuildPrivatePublicResult. Private() takes the place where
	/// Public() stood and the later Private() is dropped, so the example comes out as (A Private()
	/// B C Variable(x)).
	/// </summary>
	public  Flowable BuildPublicPrivateResult(Environment env, Globals globals)
	{
		return env.lookupVariable(TransformationSymbols.VariableList).apply(env.lookupVariable(TransformationSymbols.FirstMarker).crossAppend(env.lookupVariable(TransformationSymbols.Private).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TransformationSymbols.SecondMarker).crossAppend(env.lookupVariable(TransformationSymbols.ThirdMarker).crossAppend(env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
	}

	/// <summary>
	/// Chooses the rule apply runs: 0 for Public before Private, 1 for Private before Public, 2 for
	/// True, 3 for False.
	/// </summary>
	public  int closureid = 0;
	/// <summary>
	/// globals is accepted but not stored.
	/// </summary>
	public VisibilityRulesClosure(int cid, Environment env, Globals globals)
		: base (env)
	{
		closureid = cid;
	} 

	/// <summary>
	/// Resumes a suspended match step. Labels 14, 12, 9, 7, 3 and 1 get a frame in arg from a
	/// flatmap, with the remaining list, env and globals in state. Labels 10, 8, 6, 4, 2 and 0 are
	/// promises that ignore arg and restart a segment search from state[0].cdr, using the saved
	/// segment start and the original frame. Labels 15, 13, 11 and 5 take arg's head as a frame and
	/// build a result; an unknown label returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 15:
			// The frame is adjoined to the closure's own env, not an environment from state, and
			// handed on through the static InternalFunction.addjoinresult field.
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			result = this.BuildFalseResult(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 14:
			result = this.BindFalseOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 13:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			result = this.BuildTrueResult(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 12:
			result = this.BindTrueOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 11:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			result = this.BuildPrivatePublicResult(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 10:
			result = this.MatchPrivatePublicFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 9:
			result = this.MatchPrivatePublicSecondStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 8:
			result = this.MatchPrivatePublicSecondSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 7:
			result = this.MatchPrivatePublicThirdStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 6:
			result = this.MatchPrivatePublicThirdSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 5:
			InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			result = this.BuildPublicPrivateResult(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 4:
			result = this.MatchPublicPrivateFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 3:
			result = this.MatchPublicPrivateSecondStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 2:
			result = this.MatchPublicPrivateSecondSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 1:
			result = this.MatchPublicPrivateThirdStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 0:
			result = this.MatchPublicPrivateThirdSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		}
		return result;
	}

    /// <summary>
    /// Runs the rule chosen by closureid on args. When exp is CallXOperator every matching frame
    /// becomes a result lazily through flatmap; otherwise a single result is built from the first
    /// frame only. When nothing matches, CallXOperator gets the empty stream, a SymbolAtom exp is
    /// returned unchanged, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
		Flowable closureresult = null;
		Flowable parsingstate = null;
// A closureid outside 0 to 3 leaves parsingstate null, which is not the empty stream, so null is
// returned with no exception.
switch (closureid)
{
case 3:
	parsingstate = this.MatchFalseRule(args, base.env, globals);
	if (parsingstate != KStream.theEmptyStream)
	{
		if (exp != TransformationSymbols.CallXOperator)
		{
			// getHead takes only the first frame; other alternatives in the stream are never
			// looked at.
			closureresult = this.BuildFalseResult(base.env.adjoin((Frame) parsingstate.getHead()), globals);
		}
		else
		{
			closureresult = parsingstate.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
		}
	}
	break;
case 2:
	parsingstate = this.MatchTrueRule(args, base.env, globals);
	if (parsingstate != KStream.theEmptyStream)
	{
		if (exp != TransformationSymbols.CallXOperator)
		{
			closureresult = this.BuildTrueResult(base.env.adjoin((Frame) parsingstate.getHead()), globals);
		}
		else
		{
			closureresult = parsingstate.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
		}
	}
	break;
case 1:
	parsingstate = this.MatchPrivatePublicRule(args, base.env, globals);
	if (parsingstate != KStream.theEmptyStream)
	{
		if (exp != TransformationSymbols.CallXOperator)
		{
			closureresult = this.BuildPrivatePublicResult(base.env.adjoin((Frame) parsingstate.getHead()), globals);
		}
		else
		{
			closureresult = parsingstate.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
		}
	}
	break;
case 0:
	parsingstate = this.MatchPublicPrivateRule(args, base.env, globals);
	if (parsingstate != KStream.theEmptyStream)
	{
		if (exp != TransformationSymbols.CallXOperator)
		{
			closureresult = this.BuildPublicPrivateResult(base.env.adjoin((Frame) parsingstate.getHead()), globals);
		}
		else
		{
			closureresult = parsingstate.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
		}
	}
	break;
}
// Handles failure for all four rules in one place.
if (parsingstate == KStream.theEmptyStream)
{
	if (exp == TransformationSymbols.CallXOperator)
	{
		closureresult = KStream.theEmptyStream;
	}
	else
	{
		if (exp is SymbolAtom)
		{
			closureresult = exp;
		}
		else
		{
			throw new OutOfTheLanguageException(exp);
		}
	}
}
return closureresult;
	
    }
    
  /// <summary>
  /// The copy keeps the rule chosen by closureid but runs against the given environment.
  /// </summary>
  public override ClosureAtom getcopy(Environment env)
  {
    return new VisibilityRulesClosure(closureid, env, null);
  }
    }
}

/*
 * Implements four closures in one class, chosen by closureid, that match their argument list
 * against fixed patterns and then build a result by calling functions looked up in the
 * environment. Each matching step checks a functor and an argument count, adds bindings to a
 * frame, and returns that frame as a one-frame result, or theEmptyStream on failure. Multi-step
 * matches are chained with flatmap and GenericInternalFunction continuations, which re-enter call
 * with a numeric label and a saved state array. Bodies 3 and 1 match one seven-argument compound
 * and pass two values to a single function. Bodies 2 and 0 take two arguments, match a segment of
 * three or two three-argument compounds, and combine several nested applications.
 */
using System;


namespace Zenletia.VBUpgrade.Closures17
{
	using Runtime = Zenletia.Kablok.Runtime;

	/// <summary>
	/// One class serves four closures: the closureid given at construction picks the body that
	/// apply runs, and getcopy carries it over to a new environment.
	/// </summary>
	[Serializable()]
	public class QueryClosure: Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry match for closure 3. Only a one-element argument list is accepted, and matching
		/// starts from an empty PairFrame; a nil or longer list yields theEmptyStream, which apply
		/// treats as no match.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateFirst(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return FlatMapResult(exp.car, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the single argument against the seven-field pattern, then flatmaps with label 5.
		/// Its state keeps the whole argument, so that call can route each frame to BindExpression
		/// and add the argument itself.
		/// </summary>
		public Runtime.evaluator.streams.Flowable FlatMapResult(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable result = null;
			result = MatchExpression(exp, cframe, env, globals);
			return result.flatmap(new Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Reached through call label 5 with the frame built by BindSevenFields as cframe. It adds
		/// the whole matched expression, not just its fields, under m259696, which ApplyCollector
		/// reads later; it returns the extended frame unconditionally.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindExpression(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			// The value returned by addBinding is what gets returned, so this reassignment is what
			// carries the new binding forward.
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259696, exp));
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp fails the check against z1259707.
		/// Otherwise its result is cast to Compound, and the cdr holds the arguments after the
		/// functor.
		/// </summary>
		public Runtime.evaluator.streams.Flowable MatchExpression(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259707)) != null)
			{
				return BindSevenFields(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly seven arguments; a functor with six or eight arguments gives
		/// theEmptyStream. Each argument is bound in order to its own symbol, walking the list with
		/// cdr after each one; the fourth lands under m259666.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindSevenFields(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259699, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259700, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259701, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259666, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259702, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259703, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259704, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the value of z1259695 to a two-element list: the value of z1259713 and the whole
		/// matched expression bound under m259696. The env passed in must already contain the match
		/// frame; apply and call label 6 adjoin it before calling.
		/// </summary>
		public Runtime.evaluator.streams.Flowable ApplyCollector(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z1259695).apply(env.lookupVariable(Symbols.z1259713).crossCons(env.lookupVariable(Symbols.m259696).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry match for closure 2, starting from an empty frame. The argument list must have
		/// exactly two elements, bound to m259686 and m259666; any other length yields
		/// theEmptyStream and apply falls back.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindTwoFields(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259686, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259666, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Runtime.evaluator.streams.Flowable EvaluateEnv(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		/// <summary>
		/// Examines the value bound to m259666 and requires its head to be a segment of exactly
		/// three compounds with functor z1259673 and three arguments each. On a match it passes
		/// three computed results as one list to z1259681.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateBody(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is examined.
			Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.m259666).getHead();
			Runtime.evaluator.streams.Flowable result = null;
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if ((result = TryEvaluateSegment(head, cframe, env, globals)) != Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame from the segment match is adjoined; any further frames are
				// not used.
				env = env.adjoin((Runtime.evaluator.environments.Frame) result.getHead());
				Runtime.evaluator.streams.Flowable outer = env.lookupVariable(Symbols.z1259681);
				// first applies m259682 to the value of m259670, to z1259683 called with no
				// arguments, and to m259684 applied over z1259685 of m259686 and z1259685 of a
				// cached one-element list. The ?? builds that list once on first use; later calls
				// and EvaluateBodyAlt reuse the same instance.
				Runtime.evaluator.streams.Flowable first = env.lookupVariable(Symbols.m259682).apply(env.lookupVariable(Symbols.m259670).crossCons(env.lookupVariable(Symbols.z1259683).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.m259684).apply(env.lookupVariable(Symbols.z1259685).apply(env.lookupVariable(Symbols.m259686).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1259685).apply(CompoundCache.m259688 ?? (CompoundCache.m259688 = new Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1259687, Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// second has the same outer shape but uses m259722 and m259732, and its m259684
				// nests a further m259684 application plus a third z1259685 call over another
				// lazily cached list.
				Runtime.evaluator.streams.Flowable second = env.lookupVariable(Symbols.m259682).apply(env.lookupVariable(Symbols.m259722).crossCons(env.lookupVariable(Symbols.m259732).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.m259684).apply(env.lookupVariable(Symbols.m259684).apply(env.lookupVariable(Symbols.z1259685).apply(env.lookupVariable(Symbols.m259686).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1259685).apply(CompoundCache.m259734 ?? (CompoundCache.m259734 = new Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1259733, Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z1259685).apply(CompoundCache.m259736 ?? (CompoundCache.m259736 = new Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1259735, Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// third passes the prebuilt CompoundCache.z1259737 directly as its last argument,
				// without wrapping it in z1259685.
				Runtime.evaluator.streams.Flowable third = env.lookupVariable(Symbols.m259682).apply(env.lookupVariable(Symbols.z1259727).crossCons(env.lookupVariable(Symbols.z1259683).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(CompoundCache.z1259737.crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// crossCons puts its receiver in front of the list it is given, so building from
				// nil outward gives outer the list (first, second, third) in that order.
				return outer.apply(first.crossCons(second.crossCons(third.crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				// When the segment does not match, env is adjoined with the head of PairFrame.nil
				// and z1259681 is called with an empty argument list.
				result = Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(Symbols.z1259681).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted, and its segmentValue list feeds the matching chain. Any
		/// other value, including a plain compound, yields theEmptyStream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable TryEvaluateSegment(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp is Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentList(((Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First of three steps over the segment list. It matches the first element with
		/// UnwrapSecond, then for each frame continues through label 4 to EvaluateRestList with the
		/// remaining elements. An empty segment gives theEmptyStream.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateSegmentList(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return UnwrapSecond(exp.car, cframe, env, globals).flatmap(new Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second step. It matches the next element with UnwrapTail; because cframe is the frame
		/// from step one, bindings accumulate. It continues through label 3 to EvaluateHeadOnly. A
		/// segment with only one element reaches here with nil and fails.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateRestList(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return UnwrapTail(exp.car, cframe, env, globals).flatmap(new Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step. Exactly one element must remain, which fixes the segment length at three; a
		/// four-element segment has two left here and fails.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateHeadOnly(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return UnwrapHead(exp.car, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the third segment element against the same functor z1259673 used by the other two
		/// steps.
		/// </summary>
		public Runtime.evaluator.streams.Flowable UnwrapHead(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259673)) != null)
			{
				return BindThreeFields(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the third element's three arguments. z1259727 is read back when EvaluateBody
		/// computes third.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindThreeFields(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259725, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259726, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259727, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the second segment element against z1259673 and hands its arguments to
		/// BindThreeAlt.
		/// </summary>
		public Runtime.evaluator.streams.Flowable UnwrapTail(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259673)) != null)
			{
				return BindThreeAlt(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the second element's arguments; m259722 is read back when EvaluateBody computes
		/// second.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindThreeAlt(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259674, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259721, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259722, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the first segment element against z1259673 and hands its arguments to
		/// BindThreeOther.
		/// </summary>
		public Runtime.evaluator.streams.Flowable UnwrapSecond(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259673)) != null)
			{
				return BindThreeOther(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element's arguments; m259670 is read back when EvaluateBody computes
		/// first.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindThreeOther(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259668, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259669, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259670, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry match for closure 1, with the same one-element rule as EvaluateFirst.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateFirstArg(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return EvaluateWithEnv(exp.car, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same flow as FlatMapResult, but the continuation uses label 1, so the whole argument is
		/// bound by BindExpressionAlt.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateWithEnv(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable result = null;
			result = MatchFunctor(exp, cframe, env, globals);
			return result.flatmap(new Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Adds the same m259696 binding as BindExpression, so ApplyLookupCross can read the whole
		/// matched expression.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindExpressionAlt(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259696, exp));
			return cframe;
		}
		/// <summary>
		/// Uses the same functor z1259707 as MatchExpression, so closures 1 and 3 accept the same
		/// input shape.
		/// </summary>
		public Runtime.evaluator.streams.Flowable MatchFunctor(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259707)) != null)
			{
				return BindSevenAlt(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Produces exactly the bindings of BindSevenFields. Closures 1 and 3 therefore differ only
		/// in the function call made after the match.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindSevenAlt(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259699, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259700, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259701, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259666, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259702, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259703, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259704, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Like ApplyCollector, except that the first argument is the value of z1259661 instead of
		/// z1259713.
		/// </summary>
		public Runtime.evaluator.streams.Flowable ApplyLookupCross(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z1259695).apply(env.lookupVariable(Symbols.z1259661).crossCons(env.lookupVariable(Symbols.m259696).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry match for closure 0, with the same two bindings and length rule as BindTwoFields.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindTwoAlt(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259686, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259666, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Runtime.evaluator.streams.Flowable EvaluateEnvAlt(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			return EvaluateBodyAlt(env, globals);
		}
		/// <summary>
		/// Same structure as EvaluateBody, but the segment must contain exactly two z1259673
		/// compounds. z1259681 then receives a two-element list (first, second).
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateBodyAlt(Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.m259666).getHead();
			Runtime.evaluator.streams.Flowable result = null;
			Runtime.evaluator.environments.Frame cframe = Runtime.evaluator.environments.PairFrame.nil;
			if ((result = TrySegmentAlt(head, cframe, env, globals)) != Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Runtime.evaluator.environments.Frame) result.getHead());
				Runtime.evaluator.streams.Flowable outer = env.lookupVariable(Symbols.z1259681);
				// Identical to first in EvaluateBody, so it relies on the same m259670 binding and
				// the same shared cached list m259688.
				Runtime.evaluator.streams.Flowable first = env.lookupVariable(Symbols.m259682).apply(env.lookupVariable(Symbols.m259670).crossCons(env.lookupVariable(Symbols.z1259683).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.m259684).apply(env.lookupVariable(Symbols.z1259685).apply(env.lookupVariable(Symbols.m259686).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1259685).apply(CompoundCache.m259688 ?? (CompoundCache.m259688 = new Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1259687, Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// Differs from EvaluateBody's second: it uses m259676 from the second segment
				// element, reuses z1259683 in place of m259732, and has a single m259684 level
				// over the cached list m259690.
				Runtime.evaluator.streams.Flowable second = env.lookupVariable(Symbols.m259682).apply(env.lookupVariable(Symbols.m259676).crossCons(env.lookupVariable(Symbols.z1259683).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.m259684).apply(env.lookupVariable(Symbols.z1259685).apply(env.lookupVariable(Symbols.m259686).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z1259685).apply(CompoundCache.m259690 ?? (CompoundCache.m259690 = new Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z1259689, Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				return outer.apply(first.crossCons(second.crossCons(Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// Same no-match fallback as in EvaluateBody.
				result = Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(Symbols.z1259681).apply(Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Accepts only a SegmentAtom, as TryEvaluateSegment does.
		/// </summary>
		public Runtime.evaluator.streams.Flowable TrySegmentAlt(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp is Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentAlt(((Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// First of two steps. The first element is bound under the same names as closure 2's first
		/// step, then matching continues through label 0 to EvaluateListAlt.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateSegmentAlt(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return UnwrapTail2(exp.car, cframe, env, globals).flatmap(new Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element must remain here, so the segment must have exactly two elements;
		/// three elements fail at this point.
		/// </summary>
		public Runtime.evaluator.streams.Flowable EvaluateListAlt(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp != Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return UnwrapAlt(exp.car, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the second segment element against z1259673 and hands its arguments to
		/// BindThreeAlt2.
		/// </summary>
		public Runtime.evaluator.streams.Flowable UnwrapAlt(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259673)) != null)
			{
				return BindThreeAlt2(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the second element's arguments; m259676 is read back when EvaluateBodyAlt computes
		/// second.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindThreeAlt2(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259674, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259675, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259676, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the first segment element against z1259673 and hands its arguments to
		/// BindThreeAlt3.
		/// </summary>
		public Runtime.evaluator.streams.Flowable UnwrapTail2(Runtime.parser.sexpressions.Sexp exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if ((exp = Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1259673)) != null)
			{
				return BindThreeAlt3(((Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the same three names as BindThreeOther.
		/// </summary>
		public Runtime.evaluator.streams.Flowable BindThreeAlt3(Runtime.parser.sexpressions.compounds.Compound exp, Runtime.evaluator.environments.Frame cframe, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259668, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.z1259669, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Runtime.evaluator.environments.Binding(Symbols.m259670, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatcher for the continuations built in this class; arg is the item from the stream
		/// being flatmapped. Labels 0, 1, 3, 4 and 5 expect state {expression, env, globals} and
		/// treat arg as the partial frame. Labels 2 and 6 expect state {globals} and take the frame
		/// from arg.getHead().
		/// </summary>
		public override Runtime.evaluator.streams.Flowable call(int label, object[] state, Runtime.parser.sexpressions.Sexp arg)
		{
			Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 6:
					// Adjoins onto the closure's own env field, not an env from state. The result
					// goes into the static InternalFunction.addjoinresult and is read straight
					// back, so any other writer of that field overwrites it between calls.
					Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyCollector(Runtime.evaluator.streams.InternalFunction.addjoinresult, (Runtime.evaluator.Globals) state[0]);
					break;
				case 5:
					result = BindExpression((Runtime.parser.sexpressions.Sexp) state[0], (Runtime.evaluator.environments.Frame) arg, (Runtime.evaluator.environments.Environment) state[1], (Runtime.evaluator.Globals) state[2]);
					break;
				case 4:
					result = EvaluateRestList((Runtime.parser.sexpressions.compounds.Compound) state[0], (Runtime.evaluator.environments.Frame) arg, (Runtime.evaluator.environments.Environment) state[1], (Runtime.evaluator.Globals) state[2]);
					break;
				case 3:
					result = EvaluateHeadOnly((Runtime.parser.sexpressions.compounds.Compound) state[0], (Runtime.evaluator.environments.Frame) arg, (Runtime.evaluator.environments.Environment) state[1], (Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					// Same as label 6, but continues with ApplyLookupCross for closure 1.
					Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyLookupCross(Runtime.evaluator.streams.InternalFunction.addjoinresult, (Runtime.evaluator.Globals) state[0]);
					break;
				case 1:
					result = BindExpressionAlt((Runtime.parser.sexpressions.Sexp) state[0], (Runtime.evaluator.environments.Frame) arg, (Runtime.evaluator.environments.Environment) state[1], (Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					result = EvaluateListAlt((Runtime.parser.sexpressions.compounds.Compound) state[0], (Runtime.evaluator.environments.Frame) arg, (Runtime.evaluator.environments.Environment) state[1], (Runtime.evaluator.Globals) state[2]);
					break;
			}
			// A label not handled above leaves result null.
			return result;
		}
		/// <summary>
		/// Selects the body apply runs: 3 and 1 match a seven-argument compound, 2 and 0 match a
		/// segment. It is set by the constructor and copied by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only env is passed to the base.
		/// </summary>
		public QueryClosure(int cid, Runtime.evaluator.environments.Environment env, Runtime.evaluator.Globals globals): base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// args is the argument list. exp is compared with Symbols.m259712 to choose between
		/// processing every match and only the first, and it also decides the no-match result.
		/// </summary>
		public override Runtime.evaluator.streams.Flowable apply(Runtime.parser.sexpressions.compounds.Compound args, Runtime.evaluator.streams.Flowable exp, Runtime.evaluator.Globals globals)
		{
			Runtime.evaluator.streams.Flowable result = null;
			Runtime.evaluator.streams.Flowable evaluated = null;
			switch (this.closureid)
			{
				case 3:
					// For closure 3, when exp equals m259712, every frame from the match goes
					// through label 6 lazily. Otherwise only the first frame is adjoined and
					// ApplyCollector runs once.
					if (!((evaluated = EvaluateFirst(args, this.env, globals)) == Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The double negation reads as exp equal to m259712.
						if (!(exp != Symbols.m259712))
						{
							result = evaluated.flatmap(new Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
						}
						else
						{
							result = ApplyCollector(env.adjoin((Runtime.evaluator.environments.Frame) evaluated.getHead()), globals);
						}
					}
					break;
				case 2:
					// Closure 2: after the two-argument match, one frame is adjoined and
					// EvaluateBody does the segment matching itself, handling its own failure
					// case.
					if (!((evaluated = BindTwoFields(args, this.env, globals)) == Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateEnv(env.adjoin((Runtime.evaluator.environments.Frame) evaluated.getHead()), globals);
					}
					break;
				case 1:
					// Closure 1 mirrors closure 3, using label 2 and ApplyLookupCross.
					if (!((evaluated = EvaluateFirstArg(args, this.env, globals)) == Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!(exp != Symbols.m259712))
						{
							result = evaluated.flatmap(new Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
						}
						else
						{
							result = ApplyLookupCross(env.adjoin((Runtime.evaluator.environments.Frame) evaluated.getHead()), globals);
						}
					}
					break;
				case 0:
					// Closure 0 mirrors closure 2 with the two-element segment body.
					if (!((evaluated = BindTwoAlt(args, this.env, globals)) == Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateEnvAlt(env.adjoin((Runtime.evaluator.environments.Frame) evaluated.getHead()), globals);
					}
					break;
			}
			// Reached only when the entry match gave theEmptyStream; for example, closure 2 called
			// with three arguments. If exp is m259712 the result is theEmptyStream; if exp is
			// another SymbolAtom, exp itself is returned; any other exp throws
			// OutOfTheLanguageException.
			if (evaluated == Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp != Symbols.m259712)
				{
					if (exp is Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
				else
				{
					result = Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closure body to a new environment; passing null globals is harmless
		/// because the constructor does not use that argument.
		/// </summary>
		public override Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}

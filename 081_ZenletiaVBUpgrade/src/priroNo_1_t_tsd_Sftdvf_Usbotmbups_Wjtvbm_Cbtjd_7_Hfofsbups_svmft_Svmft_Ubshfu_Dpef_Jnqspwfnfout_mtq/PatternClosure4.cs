/*
 * Implements four rewrite rules as one closure, with apply choosing the rule by closureid. Rule 3
 * matches a call on a value tagged with IntPtrType whose method name is the ToInt32Method keyword
 * or ends in a fixed eight-character suffix. Rule 2 rebuilds a %New of a user type, rule 1
 * rebuilds an array %New, and rule 0 unwraps a %Void-tagged expression. Each rule turns its
 * argument list into a stream of binding frames, and a builder then reads the bound variables from
 * the closure environment adjoined with a frame. Steps that can yield several frames are chained
 * with flatmap or interleave and resume through call, keyed by an integer label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
/// <summary>
/// There are two dispatch keys: closureid picks the rule in apply, and each label passed to
/// GenericInternalFunction or GenericPromise is a case in call, which runs the next matching step
/// with the saved state.
/// </summary>
[Serializable]
public class PatternClosure4 : ClosureAtom
{
	/// <summary>
	/// First step of rule 3: the first argument must be (%UserType IntPtrType), and label 13 then
	/// matches the rest of the list against that frame; an empty argument list gives no frames.
	/// </summary>
	public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
	{
		// Matching starts from an empty frame, so only bindings made by this rule reach the
		// builder.
		Frame head = PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchUserTypePattern(exp.car, head, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 13, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The remaining arguments must be exactly one element, a %Call form; zero or two or more
	/// elements fail.
	/// </summary>
	public Flowable MatchCallArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchCallPattern(exp.car, cframe, env, globals);
	}
	/// <summary>
	/// A non-null result from the functor check is used as a compound whose cdr holds the form's
	/// own arguments; null means another functor, which fails.
	/// </summary>
	public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
		{
			return MatchCallParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The first %Call argument must be a %Dot form, and label 12 then requires the rest to be
	/// exactly one empty %Param form.
	/// </summary>
	public Flowable MatchCallParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchDotPattern(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 12, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchParamArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchParamPattern(exp.car, cframe, env, globals);
	}
	public Flowable MatchParamPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
		{
			return MatchParamParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Only an empty %Param matches, and it adds no bindings, so the incoming frame passes through
	/// unchanged.
	/// </summary>
	public Flowable MatchParamParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
		{
			return MatchDotParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Expects (expr (%Id name)): expr is bound to Expression and exactly one further element must
	/// be an %Id form; a missing expr or extra elements fail.
	/// </summary>
	public Flowable MatchDotParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(ParserSymbols.Expression , exp.car));
		exp = exp.cdr;
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchIdPattern(exp.car, cframe, env, globals);
	}
	public Flowable MatchIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
		{
			return MatchIdParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// %Id must carry exactly one element, the method name, which is then matched on its own.
	/// </summary>
	public Flowable MatchIdParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchMethodName(exp.car, cframe, env, globals);
	}
	/// <summary>
	/// Every frame from the name match gets the full name bound to Toint32Str through label 11, so
	/// the builder can split it again later.
	/// </summary>
	public Flowable MatchMethodName(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable stream;
		stream = MatchToInt32Name(exp, cframe, env, globals);
		return stream.flatmap((InternalFunction) new GenericInternalFunction(this, 11, exp ,env ,globals));
	}
	public Flowable BindMethodName(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(ParserSymbols.Toint32Str , exp));
		return cframe;
	}
	/// <summary>
	/// Two alternatives are combined: the exact keyword match, interleaved with a lazy promise
	/// (label 10) that tries the suffix match. This way both can contribute frames without the
	/// suffix search running before the exact case is consumed.
	/// </summary>
	public Flowable MatchToInt32Name(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame iframe = cframe;
		Flowable stream;
		stream = MatchExactToInt32(exp, cframe, env, globals);
		return stream.interleave((Forzable) new GenericPromise(this, 10, exp ,iframe ,env ,globals));
	}
	public Flowable MatchToInt32Suffix(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchToInt32String(exp, cframe, env, globals);
	}
	/// <summary>
	/// The name must equal the ToInt32Method keyword atom; no bindings are added.
	/// </summary>
	public Flowable MatchExactToInt32(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (!exp.equalp(KeywordAtomTable.ToInt32Method))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// Only a StringAtom name is split into characters; any other atom yields nothing here.
	/// </summary>
	public Flowable MatchToInt32String(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is StringAtom)
		{
			return MatchToInt32Chars(((StringAtom) exp).toCharList(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchToInt32Chars(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchToInt32Segment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries each split of the character list into a Prefix and a tail that MatchToInt32Tail must
	/// accept. exp is the current split point and iseg is the list start; the shared SegmentAtom
	/// spans iseg up to exp.
	/// </summary>
	public Flowable MatchToInt32Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// The frame without Prefix is kept so that a resumed search binds a fresh Prefix instead
		// of stacking a second one.
		Frame iframe = cframe;
		Flowable matched = null;
		SegmentAtom segmentatom = new SegmentAtom(iseg, exp);
		// The binding holds the SegmentAtom itself, so moving its end below also moves the bound
		// prefix until a match returns.
		cframe = cframe.addBinding(new Binding(ParserSymbols.Prefix , segmentatom));
		while (exp != Compound.nil)
		{
            // State for label 9: the resumed search starts at exp.cdr, keeps the same list start
            // and uses the original frame.
            object[] promiseState = new object[] { exp, iseg, iframe, env, globals };
            // Because the tail must be exactly eight characters, only one split can succeed. For
            // example, a 10-character name fails at positions 0 and 1 and matches at position 2,
            // with Prefix covering the first two characters; the resumed search from position 3
            // finds nothing.
            if ((matched = MatchToInt32Tail(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The match is returned at once and later splits are left to the lazy promise, so
                // the segment's end is no longer moved for this frame.
                return matched.interleave(new GenericPromise(this, 9, promiseState));
            }
			exp = exp.cdr;
			// Extends the prefix by one character to follow the new split point.
			segmentatom.setEnd(exp);
		}
		// Last try with an empty tail; its length is zero, not eight, so this gives the empty
		// stream.
		return MatchToInt32Tail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Accepts only a list of exactly eight characters equal, in order, to the keyword atoms
	/// CharDot, CharUpperT, CharO, CharI, CharN, CharT, CharThree and CharTwo. The length check
	/// comes first, so the cdr walk below never runs past the list.
	/// </summary>
	public Flowable MatchToInt32Tail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() != 8)
		{
			return KStream.theEmptyStream;
		}
		if (!exp.car.equalp(KeywordAtomTable.CharDot))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharUpperT))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharO))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharI))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharN))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharT))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharThree))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharTwo))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		return cframe;
	}
	/// <summary>
	/// The first argument of rule 3 must be a %UserType form.
	/// </summary>
	public Flowable MatchUserTypePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentUserType)) != null)
		{
			return MatchIntPtrType(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The %UserType form must hold exactly one element equal to IntPtrType; nothing is bound,
	/// since the builder needs no type.
	/// </summary>
	public Flowable MatchIntPtrType(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(KeywordAtomTable.IntPtrType))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable BuildToInt32Result(Environment env, Globals globals)
	{
		return RewriteToInt32Call(env, globals);
	}
	/// <summary>
	/// Reads the first value bound to Toint32Str and splits it again from an empty frame. When the
	/// split works, it builds (%Dot Expression (%Id (StringKeyword Prefix...))), that is, the call
	/// collapses to a member access named by the prefix. Otherwise it returns the bare Expression.
	/// </summary>
	public Flowable RewriteToInt32Call(Environment env, Globals globals)
	{
		Sexp result = env.lookupVariable(ParserSymbols.Toint32Str).getHead();
		Flowable stream = null;
		Frame head = PairFrame.nil;
		// Only the head frame of the split is used; as the tail has a fixed length, at most one
		// split exists.
		if ((stream = MatchResultString(result, head, env, globals)) != KStream.theEmptyStream)
		{
			// The new frame is adjoined on top of the environment, so its Prefix shadows any
			// Prefix already present from the matching phase.
			env = env.adjoin((Frame) stream.getHead());
			// Each lookup yields a Flowable of values: crossAppend splices the Prefix characters
			// into a list, and crossCons prepends single values before every %-form is applied.
			return env.lookupVariable(ParserSymbols.PercentDot).apply(env.lookupVariable(ParserSymbols.Expression).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Prefix).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
		}
		// This path is taken for the exact-keyword match or any name that does not split: an empty
		// frame is adjoined, and the Expression bound during matching is the whole result.
		stream = PairFrame.nil;
		env = env.adjoin((Frame) stream.getHead());
		return env.lookupVariable(ParserSymbols.Expression);
	}
	/// <summary>
	/// Repeats the suffix split of the matching phase, with its own resume label 8, so that the
	/// builder can rebind Prefix from the stored name alone.
	/// </summary>
	public Flowable MatchResultString(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp is StringAtom)
		{
			return MatchResultChars(((StringAtom) exp).toCharList(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchResultChars(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchResultSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same split logic as MatchToInt32Segment; label 8 in call resumes it at the next character.
	/// </summary>
	public Flowable MatchResultSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame iframe = cframe;
		Flowable matched = null;
		SegmentAtom segmentatom = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Prefix , segmentatom));
		while (exp != Compound.nil)
		{
            object[] promiseState = new object[] { exp, iseg, iframe, env, globals };
            if ((matched = MatchResultTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return matched.interleave(new GenericPromise(this, 8, promiseState));
            }
			exp = exp.cdr;
			segmentatom.setEnd(exp);
		}
		return MatchResultTail(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same eight-character check as MatchToInt32Tail; the two checks must accept the same suffix,
	/// or the builder will take the fallback branch for names that matched.
	/// </summary>
	public Flowable MatchResultTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp.Length() != 8)
		{
			return KStream.theEmptyStream;
		}
		if (!exp.car.equalp(KeywordAtomTable.CharDot))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharUpperT))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharO))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharI))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharN))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharT))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharThree))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		if (!exp.car.equalp(KeywordAtomTable.CharTwo))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		return cframe;
	}
	/// <summary>
	/// Rule 2 expects exactly two arguments: a type, bound to UserType, then a %New form; fewer or
	/// more fail.
	/// </summary>
	public Flowable MatchUserTypeNewArguments(Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.UserType , exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchNewPattern(exp.car, cframe, env, globals);
	}
	public Flowable MatchNewPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentNew)) != null)
		{
			return MatchNewUserType(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// %New must start with a value equal to the bound UserType; a different type or an empty %New
	/// fails before any further binding.
	/// </summary>
	public Flowable MatchNewUserType(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Uses the first value of the UserType binding made just before in
		// MatchUserTypeNewArguments.
		if (exp != Compound.nil && cframe.getBinding(ParserSymbols.UserType).firstValue().equalp(exp.car))
		{
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindParamsSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds all remaining %New elements, possibly none, as the Params segment running to the
		// end of the list.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.Params , new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable BuildUserTypeNewResult(Environment env, Globals globals)
	{
		// Produces (%New UserType Params...), with the Params segment spliced in after the type.
		return env.lookupVariable(ParserSymbols.PercentNew).apply(env.lookupVariable(ParserSymbols.UserType).crossCons(env.lookupVariable(ParserSymbols.Params).crossAppend((Flowable) Compound.nil)), null, globals);
	}
	/// <summary>
	/// Rule 1 expects (%Array (%DimensionValue d1...) type) first; label 2 binds that single type
	/// to UserType, and label 5 then matches the rest.
	/// </summary>
	public Flowable MatchArrayNewArguments(Compound exp, Environment env, Globals globals)
	{
		Frame head = PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchArrayPattern(exp.car, head, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 5, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The remaining arguments must be exactly one %New form.
	/// </summary>
	public Flowable MatchNewArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return MatchNewArrayPattern(exp.car, cframe, env, globals);
	}
	public Flowable MatchNewArrayPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentNew)) != null)
		{
			return MatchNewArrayParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The %New must start with a %Array form (label 3 checks its type), and label 4 binds whatever
	/// follows it as Params.
	/// </summary>
	public Flowable MatchNewArrayParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchNewArrayArgument(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchNewParams(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindNewParamsSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindNewParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(ParserSymbols.Params , new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable MatchNewArrayArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentArray)) != null)
		{
			return MatchNewArrayArgumentParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchNewArrayArgumentParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			// Inside the %New, the array's first element must be %DimensionValue, bound to D2, and
			// label 3 requires exactly one more element equal to UserType.
			return MatchNewDimensionPattern(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 3, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires a single element equal to the UserType bound from the first argument; a mismatch or
	/// any other count rejects the frame.
	/// </summary>
	public Flowable MatchSameUserType(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(ParserSymbols.UserType).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	public Flowable MatchNewDimensionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDimensionValue)) != null)
		{
			return MatchNewDimensionParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchNewDimensionParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindNewDimensionSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindNewDimensionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// All dimension values, possibly none, are bound as the D2 segment.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.D2 , new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable MatchArrayPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentArray)) != null)
		{
			return MatchArrayParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchArrayParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			return MatchDimensionPattern(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The array form of the first argument must end in exactly one element after its dimension
	/// form, and it becomes UserType.
	/// </summary>
	public Flowable BindUserType(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(ParserSymbols.UserType , exp.car));
		return cframe;
	}
	public Flowable MatchDimensionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDimensionValue)) != null)
		{
			return MatchDimensionParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchDimensionParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindDimensionSegment(exp, exp, cframe, env, globals);
	}
	public Flowable BindDimensionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Dimension values of the first argument's array are bound as D1.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.D1 , new SegmentAtom(exp, Compound.nil)));
	}
	public Flowable BuildArrayNewResult(Environment env, Globals globals)
	{
		// Produces (%New (%Array (%DimensionValue D2...) UserType) Params...). The dimensions come
		// from the %New argument, and the type is the one both arguments agreed on.
		return env.lookupVariable(ParserSymbols.PercentNew).apply(env.lookupVariable(ParserSymbols.PercentArray).apply(env.lookupVariable(ParserSymbols.PercentDimensionValue).apply(env.lookupVariable(ParserSymbols.D2).crossAppend((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.UserType).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Params).crossAppend((Flowable) Compound.nil)), null, globals);
	}
	/// <summary>
	/// Rule 0 expects (%Void) with no parameters as the first argument, and label 0 binds the
	/// single remaining argument to Expr.
	/// </summary>
	public Flowable MatchVoidArguments(Compound exp, Environment env, Globals globals)
	{
		Frame head = PairFrame.nil;
		if (exp != Compound.nil)
		{
			return MatchVoidPattern(exp.car, head, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, exp.cdr ,env ,globals));
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Exactly one argument must follow the %Void tag; zero or two or more fail.
	/// </summary>
	public Flowable BindVoidExpression(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil || exp.cdr != Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(ParserSymbols.Expr , exp.car));
		return cframe;
	}
	public Flowable MatchVoidPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentVoid)) != null)
		{
			return MatchVoidParameters(((Compound) exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchVoidParameters(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// The rewrite keeps only the expression, discarding the %Void tag.
	/// </summary>
	public Flowable BuildVoidResult(Environment env, Globals globals)
	{
		return env.lookupVariable(ParserSymbols.Expr);
	}
	/// <summary>
	/// Continuation dispatcher. For flatmap labels, arg is the frame just produced; for promise
	/// labels, arg is unused and the saved state holds the frame. The state layout of each label
	/// must match the array built where that label is created.
	/// </summary>
	public override Flowable call(int label, Object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
case 14:
// Labels 14, 7, 6 and 1 are the build steps of the stream path in apply: state[0] is globals, and
// the frame is adjoined to the closure's own env before building.
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildToInt32Result(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 13:
result = MatchCallArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 12:
result = MatchParamArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 11:
result = BindMethodName((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 10:
// Resumes the suffix alternative of MatchToInt32Name with the name and the frame saved before the
// exact match.
result = MatchToInt32Suffix((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
break;
case 9:
// Resumes the split one character later, keeping the original list start and the frame without a
// Prefix binding.
result = MatchToInt32Segment((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
case 8:
result = MatchResultSegment((Compound) ((Compound)state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
case 7:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildUserTypeNewResult(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 6:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildArrayNewResult(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 5:
result = MatchNewArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 4:
result = MatchNewParams((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 3:
result = MatchSameUserType((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 2:
result = BindUserType((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildVoidResult(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 0:
result = BindVoidExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
		}
		return result;
	}
	/// <summary>
	/// Selects the rule that apply runs; 0 to 3 are handled.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// Only env is passed to the base; globals is not stored, so each call supplies its own.
	/// </summary>
	public PatternClosure4(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	/// <summary>
	/// exp selects the mode: CallXOperator asks for a stream of every rewrite, and any other value
	/// takes only the first matched frame. On no match, a SymbolAtom exp is returned unchanged and
	/// any other non-CallXOperator value throws.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable simpletest = null;
        // Shared state for the build labels: the builders only need globals, because call reuses
        // this closure's env.
        object[] callState = new object[] { globals };
        switch (closureid)
        {
            case 3:
                simpletest = EvaluateArguments(args, env, globals);
                if (simpletest != KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        // Only the head frame is built here, so later matches in the stream are
                        // never evaluated.
                        result = BuildToInt32Result(env.adjoin((Frame)simpletest.getHead()), globals);
                    }
                    else
                    {
                        // Each matched frame is built lazily through label 14, giving one rewrite
                        // per frame.
                        result = simpletest.flatmap((InternalFunction)new GenericInternalFunction(this, 14, callState));
                    }
                }
                break;
            case 2:
                simpletest = MatchUserTypeNewArguments(args, env, globals);
                if (simpletest != KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = BuildUserTypeNewResult(env.adjoin((Frame)simpletest.getHead()), globals);
                    }
                    else
                    {
                        result = simpletest.flatmap((InternalFunction)new GenericInternalFunction(this, 7, callState));
                    }
                }
                break;
            case 1:
                simpletest = MatchArrayNewArguments(args, env, globals);
                if (simpletest != KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = BuildArrayNewResult(env.adjoin((Frame)simpletest.getHead()), globals);
                    }
                    else
                    {
                        result = simpletest.flatmap((InternalFunction)new GenericInternalFunction(this, 6, callState));
                    }
                }
                break;
            case 0:
                simpletest = MatchVoidArguments(args, env, globals);
                if (simpletest != KStream.theEmptyStream)
                {
                    if (exp != ParserSymbols.CallXOperator)
                    {
                        result = BuildVoidResult(env.adjoin((Frame)simpletest.getHead()), globals);
                    }
                    else
                    {
                        result = simpletest.flatmap((InternalFunction)new GenericInternalFunction(this, 1, callState));
                    }
                }
                break;
        }
        // simpletest stays null for a closureid outside 0 to 3, so this branch is skipped and
        // result stays null.
        if (simpletest == KStream.theEmptyStream)
        {
            // In stream mode a failed match is just an empty stream, which lets a caller try other
            // rules.
            if (exp == ParserSymbols.CallXOperator)
            {
                result = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                // Returning the symbol itself signals that the rule did not apply.
                result = exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return result;
	}
	/// <summary>
	/// Copies the rule selection into a closure over another environment; globals is not needed
	/// because the constructor does not keep it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new PatternClosure4(closureid, env, null);
	}
}
}

/*
 * Matches a statement against three alternatives interleaved into one stream of frames. The
 * statement may be of type RBlockEndingWithFunctionReturnAtom, of type RFinalizerStatementAtom, or
 * a SeqKeyword form whose last argument is of type RBlockEndingWithReturnBreakGotoAtom. The later
 * alternatives are deferred in GenericPromise objects, and call resumes them by label. The
 * constructor registers the matcher in the environment under RBlockEndingWithReturnBreakGotoAtom,
 * the same atom the seq form tests its last argument against.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
[global::System.Serializable]
public class SequenceMatcher : Property
{
	/// <summary>
	/// Both deferred alternatives start from the caller's frame, cframe2, not from any frame the
	/// lead test produced.
	/// </summary>
	public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame cframe2 = cframe;
		Flowable temp = null;
		temp = this.RequireLeadType(exp, cframe, env, globals);
		Flowable result = temp.interleave(new GenericPromise(this, 2, new object[]{exp, cframe2, env, globals}));
		return result;
	}

	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchFunctorCall(exp, cframe, env, globals);
	}

	/// <summary>
	/// A passing type test returns the unchanged frame as the single result.
	/// </summary>
	public Flowable RequireOperatorType(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = !AMHelper.isType(VbStatementSymbols.RFinalizerStatementAtom, exp, env, globals);
		if (!test1)
		{
			return cframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable RequireLeadType(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = !AMHelper.isType(VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, exp, env, globals);
		if (!test1)
		{
			return cframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Only the arguments after the SeqKeyword head are matched.
	/// </summary>
	public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = (exp = WfeHelper.wfeFunctorCheckExpression(exp, VbStatementSymbols.SeqKeyword)) != null;
		if (test1)
		{
			return this.MatchArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchSegments(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// StatsAtom is bound to one SegmentAtom whose end setEnd moves forward, so the binding already
	/// in the frame covers the items before exp. Example: (seq a b c) fails at (a b c) and (b c)
	/// because more than one item remains, then tests c with Stats covering a b. On success the
	/// promise resumes at the empty tail, which finds nothing more.
	/// </summary>
	public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame cframe2 = cframe;
		Flowable temp = null;
		SegmentAtom key = new SegmentAtom(iseg, exp);
		Binding newBinding = new Binding(VbStatementSymbols.StatsAtom, key);
		cframe = cframe.addBinding(newBinding);
		while (exp != Compound.nil)
		{
			bool test1 = (temp = this.MatchSingleArgument(exp, cframe, env, globals)) == KStream.theEmptyStream;
			if (!test1)
			{
				Flowable result = temp.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, cframe2, env, globals}));
				return result;
			}

			exp = (Compound)exp.cdr;
			key.setEnd(exp);
		}
		// With exp now Compound.nil, this call yields the empty stream.
		temp = this.MatchSingleArgument(exp, cframe, env, globals);
		return temp;
	}

	/// <summary>
	/// Succeeds only when exactly one item remains and that item is of type
	/// RBlockEndingWithReturnBreakGotoAtom.
	/// </summary>
	public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		bool test1 = exp == Compound.nil || exp.cdr != Compound.nil;
		if (!test1)
		{
			test1 = !AMHelper.isType(VbStatementSymbols.RBlockEndingWithReturnBreakGotoAtom, (Sexp)exp.car, env, globals);
			if (!test1)
			{
				return cframe;
			}
		else 
			{
				return KStream.theEmptyStream;
			}

		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Resumes deferred alternatives. Label 2 runs the RFinalizerStatementAtom test and defers
	/// label 1, the seq form. Label 0 restarts MatchSegments one item further on, using the frame
	/// from before StatsAtom was bound.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 2:
			{
				Flowable temp = this.RequireOperatorType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				result = temp.interleave(new GenericPromise(this, 1, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
				break;
			}
		case 1:
			{
				result = this.MatchFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			}
		case 0:
			{
				result = this.MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}

		}
		return result;
	}

	public SequenceMatcher(Environment e, Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = VbStatementSymbols.RBlockEndingWithReturnBreakGotoAtom;
		this.env.defineVariable(VbStatementSymbols.RBlockEndingWithReturnBreakGotoAtom, this);
	}

	/// <summary>
	/// Each match starts from an empty frame.
	/// </summary>
	public override Flowable smatch(Sexp exp, Environment env, Globals globals)
	{
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		result = this.MatchSequence(exp, cframe, env, globals);
		return result;
	}

}
}

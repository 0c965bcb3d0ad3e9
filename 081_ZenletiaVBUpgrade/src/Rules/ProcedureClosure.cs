/*
 * Implements the methods of a two-operand procedure type as one closure class, with an integer id
 * choosing the behavior in apply. Ids 0 and 1 compute and cache the types of operands A and B.
 * Each expands its operand with GetDefaultPropsToScalar into ExpandedA or ExpandedB, then takes
 * GetOnlyType of that. If the result is an AmpFunType form, it is unwrapped before being stored in
 * AType or BType. Id 2 builds a string from the formatted A and B, id 3 stores its single argument
 * as Type, and all ids work on variables of the environment the closure was built in.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Rules
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	[System.Serializable()] 
	public class ProcedureClosure : ClosureAtom
	{
		 /// <summary>
		 /// Chooses the branch in apply: 0 returns AType, 1 returns BType, 2 builds the operand
		 /// string, 3 sets Type; only the constructor assigns it, and getcopy carries it over.
		 /// </summary>
		 public int closureid = 0;
		 /// <summary>
		 /// Matches the argument list for id 3: exactly one argument is needed, otherwise the empty
		 /// stream signals no match; for (x) the result is a frame binding NewType to x.
		 /// </summary>
		 public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding((CommonSymbols.NewType), (Flowable)exp.car));
			return cframe;
		}
		 /// <summary>
		 /// Runs in an environment extended with the frame from BindSingleArgument, so NewType
		 /// holds the caller's argument.
		 /// </summary>
		 public Flowable AssignFromArgument (Environment env, Globals globals)
		{
			return env.setVariable(CommonSymbols.Type, (Flowable)env.lookupVariable(CommonSymbols.NewType));
		}
		 /// <summary>
		 /// Applies the procedure that MUtils.the_sexecuting gives for GetExpr on FormatExpression
		 /// to A and again to B, then passes both results to StringAppend as a three-element list
		 /// with a constant between them.
		 /// </summary>
		 public Flowable EvaluateApplication (Environment env, Globals globals)
		{
			return env.lookupVariable(CommonSymbols.StringAppend).apply((MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil), null, globals)).crossCons(((Sexp)AtomConstants.m69924).crossCons((MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil))), null, globals);
		}
		 /// <summary>
		 /// Caches BType: when IsNull(BType) yields FALSE the stored value is kept, otherwise
		 /// PrepareTestBranch computes and stores it; forceAllSolutions runs this before BType is
		 /// read back, so later calls reuse the cached value.
		 /// </summary>
		 public Flowable EvaluateTestBranch (Environment env, Globals globals)
		{
			(env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ?Globals.TRUE : PrepareTestBranch(env, globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.BType);
		}
		 /// <summary>
		 /// ExpandedB has to be set first, because ResolveMatchResult reads it through GetOnlyType.
		 /// </summary>
		 public Flowable PrepareTestBranch (Environment env, Globals globals)
		{
			env.setVariable(CommonSymbols.ExpandedB, env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(CommonSymbols.BType, ResolveMatchResult(env, globals));
		}
		 /// <summary>
		 /// Tries the functor pattern first and falls back to binding the whole expression; either
		 /// way the answer is TheType, read from an environment extended with the matching frame.
		 /// Example: an accepted form whose tail is (T, empty segment) gives T, while a tail of
		 /// just (T) fails the length check, so the whole expression is returned.
		 /// </summary>
		 public Flowable ResolveMatchResult (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedB).crossCons(Compound.nil), null, globals).getHead();
			Flowable subframes = null;
			Frame cframe = PairFrame.nil;
			if ((subframes = MatchFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subframes.getHead());
				return env.lookupVariable(CommonSymbols.TheType);
			}
			if ((subframes = AddBindingFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subframes.getHead());
				return env.lookupVariable(CommonSymbols.TheType);
			}
			throw new OutOfTheLanguageException((Flowable)AtomConstants.m68898);
		}
		 public Flowable AddBindingFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((CommonSymbols.TheType), (Flowable)expr));
			return cframe;
		}
		 /// <summary>
		 /// Returns the empty stream when WfeHelper.wfeFunctorCheckExpression rejects exp as an
		 /// AmpFunType form; otherwise the accepted compound's tail goes to MatchTwoElementTail.
		 /// </summary>
		 public Flowable MatchFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)CommonSymbols.AmpFunType)) == null) return KStream.theEmptyStream;
			return MatchTwoElementTail(((Compound) exp).cdr, cframe, env, globals);
		}
		 /// <summary>
		 /// The tail must have exactly two elements, the second an empty SegmentAtom, and the first
		 /// is bound as TheType; a non-empty segment in second place rejects the match.
		 /// </summary>
		 public Flowable MatchTwoElementTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding((CommonSymbols.TheType), (Flowable)exp.car));
			exp = exp.cdr;
			if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty())) return KStream.theEmptyStream;
			exp = exp.cdr;
			return cframe;
		}
		 /// <summary>
		 /// Same caching as EvaluateTestBranch, applied to operand A and AType.
		 /// </summary>
		 public Flowable EvaluateNegatedTestBranch (Environment env, Globals globals)
		{
			(env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.AType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ?Globals.TRUE : PrepareNegatedTestBranch(env, globals)).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.AType);
		}
		 /// <summary>
		 /// Counterpart of PrepareTestBranch for A, filling ExpandedA before AType.
		 /// </summary>
		 public Flowable PrepareNegatedTestBranch (Environment env, Globals globals)
		{
			env.setVariable(CommonSymbols.ExpandedA, env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(CommonSymbols.AType, ResolveNegatedMatchResult(env, globals));
		}
		 /// <summary>
		 /// Same two-step match as ResolveMatchResult, run on ExpandedA.
		 /// </summary>
		 public Flowable ResolveNegatedMatchResult (Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(CommonSymbols.GetOnlyType).apply(env.lookupVariable(CommonSymbols.ExpandedA).crossCons(Compound.nil), null, globals).getHead();
			Flowable subframes = null;
			Frame cframe = PairFrame.nil;
			if ((subframes = MatchNegatedFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subframes.getHead());
				return env.lookupVariable(CommonSymbols.TheType);
			}
			if ((subframes = AddNegatedBindingFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subframes.getHead());
				return env.lookupVariable(CommonSymbols.TheType);
			}
			throw new OutOfTheLanguageException((Flowable)AtomConstants.m68898);
		}
		 public Flowable AddNegatedBindingFrame (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding((CommonSymbols.TheType), (Flowable)expr));
			return cframe;
		}
		 public Flowable MatchNegatedFunctorExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)CommonSymbols.AmpFunType)) == null) return KStream.theEmptyStream;
			return MatchNegatedTailArgument(((Compound) exp).cdr, cframe, env, globals);
		}
		 public Flowable MatchNegatedTailArgument (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2) return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding((CommonSymbols.TheType), (Flowable)exp.car));
			exp = exp.cdr;
			if (!(exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty())) return KStream.theEmptyStream;
			exp = exp.cdr;
			return cframe;
		}
		 public ProcedureClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		 /// <summary>
		 /// Each branch yields a frame, or the empty stream on an arity mismatch: ids 0 to 2 accept
		 /// only an empty argument list, and id 3 accepts exactly one argument.
		 /// </summary>
		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			int __case_list_tmp = (int) closureid;
			if (__case_list_tmp == (int) 3)
			{
				cframe = BindSingleArgument(args, (Environment) env, (Globals) globals);
				if (cframe != KStream.theEmptyStream)
				{
					result = AssignFromArgument((Environment) env.adjoin((Frame) cframe.getHead()), (Globals) globals);
				}
			}
			else if (__case_list_tmp == (int) 2)
			{
				if (args == Compound.nil)
				{
					cframe = PairFrame.nil;
					result = EvaluateApplication((Environment) env.adjoin((Frame) cframe.getHead()), (Globals) globals);
				}
				else
				{
					cframe = KStream.theEmptyStream;
				}
			}
			else if (__case_list_tmp == (int) 1)
			{
				if (args == Compound.nil)
				{
					cframe = PairFrame.nil;
					result = EvaluateTestBranch((Environment) env.adjoin((Frame) cframe.getHead()), (Globals) globals);
				}
				else
				{
					cframe = KStream.theEmptyStream;
				}
			}
			else if (__case_list_tmp == (int) 0)
			{
				if (args == Compound.nil)
				{
					cframe = PairFrame.nil;
					result = EvaluateNegatedTestBranch((Environment) env.adjoin((Frame) cframe.getHead()), (Globals) globals);
				}
				else
				{
					cframe = KStream.theEmptyStream;
				}
			}
			// On an arity mismatch the outcome depends on exp: the Callxoperator symbol gets the
			// empty stream, any other symbol is returned unchanged, and anything else raises
			// OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == CommonSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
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
		 /// The constructor stores only the id and the environment, so passing null for globals
		 /// loses nothing.
		 /// </summary>
		 public override ClosureAtom getcopy(Environment env)
		{
			return new ProcedureClosure(closureid, env, null);
		}
	};
};

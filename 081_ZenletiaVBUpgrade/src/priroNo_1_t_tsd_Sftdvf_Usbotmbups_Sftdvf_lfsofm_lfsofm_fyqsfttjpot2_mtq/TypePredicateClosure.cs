/*
 * Implements a four-clause type-predicate closure, with the clause chosen by closureid. apply
 * first pattern-matches the argument list into a Frame, or into KStream.theEmptyStream when the
 * clause does not fit. On a match it evaluates the clause body in env adjoined with that frame.
 * When exp is CallXOperatorSymbol, it instead flatmaps the match stream through
 * GenericInternalFunction, which calls back into call with a label. The let-style result of clause
 * 3 is unpacked by SelectLetResult, which returns the Type bound from a SqlLike form, or otherwise
 * the Ret value itself.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	[System.Serializable]
	public class TypePredicateClosure: ClosureAtom
	{
		/// <summary>
		/// Needs at least one argument: for (a b c), X is bound to a and S to a segment holding (b
		/// c). An empty list yields the empty stream.
		/// </summary>
		public Flowable MatchXArgs( Compound  exp,  Environment  env,  Globals  globals)
		{
		Frame   pframe = PairFrame.nil;
		if (exp != Compound.nil)
		{
			pframe = pframe.addBinding(new Binding(ReservedSymbols.XSymbol,  (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindSSegment(exp, exp, pframe, env, globals);
		}

		public Flowable BindSSegment( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals)
		{
			// The segment runs from exp to the end of the list, so S takes every argument after
			// the first, possibly none.
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.SSymbol,  (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateXBody( Environment  env,  Globals  globals)
		{
		// Applies Name to (A0) and then Comment to that result. forceAllSolutions runs every
		// solution for its effects and the value is discarded before EvaluateGetSymbol runs.
		env.lookupVariable(ReservedSymbols.CommentSymbol).apply(env.lookupVariable(ReservedSymbols.NameSymbol).apply(env.lookupVariable(ReservedSymbols.A0Symbol).crossCons(Compound.nil),  null,  globals).crossCons(Compound.nil),  null,  globals).forceAllSolutions();
		return EvaluateGetSymbol(env, globals);
		}

		public Flowable EvaluateGetSymbol( Environment  env,  Globals  globals)
		{
			// Rebuilds the argument list as X followed by the S segment, passes it to GetSymbol,
			// and wraps each result in a one-element list so MatchRetBinding can bind it to Ret.
			Flowable   mapcollection = env.lookupVariable(ReservedSymbols.GetSymbolSymbol).apply(env.lookupVariable(ReservedSymbols.XSymbol).crossCons(env.lookupVariable(ReservedSymbols.SSymbol).crossAppend(Compound.nil)),  null,  globals).crossCons(Compound.nil);
			Flowable   bbres = MatchRetBinding((Compound)(Sexp)(mapcollection.getHead()),  env,  globals);
		// Only the head result is checked here; if it is not a one-element list, the let-style
		// binding cannot be formed and evaluation stops with an exception.
		if (KStream.theEmptyStream == bbres)
		{
			throw new OutOfTheLanguageException(AtomConstants.LetAtom);
		}
		// With a single result the already matched frame is reused; with several, label 2 in call
		// re-matches each element separately.
		if (mapcollection.isSingletonStream())
		{
			return EvaluateLetBody(env.adjoin((Frame)(Sexp)(bbres.getHead())), globals);
		}
		else
		{
			return mapcollection.flatmap( (InternalFunction)new GenericInternalFunction( this, 2, new object[] { env, globals }));
		}
		}

		public Flowable EvaluateLetBody( Environment  env,  Globals  globals)
		{
		Flowable   res = null;
		res = SelectLetResult(env, globals);
		return res;
		}

		public Flowable SelectLetResult( Environment  env,  Globals  globals)
		{
		// Ret holds the GetSymbol result bound by MatchRetBinding.
		Sexp   exp = env.lookupVariable(ReservedSymbols.RetSymbol).getHead();
		Flowable   lbres = null;
		Frame   pframe = PairFrame.nil;
		// For a Ret value of (SqlLike int t), Type is bound to int and int is returned; any other
		// shape falls through and returns Ret unchanged.
		if((lbres= MatchSqlLikeRet(exp, pframe, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame)(Sexp)(lbres.getHead()));
			return env.lookupVariable(ReservedSymbols.TypeSymbol);
		}
		else 
		{
		lbres = PairFrame.nil;
		env = env.adjoin((Frame)(Sexp)(lbres.getHead()));
		return env.lookupVariable(ReservedSymbols.RetSymbol);
		}
		}

		public Flowable MatchSqlLikeRet( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
		{
		if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
		{
			return BindSqlLikeTypeTable(((Compound)exp).cdr, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable BindSqlLikeTypeTable( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
		{
		// The SqlLike form must carry exactly two arguments, bound in order to Type and Table.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol,  (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(ReservedSymbols.TableSymbol,  (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable MatchRetBinding( Compound  exp,  Environment  env,  Globals  globals)
		{
		Frame   lbframe = PairFrame.nil;
		// Accepts only a list of exactly one element.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			lbframe = lbframe.addBinding(new Binding(ReservedSymbols.RetSymbol,  (Flowable)exp.car));
			return lbframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable MatchSqlLikeArgs( Compound  exp,  Environment  env,  Globals  globals)
		{
		Frame   pframe = PairFrame.nil;
		// The single argument must itself be a SqlLike form.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchSqlLikeExpression(exp.car, pframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable MatchSqlLikeExpression( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
		{
		// When WfeHelper finds the SqlLike functor, its result is treated as a Compound whose cdr
		// holds the form's arguments.
		if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null)
		{
			return BindSqlLikeType(((Compound)exp).cdr, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable BindSqlLikeType( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
		{
		// The SqlLike form needs at least one argument: the first becomes Type and the rest become
		// the Ref segment.
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol,  (Flowable)exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return BindRefSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRefSegment( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol,  (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateSqlLikePredicate( Environment  env,  Globals  globals)
		{
			// The clause result is whatever DoubleTypePredicate yields for the bound Type alone;
			// Ref is bound but not passed on.
			return env.lookupVariable(ReservedSymbols.DoubleTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil),  null,  globals);
		}

		public Flowable MatchDoubleArgs( Compound  exp,  Environment  env,  Globals  globals)
		{
		Frame   pframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			return MatchDoubleExpression(exp.car, pframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable MatchDoubleExpression( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
		{
		// Matches only a form with the Double functor and, by MatchDoubleEnd, no arguments, so
		// (Double) gives TRUE while (Double x) does not match.
		if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.DoubleSymbol)) != null)
		{
			return MatchDoubleEnd(((Compound)exp).cdr, cframe, env, globals);
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable MatchDoubleEnd( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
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

		public Flowable EvaluateDoubleTrue( Environment  env,  Globals  globals)
		{
			return Globals.TRUE;
		}

		public Flowable MatchAnyArg( Compound  exp,  Environment  env,  Globals  globals)
		{
		Frame   pframe = PairFrame.nil;
		// The catch-all clause takes any single argument and binds it to X, which the FALSE body
		// never reads.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			pframe = pframe.addBinding(new Binding(ReservedSymbols.XSymbol,  (Flowable)exp.car));
			return pframe;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
		}

		public Flowable EvaluateFalse( Environment  env,  Globals  globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Callback target for GenericInternalFunction: each label resumes one clause body for one
		/// element of a flatmapped stream. Labels 0, 1 and 3 adjoin the element's frame to this
		/// closure's env and read Globals from state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		Flowable   result = null;
		switch (label)
		{
		case 3:
			InternalFunction.addjoinresult = env.adjoin( (Frame)(Sexp)(arg.getHead()));
			result = EvaluateXBody(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 2:
			// Label 2 carries its own Environment in state[0] and Globals in state[1], and
			// re-matches each GetSymbol result into a Ret frame before evaluating the let body.
			result = EvaluateLetBody(((Environment)state[0]).adjoin((Frame)(Sexp)(MatchRetBinding((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead())), (Globals)state[1]);
			break;
		case 1:
			InternalFunction.addjoinresult = env.adjoin((Frame)(Sexp)(arg.getHead()));
			result = EvaluateSqlLikePredicate(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		case 0:
			InternalFunction.addjoinresult = env.adjoin((Frame)(Sexp)(arg.getHead()));
			result = EvaluateDoubleTrue(InternalFunction.addjoinresult, (Globals)state[0]);
			break;
		}
		return result;
		}
		/// <summary>
		/// Selects which clause apply runs, from 0 to 3; getcopy keeps it when rebinding to a new
		/// environment.
		/// </summary>
		public int closureid = 0;
		public TypePredicateClosure( int  cid,  Environment  env,  Globals  globals): base(env)
		{
		closureid = cid;
		}

		public override Flowable apply( Compound  args,  Flowable  exp,  Globals  globals)
		{
		Flowable   result = null;
		Flowable   tmpres = null;
		switch (closureid)
		{
		case 3:
			tmpres = MatchXArgs(args, env, globals);
			if (tmpres != KStream.theEmptyStream)
			{
			// Any operator other than CallXOperatorSymbol evaluates the body once, using only the
			// first matched frame.
			if (exp != ReservedSymbols.CallXOperatorSymbol)
			{
				result = EvaluateXBody(env.adjoin((Frame)(Sexp)(tmpres.getHead())), globals);
			}
			else
			{
				// Under CallXOperatorSymbol every frame in the match stream is evaluated via call
				// with label 3, and the results are merged into one stream.
				result = tmpres.flatmap( (InternalFunction)new GenericInternalFunction( this, 3, new object[] { globals }));
			}
			}
			break;
		case 2:
			tmpres = MatchSqlLikeArgs(args, env, globals);
			if (tmpres != KStream.theEmptyStream)
			{
			if (exp != ReservedSymbols.CallXOperatorSymbol)
			{
				result = EvaluateSqlLikePredicate(env.adjoin((Frame)(Sexp)(tmpres.getHead())), globals);
			}
			else
			{
				result = tmpres.flatmap( (InternalFunction)new GenericInternalFunction( this, 1, new object[] { globals }));
			}
			}
			break;
		case 1:
			tmpres = MatchDoubleArgs(args, env, globals);
			if (tmpres != KStream.theEmptyStream)
			{
			if (exp != ReservedSymbols.CallXOperatorSymbol)
			{
				result = EvaluateDoubleTrue(env.adjoin((Frame)(Sexp)(tmpres.getHead())), globals);
			}
			else
			{
				result = tmpres.flatmap( (InternalFunction)new GenericInternalFunction( this, 0, new object[] { globals }));
			}
			}
			break;
		case 0:
			// Clause 0 has no flatmap path, so it evaluates FALSE directly even under
			// CallXOperatorSymbol.
			tmpres = MatchAnyArg(args, env, globals);
			if (tmpres != KStream.theEmptyStream)
			{
				result = EvaluateFalse(env.adjoin((Frame)(Sexp)(tmpres.getHead())), globals);
			}
			break;
		}
		// A failed match yields no solutions under CallXOperatorSymbol and returns a symbol
		// operator unevaluated; any other operator raises OutOfTheLanguageException.
		if (tmpres == KStream.theEmptyStream)
		{
			if (exp == ReservedSymbols.CallXOperatorSymbol)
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

		public override ClosureAtom getcopy(Environment env)
		{
			// Passes null for globals, which the constructor does not use.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq.TypePredicateClosure(closureid, env, null);
		}
	}
}

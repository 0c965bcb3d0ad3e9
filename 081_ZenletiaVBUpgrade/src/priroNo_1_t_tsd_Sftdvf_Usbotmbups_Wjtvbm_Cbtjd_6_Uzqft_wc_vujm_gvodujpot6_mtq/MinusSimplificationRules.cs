/*
 * Rewrites expressions headed by MinusMarker using one of four pattern clauses, and the closure id
 * given at construction decides which clause apply tries. Each clause takes an argument list of
 * exactly one expression and walks its structure through chained Match methods, adding variable
 * bindings to a frame. It then checks number guards in the closure environment extended by that
 * frame, and passes a rebuilt expression to SimplifyArithmeticExpression. Nested patterns and
 * guards that return streams are resumed through GenericInternalFunction objects, whose integer
 * labels route back into call with saved state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;//import the list of standard utilities functions


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	/// <summary>
	/// Clause ids map to these shapes: 3 is (MinusMarker e c) with c a number passing LessThanOp
	/// against QuoteSymbol; 2 is (MinusMarker x (MinusMarker x y)); 1 is (MinusMarker (PlusMarker e
	/// c1) c2); and 0 is (MinusMarker (MinusMarker e c1) c2), where c1 and c2 must satisfy
	/// IsNumber.
	/// </summary>
	[Serializable]
	//A Closure is an intenal representation of a anonymous function. It has an environment
	public class MinusSimplificationRules : ClosureAtom
	{
		/// <summary>
		/// Entry for clause 3: args must hold exactly one element, so an empty list or a
		/// two-element list gives the empty stream before any binding is made.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchHeadPattern(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the MinusMarker functor test
			// failed; otherwise the result is read as a Compound whose cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchTailPatterns((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchTailPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is bound to Exp1 without any test, and an operator form with
				// no operands fails here.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Exactly one more operand must follow, so (MinusMarker a) and (MinusMarker a b d) do
			// not match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return FinishMatch(BindHead(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable FinishMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed structural match returns before the guard is evaluated.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable where_2 = null;
			// The guard runs in the closure environment adjoined with the match frame, so it sees
			// Exp1 and CSymbol as variables.
			where_2 = CheckGuard(env.adjoin(matchresult as Frame), globals);
			if (where_2 == KStream.theEmptyStream)
				where_2 = KStream.theEmptyStream;
			else if (where_2.isSingletonStream())
			{
				// The guard value is compared by reference with Globals.FALSE, so any other single
				// value keeps the frame as the match.
				if (where_2 != Globals.FALSE)
					where_2 = matchresult;
				else
					where_2 = KStream.theEmptyStream;
			}
			else
				where_2 = where_2.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
			return where_2;
		}
		public Flowable CheckGuard(Environment env, Globals globals)
		{
			// If IsNumber on C yields a head equal to FALSE, FALSE comes back without LessThanOp
			// being called; otherwise the guard is LessThanOp applied to C and QuoteSymbol in that
			// order, with arguments built as proper lists by crossCons onto Compound.nil.
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.CSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.LessThanOp).apply(env.lookupVariable(SymbolCatalog.CSymbol).crossCons((VisualBasicNameTable.QuoteSymbol).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The second operand goes to CSymbol untested; the number check happens afterwards in
			// the guard.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CSymbol, exp as Flowable));
			return cframe;
		}
		public Flowable BuildResult(Environment env, Globals globals)
		{
			// Applies PlusMarker to Exp1 and to MinusOp of C, then simplifies; for example, with
			// Exp1 bound to a and C to 3, the simplifier receives PlusMarker's result for a and
			// MinusOp's result for 3.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusMarker).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.MinusOp).apply(env.lookupVariable(SymbolCatalog.CSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry for clause 2, with the same single-element rule on args as the other clauses.
		/// </summary>
		public Flowable MatchLiteralClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchLiteralHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchLiteralTail(((exp as Compound).cdr), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// X takes the outer first operand, and it is later compared with the inner form's
				// first operand.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (exp.car) as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Exactly one outer operand must remain, and it must itself be a MinusMarker form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchLiteralOperand(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchLiteralPair(((exp as Compound).cdr), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner form needs exactly two operands, and Length is checked before car and cdr
			// are read.
			if (exp.Length() == 2)
			{
				// The inner first operand must be equalp to the value bound to X, so (MinusMarker
				// a (MinusMarker a b)) binds Y to b while (MinusMarker a (MinusMarker c b)) fails.
				if (!cframe.getBinding(SymbolCatalog.XSymbol).firstValue().equalp(exp.car))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (exp.car) as Flowable));
				exp = exp.cdr;
				// No guard follows, so the frame itself is the single match.
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BuildLiteralResult(Environment env, Globals globals)
		{
			// Only Y reaches the simplifier, because X was only needed for the equality test
			// during matching.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.YSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry for clause 1, which expects an outer MinusMarker whose first operand is a
		/// PlusMarker form.
		/// </summary>
		public Flowable MatchRestClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRestHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchRestTail(((exp as Compound).cdr), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchRestItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After the PlusMarker form, exactly one operand must remain, and it becomes C2.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveRestResult(BindRestValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ResolveRestResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable where_3 = null;
			// Same guard handling as FinishMatch, but a guard yielding several values continues
			// through label 5.
			where_3 = BuildRestGuard(env.adjoin(matchresult as Frame), globals);
			if (where_3 == KStream.theEmptyStream)
				where_3 = KStream.theEmptyStream;
			else if (where_3.isSingletonStream())
			{
				if (where_3 != Globals.FALSE)
					where_3 = matchresult;
				else
					where_3 = KStream.theEmptyStream;
			}
			else
				where_3 = where_3.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			return where_3;
		}
		public Flowable BuildRestGuard(Environment env, Globals globals)
		{
			// C2 must satisfy IsNumber, and no further comparison is made.
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindRestValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp as Flowable));
			return cframe;
		}
		public Flowable MatchRestItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first outer operand must be a PlusMarker form whose two operands bind Exp1 and
			// C1.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusMarker)) != null)
				return MatchRestItemTail(((exp as Compound).cdr), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveRestItemResult(BindRestItemValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ResolveRestItemResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable where_3 = null;
			// C1 is guarded here before C2 is bound, so a non-numeric C1 prunes the frame before
			// the outer tail is examined.
			where_3 = BuildRestItemGuard(env.adjoin(matchresult as Frame), globals);
			if (where_3 == KStream.theEmptyStream)
				where_3 = KStream.theEmptyStream;
			else if (where_3.isSingletonStream())
			{
				if (where_3 != Globals.FALSE)
					where_3 = matchresult;
				else
					where_3 = KStream.theEmptyStream;
			}
			else
				where_3 = where_3.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
			return where_3;
		}
		public Flowable BuildRestItemGuard(Environment env, Globals globals)
		{
			// IsNumber is applied to C1 as a one-element argument list.
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindRestItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp as Flowable));
			return cframe;
		}
		public Flowable BuildRestOutput(Environment env, Globals globals)
		{
			// Applies PlusMarker to Exp1 and to MinusOp of C1 and C2, then simplifies; for the
			// input (MinusMarker (PlusMarker a 5) 2), Exp1 is a, C1 is 5 and C2 is 2, so MinusOp
			// receives 5 and 2 as its two arguments.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusMarker).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.MinusOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry for clause 0, which expects a MinusMarker form nested as the first operand of
		/// another.
		/// </summary>
		public Flowable MatchFirstClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFirstHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchFirstTail((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFirstItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveFirstResult(BindFirstValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ResolveFirstResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable where_3 = null;
			where_3 = BuildFirstGuard(env.adjoin(matchresult as Frame), globals);
			if (where_3 == KStream.theEmptyStream)
				where_3 = KStream.theEmptyStream;
			else if (where_3.isSingletonStream())
			{
				if (where_3 != Globals.FALSE)
					where_3 = matchresult;
				else
					where_3 = KStream.theEmptyStream;
			}
			else
				where_3 = where_3.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			return where_3;
		}
		public Flowable BuildFirstGuard(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp as Flowable));
			return cframe;
		}
		public Flowable MatchFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The inner form for clause 0 is also MinusMarker, and its operands bind Exp1 and C1.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MinusMarker)) != null)
				return MatchFirstItemTail((exp as Compound).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Exp1, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveFirstItemResult(BindFirstItemValue(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ResolveFirstItemResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable where_3 = null;
			// A guard yielding several values continues through label 0, which keeps the frame for
			// each non-FALSE value.
			where_3 = BuildFirstItemGuard(env.adjoin(matchresult as Frame), globals);
			if (where_3 == KStream.theEmptyStream)
				where_3 = KStream.theEmptyStream;
			else if (where_3.isSingletonStream())
			{
				if (where_3 != Globals.FALSE)
					where_3 = matchresult;
				else
					where_3 = KStream.theEmptyStream;
			}
			else
				where_3 = where_3.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			return where_3;
		}
		public Flowable BuildFirstItemGuard(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstItemValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp as Flowable));
			return cframe;
		}
		public Flowable BuildFirstOutput(Environment env, Globals globals)
		{
			// Applies MinusMarker to Exp1 and to PlusOp of C1 and C2; for (MinusMarker
			// (MinusMarker a 5) 2), PlusOp gets 5 and 2, and MinusMarker gets a and that result
			// before simplification.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MinusMarker).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.PlusOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Dispatches continuation labels: 10, 8, 7 and 3 build a clause result from one matched
		/// frame using the closure's env; 6 and 2 resume nested matching; 9, 5, 4, 1 and 0 filter
		/// guard values, giving the empty stream for FALSE and the saved frame otherwise.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 10:
					// The head of arg is taken as the frame, and the adjoined environment is
					// stored in the static InternalFunction.addjoinresult, which each such label
					// overwrites, before the result is built.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildLiteralResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildRestOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					// arg is a frame produced by the nested match, and state holds the remaining
					// operand list, the environment and the globals.
					result = MatchRestSequence((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 4:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = BuildFirstOutput(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					result = MatchFirstSequence((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
				case 0:
					if (arg == Globals.FALSE)
						return KStream.theEmptyStream;
					result = (Flowable)state[0];
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which clause apply runs, using the values 0 to 3 handled by its switch.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not used here; the environment goes to the base closure and is
		/// later read as env.
		/// </summary>
		public MinusSimplificationRules(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matches = null;
			switch (closureid)
			{
				case 3:
					matches = EvaluateHead(args, env, globals);
					if (matches != KStream.theEmptyStream)
					{
						// For an ordinary call only the first match frame is used, while a
						// CallXOperator call flatmaps every frame through label 10 so each match
						// yields a result in the stream.
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildResult(env.adjoin(matches.getHead() as Frame), globals);
						else
							result = matches.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
					}
					break;
				case 2:
					matches = MatchLiteralClause(args, env, globals);
					if (matches != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildLiteralResult(env.adjoin(matches.getHead() as Frame), globals);
						else
							result = matches.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
					}
					break;
				case 1:
					matches = MatchRestClause(args, env, globals);
					if (matches != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildRestOutput(env.adjoin(matches.getHead() as Frame), globals);
						else
							result = matches.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
					}
					break;
				case 0:
					matches = MatchFirstClause(args, env, globals);
					if (matches != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildFirstOutput(env.adjoin(matches.getHead() as Frame), globals);
						else
							result = matches.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
			}
			// With no match, a CallXOperator caller gets the empty stream, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (matches == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the clause id but is bound to the given environment, and globals is
			// passed as null because the constructor ignores it.
			return new MinusSimplificationRules(closureid, env, null);
		}
	}
}

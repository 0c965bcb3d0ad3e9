/*
 * Rewrites a type-conversion form into a target expression using one of four rules, chosen by
 * closureid, on a matcher runtime built from frames and lazy streams. apply matches the argument
 * list against the chosen rule's pattern, building a Frame of bindings one step at a time. Each
 * step returns a frame, returns the empty stream to signal failure, or hands the next step to call
 * through a numeric label stored in a GenericInternalFunction or GenericPromise along with its
 * saved state. Once a frame is found, the rule body runs in the closure's environment extended
 * with that frame. The body builds the result by applying runtime procedures such as Cast and
 * ToRes. Each label number passed to a constructor must match its case in call, and the state
 * items must stay in the same order on both sides.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	/// <summary>
	/// Each instance serves one rule, chosen by closureid. The environment given to the base
	/// constructor is the one every rule body runs in, extended with the matched frame.
	/// </summary>
	[System.Serializable()]
	public class TypeCastClosure : ClosureAtom
	{
		
		/// <summary>
		/// Chooses which of the four cases in apply runs (0 to 3). getcopy carries it over to the
		/// copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only cid and env are kept. globals is accepted but not stored, which is why getcopy can
		/// pass null for it.
		/// </summary>
		public TypeCastClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Rule 3, first step. The first argument must pass the VbUserType check and is bound as
		/// Type1. ResolveMatch then keeps the frame only while IsAEnum applied to Type1 gives a
		/// non-FALSE answer. Label 32 matches the remaining arguments inside each surviving frame.
		/// An empty argument list fails at once with the empty stream.
		/// </summary>
		public Flowable ExpandOperands(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so the only bindings in play are the ones this
			// rule adds.
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveMatch(BindTypedOperand(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 32, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 3, second argument. It must be a BooleanType form with no arguments of its own; it
		/// adds no binding. Label 31 then checks what follows it.
		/// </summary>
		public Flowable ExpandOperandsInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchFunctorArgs(exp.car, cframe, env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 31, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 3, last step. Exactly one argument must remain. Example: a remaining list (x) binds
		/// Expr to x, while (x y) or an empty list gives the empty stream.
		/// </summary>
		public Flowable CheckSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			// InterleaveMatches yields the frame when the argument equals the TRUE or FALSE
			// literal. Any result other than the empty stream rejects the rule, so literal
			// conditions never reach RunMatchProcedure.
			if (InterleaveMatches(exp.car, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (exp.car)));
			return cframe;
		}

		/// <summary>
		/// Tries the TRUE test now and defers the FALSE test behind a promise (label 30, which runs
		/// MatchFalseLiteral), so the two alternatives are merged lazily. Both tests start from the
		/// same frame, which is saved in moduleframe.
		/// </summary>
		public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame moduleframe = cframe;
			Flowable firstpromise = null;

			firstpromise = MatchTrueLiteral(exp, cframe, env, globals);

			return (firstpromise).interleave(new GenericPromise(this, 30, exp, moduleframe, env, globals));
		}

		/// <summary>
		/// Succeeds with the frame unchanged only when exp is equalp to Globals.FALSE. No binding
		/// is added.
		/// </summary>
		public Flowable MatchFalseLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same as MatchFalseLiteral, but for Globals.TRUE.
		/// </summary>
		public Flowable MatchTrueLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the functor check for
		/// BooleanTypeSymbol passed, and the result is then treated as a Compound. Its cdr, the
		/// form's own arguments, must be empty.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.BooleanTypeSymbol))) != null)
			{
				return MatchEndOfList(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only an empty list and returns the frame unchanged; any leftover element fails.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Applies the IsAEnum guard to a candidate frame. Empty input stays empty. Otherwise the
		/// query runs in env extended with the frame. An empty answer fails. Several answers go
		/// through label 29, which yields the frame once for each non-FALSE answer. A single answer
		/// keeps the frame unless that answer is FALSE.
		/// </summary>
		public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult1 = null;

			// The Frame cast relies on the earlier bind step returning a frame whenever it does
			// not return the empty stream.
			joinresult1 = QueryMatches(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult1 == KStream.theEmptyStream)
			{
				joinresult1 = KStream.theEmptyStream;
			}
			else
				if (!joinresult1.isSingletonStream())
				{
					return (joinresult1).flatmap(new GenericInternalFunction(this, 29, matchresult));
				}
				else
				{
					if (joinresult1 != Globals.FALSE)
					{
						joinresult1 = matchresult;
					}
					else
					{
						joinresult1 = KStream.theEmptyStream;
					}
				}

			return joinresult1;
		}

		/// <summary>
		/// Applies the procedure bound to IsAEnum to a one-element list holding Type1's value.
		/// </summary>
		public Flowable QueryMatches(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.IsAEnumSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons((Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds Type1 to exp only when AMHelper.isType accepts exp as a VbUserType. Otherwise it
		/// fails without touching the frame.
		/// </summary>
		public Flowable BindTypedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TranslationSymbols.VbUserTypeSymbol, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.Type1Symbol, exp));
			return cframe;
		}

		/// <summary>
		/// Body of rule 3, run in env extended with the matched frame. First, CompleteName is
		/// defined by applying the symbol table's GetCompleteName to Type1. Next, TrueValue is
		/// defined as the MapEnumelem lookup of MinusOneInteger in the type that
		/// CompleteNameToTypeDot returns for that name. Every defineVariable and setVariable result
		/// is forced with forceAllSolutions before the next statement looks that variable up, so
		/// these statements must keep their order.
		/// </summary>
		public Flowable RunMatchProcedure(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslationSymbols.CompleteNameSymbol, MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.TrueValueSymbol, env.lookupVariable(TranslationSymbols.MapEnumelemSymbol).apply(((Sexp)ConversionSymbols.MinusOneInteger).crossCons(MUtils.the_sexecuting(TranslationSymbols.CompleteNameToTypeDotSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.CompleteNameSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			Flowable joinresult3;
			// If NullQuery does not return FALSE for TrueValue, no member was found. TrueValue
			// then becomes Cast of the parenthesised MinusOneInteger to ToRes of Type1. Otherwise
			// the member that was found is replaced by its ToRes form.
			if (env.lookupVariable(TranslationSymbols.NullQuerySymbol).apply(env.lookupVariable(TranslationSymbols.TrueValueSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Compound cachedargs;
				// The one-element argument list (MinusOneInteger) for Paren is built on first use
				// and kept in the static ConversionSymbols.CachedCompound24. Later calls, from any
				// instance, reuse that same Compound.
				if (ConversionSymbols.CachedCompound24 != null)
				{
					cachedargs = ConversionSymbols.CachedCompound24;
				}
				else
				{
					cachedargs = new Compound((Sexp)ConversionSymbols.MinusOneInteger, Compound.nil);
					ConversionSymbols.CachedCompound24 = cachedargs;
				}
				joinresult3 = env.setVariable(TranslationSymbols.TrueValueSymbol, env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ParenSymbol).apply(cachedargs, null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				joinresult3 = env.setVariable(TranslationSymbols.TrueValueSymbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.TrueValueSymbol).crossCons(Compound.nil), null, globals));
			}
			// The setVariable stream from either branch is forced here, so TrueValue is updated
			// before FalseValue is computed.
			joinresult3.forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.FalseValueSymbol, env.lookupVariable(TranslationSymbols.MapEnumelemSymbol).apply(((Sexp)ConversionSymbols.ZeroInteger).crossCons(MUtils.the_sexecuting(TranslationSymbols.CompleteNameToTypeDotSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.CompleteNameSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Compound.nil).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// FalseValue follows the same scheme with ZeroInteger, but the test is written the
			// other way round. A found member gets ToRes; otherwise ZeroInteger, without Paren, is
			// cast to ToRes of Type1.
			if (env.lookupVariable(TranslationSymbols.NullQuerySymbol).apply(env.lookupVariable(TranslationSymbols.FalseValueSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				env.setVariable(TranslationSymbols.FalseValueSymbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.FalseValueSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			else
			{
				env.setVariable(TranslationSymbols.FalseValueSymbol, env.lookupVariable(TranslationSymbols.CastSymbol).apply(((Sexp)ConversionSymbols.ZeroInteger).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			// The result is Question applied, in this order, to ToRes of Expr, TrueValue and
			// FalseValue.
			return env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.TrueValueSymbol).crossCons(env.lookupVariable(TranslationSymbols.FalseValueSymbol).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Rule 2, first step, the same as in rule 3. A VbUserType argument is bound as Type1 and
		/// kept only while IsAEnum on Type1 is not FALSE, checked through ResolveEmptyMatch. Label
		/// 27 then handles the second argument.
		/// </summary>
		public Flowable ExpandTailOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveEmptyMatch(BindTypedElement(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 2, second argument. It is bound as Type2 with no check of its own, then filtered by
		/// the NegateCondition guard through ResolveOperandMatch. Label 26 then requires exactly
		/// one more argument.
		/// </summary>
		public Flowable ExpandWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveOperandMatch(BindFirstElement(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 26, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a list of exactly one element and binds it as Expr. Example: (x) binds Expr to
		/// x, while () or (x y) fail.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (exp.car)));
			return cframe;
		}

		/// <summary>
		/// Same shape as ResolveMatch, but the guard is NegateCondition and the filter for several
		/// answers is label 25.
		/// </summary>
		public Flowable ResolveOperandMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult5 = null;

			joinresult5 = NegateCondition(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult5 == KStream.theEmptyStream)
			{
				joinresult5 = KStream.theEmptyStream;
			}
			else
				if (!joinresult5.isSingletonStream())
				{
					return (joinresult5).flatmap(new GenericInternalFunction(this, 25, matchresult));
				}
				else
				{
					if (joinresult5 != Globals.FALSE)
					{
						joinresult5 = matchresult;
					}
					else
					{
						joinresult5 = KStream.theEmptyStream;
					}
				}

			return joinresult5;
		}

		/// <summary>
		/// Guard for rule 2. It starts with FALSE when EqualQuery finds Type1 and Type2 equal, and
		/// TRUE otherwise; label 24 then refines a FALSE start. Traced: types unequal gives TRUE,
		/// so the guard passes. Types equal but complete names different also gives TRUE. Types
		/// equal and complete names equal gives FALSE, so the rule fails.
		/// </summary>
		public Flowable NegateCondition(Environment env, Globals globals)
		{
			Flowable joinresult6;
			if (env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				joinresult6 = Globals.FALSE;
			}
			else
			{
				joinresult6 = Globals.TRUE;
			}
			return (joinresult6).flatmap(new GenericInternalFunction(this, 24, env, globals));
		}

		/// <summary>
		/// Binds any expression as Type2 and never fails.
		/// </summary>
		public Flowable BindFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.Type2Symbol, (exp)));
			return cframe;
		}

		/// <summary>
		/// Same check and binding as BindTypedOperand: a VbUserType is bound as Type1, anything
		/// else fails.
		/// </summary>
		public Flowable BindTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TranslationSymbols.VbUserTypeSymbol, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.Type1Symbol, exp));
			return cframe;
		}

		/// <summary>
		/// Continuation for NegateCondition's first answer. A symbolic answer cannot be decided and
		/// raises UnknownErrorException. A FALSE answer goes on to compare the GetCompleteName
		/// results for Type1 and Type2, inverting the EqualQuery answer as NegateCondition does,
		/// and label 23 passes that result on. Any other non-symbolic answer is returned as is.
		/// </summary>
		public Flowable ReduceConditional(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				Flowable joinresult8;
				if (env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(
								env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).crossCons(
								MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(
									env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					joinresult8 = Globals.FALSE;
				}
				else
				{
					joinresult8 = Globals.TRUE;
				}

				return (joinresult8).flatmap(new GenericInternalFunction(this, 23, env, globals));
			}

			return arg;
		}

		/// <summary>
		/// Last step of that chain. Symbolic answers raise the same exception; any other answer,
		/// FALSE included, is returned unchanged.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}

			return arg;
		}

		/// <summary>
		/// Same shape as ResolveMatch, using QueryEmptyMatches as the guard and label 22 as the
		/// filter for several answers.
		/// </summary>
		public Flowable ResolveEmptyMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult7 = null;

			joinresult7 = QueryEmptyMatches(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult7 == KStream.theEmptyStream)
			{
				joinresult7 = KStream.theEmptyStream;
			}
			else
				if (!joinresult7.isSingletonStream())
				{
					return (joinresult7).flatmap(new GenericInternalFunction(this, 22, matchresult));
				}
				else
				{
					if (joinresult7 != Globals.FALSE)
					{
						joinresult7 = matchresult;
					}
					else
					{
						joinresult7 = KStream.theEmptyStream;
					}
				}

			return joinresult7;
		}

		/// <summary>
		/// Runs the same IsAEnum query on Type1 as QueryMatches.
		/// </summary>
		public Flowable QueryEmptyMatches(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.IsAEnumSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons((Compound.nil)), null, globals);
		}

		/// <summary>
		/// Body of rule 2, taken both by apply's first-match path and by label 28.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return EvaluateGuardedBody(env, globals);
		}

		/// <summary>
		/// Tries to turn Expr into an enum member. The head of GetIntLiteralValue applied to Expr
		/// goes to BindTypedFrame. If that chain yields a frame, meaning the value is an RNumber
		/// that MapEnumelem maps to a member of Type1 that NullQuery does not report as null, the
		/// result is ToRes of that EnumMemberRef. Otherwise, including for a number that maps to no
		/// member, the body falls back to ForceBindings.
		/// </summary>
		public Flowable EvaluateGuardedBody(Environment env, Globals globals)
		{
			Sexp joinresult9 = env.lookupVariable(TranslationSymbols.GetIntLiteralValueSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Compound.nil)), null, globals).getHead();
			Flowable joinresult11 = null;
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((joinresult11 = BindTypedFrame(joinresult9, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the chain is used, so only one EnumMemberRef is bound.
				env = env.adjoin(((Frame)(joinresult11.getHead())));
				return env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.EnumMemberRefSymbol).crossCons((Compound.nil)), null, globals);
			}

			// The fallback extends env with PairFrame.nil's head. No binding from the failed
			// number lookup reaches ForceBindings.
			joinresult11 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Frame)(joinresult11.getHead())));

			return ForceBindings(env, globals);
		}

		/// <summary>
		/// Fallback for rule 2. It first logs LogmCastingToEnum with the formatted Type2 through
		/// LogEwi, forcing the call for its side effect. It then returns Cast of
		/// ForceType(LongType(), Expr) to ToRes of Type1. So an Expr that is not a mappable integer
		/// literal yields one log entry and a cast, through the Long form, to Type1's ToRes form.
		/// </summary>
		public Flowable ForceBindings(Environment env, Globals globals)
		{
			env.lookupVariable(TranslationSymbols.LogEwiSymbol).apply(env.lookupVariable(TranslationSymbols.LogmCastingToEnumSymbol).crossCons(MUtils.the_sexecuting(TranslationSymbols.GetExprSymbol, env.lookupVariable(TranslationSymbols.FormatExpressionSymbol)).apply(env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.LongTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds Number to exp only when AMHelper.isType accepts it as an RNumber; otherwise it
		/// fails. Label 21 then looks the number up in Type1.
		/// </summary>
		public Flowable BindTypedFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable joinresult13 = null;

			if (AMHelper.isType(TranslationSymbols.RNumberSymbol, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.NumberSymbol, exp));
			}

			else
			{
				return KStream.theEmptyStream;
			}

			joinresult13 = cframe;
			return (joinresult13).flatmap(new GenericInternalFunction(this, 21, exp, env, globals));
		}

		/// <summary>
		/// Runs the member lookup for the frame. Label 20 then keeps each resulting frame only when
		/// TestNotFalse passes in it.
		/// </summary>
		public Flowable ContinueWithEnv(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable joinresult12 = ForwardToFrame(exp, cframe, env, globals);
			return (joinresult12).flatmap(new GenericInternalFunction(this, 20, env, globals));
		}

		/// <summary>
		/// Returns FALSE when NullQuery does not return FALSE for EnumMemberRef, and TRUE
		/// otherwise. A frame therefore survives only when it carries a member that is not null.
		/// </summary>
		public Flowable TestNotFalse(Environment env, Globals globals)
		{
			if (env.lookupVariable(TranslationSymbols.NullQuerySymbol).apply(env.lookupVariable(TranslationSymbols.EnumMemberRefSymbol).crossCons((Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}

			return Globals.TRUE;
		}

		/// <summary>
		/// exp is not used; only the frame is passed on.
		/// </summary>
		public Flowable ForwardToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateWithFrame((cframe), env, globals);
		}

		/// <summary>
		/// Applies MapEnumelem to Number, Type1 and an empty list in env extended with the frame.
		/// Label 18 binds each answer as EnumMemberRef in that same frame.
		/// </summary>
		public Flowable EvaluateWithFrame(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			Flowable joinresult14 = env.lookupVariable(TranslationSymbols.MapEnumelemSymbol).apply(env.lookupVariable(TranslationSymbols.NumberSymbol).crossCons(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(((Sexp)(Compound.nil)).crossCons((Compound.nil)))), null, globals);
			return (joinresult14).flatmap(new GenericInternalFunction(this, 18, cframe, env, globals));

		}

		/// <summary>
		/// Binds the looked-up member as EnumMemberRef and never fails.
		/// </summary>
		public Flowable BindMatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.EnumMemberRefSymbol, (exp)));
			return cframe;
		}

		/// <summary>
		/// Rule 1. The first argument must be an ArrayType form, matched by MatchWithRestriction.
		/// Label 16 matches the second argument against three type forms, and label 15 handles the
		/// last argument.
		/// </summary>
		public Flowable ExpandRestOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchWithRestriction(exp.car, cframe, env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The second argument must be an ObjectType, VariantType or UnresolvedType form with no
		/// arguments. InterleaveAlternatives tries these in that order, lazily.
		/// </summary>
		public Flowable ExpandNextOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = InterleaveAlternatives(exp.car, cframe, env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain. It is rejected when it is a CallType form whose first
		/// argument's complete name equals ConversionSymbols.VbaArrayName or VbScriptArrayName;
		/// otherwise it is bound as Expr.
		/// </summary>
		public Flowable CheckEndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			if (MatchFunctorArguments(exp.car, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (exp.car)));
			return cframe;
		}

		/// <summary>
		/// Checks for the CallType functor, then passes the call's arguments to ExpandArgList. Any
		/// other form fails here, and CheckEndMatch then accepts it.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.CallTypeSymbol))) != null)
			{
				return ExpandArgList(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The call must have at least one argument. The first is bound as Array and tested by
		/// CheckSegmentSatisfied through ResolveSegmentMatch; label 14 then binds every argument
		/// after it as Rest. A call with no arguments gives the empty stream, so CheckEndMatch
		/// accepts it as Expr.
		/// </summary>
		public Flowable ExpandArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveSegmentMatch(BindSegmentTail(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the remaining arguments, whatever they are, as Rest.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, (cframe), (env), (globals));
		}

		/// <summary>
		/// Rest becomes a SegmentAtom spanning the whole list, from exp to nil. iseg is not used,
		/// and this step never fails.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same shape as ResolveMatch, using QuerySegment as the guard and label 13 as the filter
		/// for several answers.
		/// </summary>
		public Flowable ResolveSegmentMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult15 = null;

			joinresult15 = QuerySegment(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult15 == KStream.theEmptyStream)
			{
				joinresult15 = KStream.theEmptyStream;
			}
			else
				if (!joinresult15.isSingletonStream())
				{
					return (joinresult15).flatmap(new GenericInternalFunction(this, 13, matchresult));
				}
				else
				{
					if (joinresult15 != Globals.FALSE)
					{
						joinresult15 = matchresult;
					}
					else
					{
						joinresult15 = KStream.theEmptyStream;
					}
				}

			return joinresult15;
		}

		public Flowable QuerySegment(Environment env, Globals globals)
		{
			return CheckSegmentSatisfied(env, globals);
		}

		/// <summary>
		/// Binds the call's first argument as Array and never fails.
		/// </summary>
		public Flowable BindSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.ArraySymbol, (exp)));
			return cframe;
		}

		/// <summary>
		/// Looks up the complete name of Array in the symbol table. Returns TRUE when it equals
		/// VbaArrayName or VbScriptArrayName and FALSE otherwise; the frames from the comparison
		/// are discarded.
		/// </summary>
		public Flowable CheckSegmentSatisfied(Environment env, Globals globals)
		{
			Sexp joinresult17 = MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.ArraySymbol).crossCons(Compound.nil), null, globals).getHead();
			Flowable joinresult19 = null;
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((joinresult19 = InterleaveSegment(joinresult17, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}

			return Globals.FALSE;
		}

		/// <summary>
		/// Tests the VbaArrayName match now and defers the VbScriptArrayName match to label 12.
		/// Both start from the same frame.
		/// </summary>
		public Flowable InterleaveSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame moduleframe = cframe;
			Flowable firstpromise = null;

			firstpromise = MatchTrueSegment(exp, cframe, env, globals);

			return (firstpromise).interleave(new GenericPromise(this, 12, exp, moduleframe, env, globals));
		}

		public Flowable MatchFalseSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.VbScriptArrayName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Matches only when exp is equalp to ConversionSymbols.VbaArrayName; the frame is returned
		/// unchanged.
		/// </summary>
		public Flowable MatchTrueSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(ConversionSymbols.VbaArrayName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Tries ObjectType now. Label 11 then interleaves VariantType with label 10's
		/// UnresolvedType, so all three run from the same saved frame.
		/// </summary>
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame moduleframe = cframe;
			Flowable firstpromise = null;

			firstpromise = MatchFunctor(exp, cframe, env, globals);

			return (firstpromise).interleave(new GenericPromise(this, 11, exp, moduleframe, env, globals));
		}

		public Flowable DelegateMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWfeFunctor((exp), (cframe), (env), (globals));
		}

		public Flowable DelegateMatchOrNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOrFunctor((exp), (cframe), (env), (globals));
		}

		/// <summary>
		/// Accepts an UnresolvedType form with no arguments.
		/// </summary>
		public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.UnresolvedTypeSymbol))) != null)
			{
				return MatchNilAfterFunctor(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNilAfterFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a VariantType form with no arguments.
		/// </summary>
		public Flowable MatchOrFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.VariantTypeSymbol))) != null)
			{
				return MatchNilTail(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an ObjectType form with no arguments.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.ObjectTypeSymbol))) != null)
			{
				return MatchEmptyTail(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// MatchPatternFunctor matches the ArrayType form. Label 9 then binds the whole original
		/// argument as TargetArrayType in each resulting frame; exp here still holds that whole
		/// argument.
		/// </summary>
		public Flowable MatchWithRestriction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable firstpromise = null;

			firstpromise = MatchPatternFunctor(exp, cframe, env, globals);

			return (firstpromise).flatmap(new GenericInternalFunction(this, 9, exp, env, globals));
		}

		public Flowable BindSexpElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.TargetArrayTypeSymbol, (exp)));
			return cframe;
		}

		/// <summary>
		/// The ArrayType form's arguments go to BindHeadSegment.
		/// </summary>
		public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.ArrayTypeSymbol))) != null)
			{
				return BindHeadSegment(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// An ArrayType form with no arguments fails. Its first argument is bound as Type, and the
		/// rest goes to MatchSegmentSequence with iseg set to the start of that rest.
		/// </summary>
		public Flowable BindHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return (KStream.theEmptyStream);
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, (exp.car)));
			exp = exp.cdr;

			return MatchSegmentSequence((exp), (exp), (cframe), (env), (globals));
		}

		/// <summary>
		/// Splits the rest into a leading segment, bound as Size, and a tail in which every element
		/// is a RedimType form whose single arguments are all equal. Size starts empty and grows by
		/// one element after each tail that fails. Example with R as the RedimType functor: for (a
		/// b (R p) (R p)), the tails starting at a and at b fail, and ((R p) (R p)) matches with
		/// Size = (a b). For (a b) alone, Size ends up as (a b) with an empty tail, which always
		/// matches.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame moduleframe = cframe;
			Flowable firstpromise = null;

			SegmentAtom joinresult20 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslationSymbols.SizeSymbol, joinresult20));
			while (exp != Compound.nil)
			{
				if ((firstpromise = MatchRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// This is the first answer, with the shortest Size. Label 8 later restarts
					// from one element further on, from the frame without Size, and yields the
					// longer splits lazily.
					return (firstpromise).interleave(new GenericPromise(this, 8, exp, iseg, moduleframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
					// setEnd changes the segment that is already bound in cframe, so Size grows
					// without building a new frame.
					joinresult20.setEnd(exp);
				}
			}

			return MatchRemaining((exp), (cframe), (env), (globals));
		}

		public Flowable MatchRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks each tail element in turn with MatchElement, carrying the frame forward in
		/// moduleframe so that P must be the same across elements. A single answer keeps the loop
		/// going. Several answers continue once per frame through label 7. The first element that
		/// fails ends the match. On success, the frame handed to FinishSequence is cframe as it was
		/// passed in.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame moduleframe = cframe;

			while (exp != Compound.nil)
			{
				if ((matchresult = MatchElement((exp.car), moduleframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (matchresult.isSingletonStream())
					{
						moduleframe = (Frame)(matchresult.getHead());
					}
					else
					{
						return (matchresult).flatmap(new GenericInternalFunction(this, 7, exp, iseg, env, globals));
					}
				}
				else
				{
					// exp is not nil here, so FinishSequence gives the empty stream.
					return FinishSequence((exp), cframe, env, globals);
				}
			}

			return FinishSequence((exp), cframe, env, globals);
		}

		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGuardFunctor((exp), (cframe), (env), (globals));
		}

		/// <summary>
		/// Succeeds, returning the frame, only when the whole tail was consumed.
		/// </summary>
		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A tail element must be a RedimType form; its arguments go to MatchSingleBinding.
		/// </summary>
		public Flowable MatchGuardFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (TranslationSymbols.RedimTypeSymbol))) != null)
			{
				return MatchSingleBinding(((Compound)(exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument. The first RedimType element binds P to it, and each later
		/// element must carry an argument equalp to that P. Example: ((R p) (R p)) passes, while
		/// ((R p) (R q)) fails at the second element.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			if (cframe.getValue(TranslationSymbols.PSymbol) != null)
			{
				if (!cframe.getBinding(TranslationSymbols.PSymbol).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.PSymbol, (exp.car)));
				exp = exp.cdr;
			}
			return cframe;
		}

		/// <summary>
		/// Body of rule 1. It returns Cast of ToRes of Expr to ToRes of the whole ArrayType
		/// argument held in TargetArrayType.
		/// </summary>
		public Flowable BuildSequenceResult(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.TargetArrayTypeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 0. A VbUserType first argument is bound as Type1 but kept only when IsAEnum on
		/// Type1 is FALSE, checked by TestNilOrFalse; this is the opposite test from rules 2 and 3.
		/// Label 5 then handles the second argument.
		/// </summary>
		public Flowable ExpandWithLookups(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveMatchResult(BindTypedSexp(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 0, second argument. It is bound as Type2 and kept only when EqualQuery finds it
		/// different from Type1. Label 4 then requires one more argument, which becomes Expr.
		/// </summary>
		public Flowable ExpandSequenceWithMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = ResolveAtomMatch(BindTailElement(exp.car, cframe, env, globals), env, globals);
				return (matchresult).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a list of exactly one element and binds it as Expr. Example: (x) binds Expr,
		/// while () or (x y) fail.
		/// </summary>
		public Flowable BindAtomIfNotNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (exp.car)));
			return cframe;
		}

		/// <summary>
		/// Same shape as ResolveMatch, using CheckNotFalseOrNil as the guard and label 3 as the
		/// filter for several answers.
		/// </summary>
		public Flowable ResolveAtomMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult21 = null;

			joinresult21 = CheckNotFalseOrNil(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult21 == KStream.theEmptyStream)
			{
				joinresult21 = KStream.theEmptyStream;
			}
			else
				if (!joinresult21.isSingletonStream())
				{
					return (joinresult21).flatmap(new GenericInternalFunction(this, 3, matchresult));
				}
				else
				{
					if (joinresult21 != Globals.FALSE)
					{
						joinresult21 = matchresult;
					}
					else
					{
						joinresult21 = KStream.theEmptyStream;
					}
				}

			return joinresult21;
		}

		/// <summary>
		/// Returns FALSE when EqualQuery finds Type1 and Type2 equal and TRUE otherwise, so rule 0
		/// needs two different types.
		/// </summary>
		public Flowable CheckNotFalseOrNil(Environment env, Globals globals)
		{
			if (env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}

			return Globals.TRUE;
		}

		public Flowable BindTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.Type2Symbol, (exp)));
			return cframe;
		}

		/// <summary>
		/// Same shape as ResolveMatch, using TestNilOrFalse as the guard and label 2 as the filter
		/// for several answers.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable joinresult23 = null;

			joinresult23 = TestNilOrFalse(env.adjoin(((Frame)(matchresult))), globals);

			if (joinresult23 == KStream.theEmptyStream)
			{
				joinresult23 = KStream.theEmptyStream;
			}
			else
				if (!joinresult23.isSingletonStream())
				{
					return (joinresult23).flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
				else
				{
					if (joinresult23 != Globals.FALSE)
					{
						joinresult23 = matchresult;
					}
					else
					{
						joinresult23 = KStream.theEmptyStream;
					}
				}

			return joinresult23;
		}

		/// <summary>
		/// Returns FALSE when IsAEnum on Type1 answers anything other than FALSE, and TRUE
		/// otherwise.
		/// </summary>
		public Flowable TestNilOrFalse(Environment env, Globals globals)
		{
			if (env.lookupVariable(TranslationSymbols.IsAEnumSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return Globals.FALSE;
			}

			return Globals.TRUE;
		}

		/// <summary>
		/// Same check and binding as BindTypedOperand: a VbUserType is bound as Type1, anything
		/// else fails.
		/// </summary>
		public Flowable BindTypedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(TranslationSymbols.VbUserTypeSymbol, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}

			cframe = cframe.addBinding(new Binding(TranslationSymbols.Type1Symbol, exp));
			return cframe;
		}

		/// <summary>
		/// Body of rule 0. ResType1 is defined first as ToRes of Type1, because the label 1 chain
		/// reads it. The symbol table's TypeExtends(Type2, Type1) is then combined, through labels
		/// 1 and 0, with an EqualQuery of ResType1 and ToRes of Type2. If TypeExtends is FALSE and
		/// the resolved types differ, Expr is cast to ResType1; otherwise ToRes of Expr is returned
		/// without a cast.
		/// </summary>
		public Flowable EvaluateConditionalBranch(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslationSymbols.ResType1Symbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable joinresult25 = MUtils.the_sexecuting(TranslationSymbols.TypeExtendsSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(Compound.nil)), null, globals);
			// Only the head of the combined answer decides which branch is taken.
			if ((joinresult25).flatmap(new GenericInternalFunction(this, 1, env, globals)).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ResType1Symbol).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
			}
		}

		/// <summary>
		/// A non-FALSE answer from TypeExtends is returned as is. FALSE falls through to the
		/// equality test on the resolved types, whose answer label 0 checks. A symbolic answer
		/// raises UnknownErrorException.
		/// </summary>
		public Flowable ReduceIfSymbolic(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				Flowable joinresult27 = env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(env.lookupVariable(TranslationSymbols.ResType1Symbol).crossCons((
								env.lookupVariable(TranslationSymbols.ToResSymbol).apply(
									env.lookupVariable(TranslationSymbols.Type2Symbol).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
				return (joinresult27).flatmap(new GenericInternalFunction(this, 0, env, globals));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Last step of that chain. Symbolic answers raise the same exception; any other answer is
		/// returned unchanged.
		/// </summary>
		public Flowable ReduceConstantFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}

			return arg;
		}

		/// <summary>
		/// Dispatcher for continuations. Each GenericInternalFunction or GenericPromise created
		/// above comes back here with its label and its saved arguments in state, in the order they
		/// were given. Functions also receive the current answer as arg: a frame for match steps, a
		/// test answer for filters. Labels not listed return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// In spite of its name, this variable holds the TestNotFalse answer in case 20.
			Flowable globals = null;
			Flowable result = null;

			switch (label)
			{
				case 33:
					{
						// Cases 33, 28, 17 and 6 run a rule body once for each matched frame in
						// all-solutions mode. The body's environment is the closure's env extended
						// with that frame; state[0] holds globals.
						InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
						return RunMatchProcedure((InternalFunction.addjoinresult), (Globals)state[0]);
					}
				case 32:
					{
						// Cases 32, 27, 16, 5 and the like resume a pattern match. state holds the
						// remaining argument list, env and globals, and arg is the frame built so
						// far.
						return ExpandOperandsInFrame((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 31:
					{
						return CheckSingleBinding((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 30:
					{
						// Second branch of InterleaveMatches: the deferred FALSE test, using the
						// saved expression and frame.
						return MatchFalseLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					}
				case 29:
					{
						// Filter cases 29, 25, 22, 19, 13, 3 and 2 all work the same way: state[0]
						// is the candidate frame, returned when the guard answer arg is not FALSE.
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 28:
					{
						InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
						return EvaluateBody((InternalFunction.addjoinresult), (Globals)state[0]);
					}
				case 27:
					{
						return ExpandWithFrame((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 26:
					{
						return BindSingleElement((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 25:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 24:
					{
						return ReduceConditional((arg), (Environment)state[0], (Globals)state[1]);
					}
				case 23:
					{
						return ReduceConstantCondition((arg), (Environment)state[0], (Globals)state[1]);
					}
				case 22:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 21:
					{
						return ContinueWithEnv((Sexp)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 20:
					{
						globals = null;
						globals = TestNotFalse(((Environment)(state[0])).adjoin(((Frame)(arg))), (Globals)state[1]);

						// Same three-way split as ResolveMatch. An empty answer fails, a single
						// answer keeps the frame arg unless it is FALSE, and several answers go
						// through label 19.
						if (globals == KStream.theEmptyStream)
						{
							return KStream.theEmptyStream;
						}
						else
						{
							if (globals.isSingletonStream())
							{
								if (globals != Globals.FALSE)
								{
									return arg;
								}
								return KStream.theEmptyStream;
							}
							else
							{
								// Several answers: label 19 keeps the frame arg for each one that
								// is not FALSE.
								return (globals).flatmap(new GenericInternalFunction(this, 19, arg));
							}
						}
					}
				case 19:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 18:
					{
						// state[0] is the frame from ForwardToFrame; arg is one answer from
						// MapEnumelem.
						return BindMatchTail((arg), ((Frame)(state[0])), (Environment)state[1], (Globals)state[2]);
					}
				case 17:
					{
						InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
						return BuildSequenceResult((InternalFunction.addjoinresult), (Globals)state[0]);
					}
				case 16:
					{
						return ExpandNextOperand((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 15:
					{
						return CheckEndMatch((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 14:
					{
						return MatchSegment((Compound)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 13:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 12:
					{
						return MatchFalseSegment((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					}
				case 11:
					{
						// Second and third alternatives of InterleaveAlternatives: VariantType
						// now, with UnresolvedType deferred to label 10, both from the saved
						// frame.
						Flowable firstpromise = DelegateMatchOrNil((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						return (firstpromise).interleave(new GenericPromise(this, 10, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					}
				case 10:
					{
						return DelegateMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					}
				case 9:
					{
						return BindSexpElement((Sexp)state[0], ((Frame)(arg)), (Environment)state[1], (Globals)state[2]);
					}
				case 8:
					{
						// Retries the segment split one element later, using the frame saved
						// before Size was bound.
						return MatchSegmentSequence((((Compound)(state[0])).cdr), (Compound)(state[1]), (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					}
				case 7:
					{
						// Continues the tail loop after an element with several answers. arg is
						// one of those frames, and state[0] is the list after that element.
						return MatchSequenceLoop((Compound)state[0], (Compound)(state[1]), ((Frame)(arg)), (Environment)state[2], (Globals)state[3]);
					}
				case 6:
					{
						InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
						return EvaluateConditionalBranch((InternalFunction.addjoinresult), (Globals)state[0]);
					}
				case 5:
					{
						return ExpandSequenceWithMatch((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					}
				case 4:
					{
						return BindAtomIfNotNil((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					}
				case 3:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 2:
					{
						if (arg != Globals.FALSE)
						{
							return (Flowable)state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				case 1:
					{
						return ReduceIfSymbolic((arg), (Environment)state[0], (Globals)state[1]);
					}
				case 0:
					{
						return ReduceConstantFalse((arg), (Environment)state[0], (Globals)state[1]);
					}
			}
			return result;
		}
		
		/// <summary>
		/// Entry point that matches args against the rule selected by closureid. exp sets the mode.
		/// When exp is CallXOperatorSymbol, every matching frame is turned lazily into a body
		/// result through flatmap. Otherwise only the first frame is used and the body runs at
		/// once.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				case 3:
					{
						matchresult = ExpandOperands(((Compound)(args)), (env), (globals));
						if (matchresult != KStream.theEmptyStream)
						{
							if (exp != TranslationSymbols.CallXOperatorSymbol)
							{
								// The first-match mode uses only the head frame, so later
								// alternatives are never tried.
								result = RunMatchProcedure((env.adjoin((Frame)(matchresult.getHead()))), (globals));
							}
							else
							{
								return (matchresult).flatmap(new GenericInternalFunction(this, 33, (globals)));
							}
						}
					}
					break;
				case 2:
					{
						matchresult = ExpandTailOperands(((Compound)(args)), (env), (globals));
						if (matchresult != KStream.theEmptyStream)
						{
							if (exp != TranslationSymbols.CallXOperatorSymbol)
							{
								result = EvaluateBody((env.adjoin((Frame)(matchresult.getHead()))), (globals));
							}
							else
							{
								return (matchresult).flatmap(new GenericInternalFunction(this, 28, (globals)));
							}
						}
					}
					break;
				case 1:
					{
						matchresult = ExpandRestOperands(((Compound)(args)), (env), (globals));
						if (matchresult != KStream.theEmptyStream)
						{
							if (exp != TranslationSymbols.CallXOperatorSymbol)
							{
								result = BuildSequenceResult((env.adjoin((Frame)(matchresult.getHead()))), (globals));
							}
							else
							{
								return (matchresult).flatmap(new GenericInternalFunction(this, 17, (globals)));
							}
						}
					}
					break;
				case 0:
					{
						matchresult = ExpandWithLookups(((Compound)(args)), (env), (globals));
						if (matchresult != KStream.theEmptyStream)
						{
							if (exp != TranslationSymbols.CallXOperatorSymbol)
							{
								result = EvaluateConditionalBranch((env.adjoin((Frame)(matchresult.getHead()))), (globals));
							}
							else
							{
								return (matchresult).flatmap(new GenericInternalFunction(this, 6, (globals)));
							}
						}
					}
					break;
			}
			// No frame matched. In CallX mode the result is the empty stream. Otherwise a
			// SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == TranslationSymbols.CallXOperatorSymbol)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;

		}
		
		/// <summary>
		/// Returns the same rule over a new environment. globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TypeCastClosure(closureid, (env), null);
		}
	}
}

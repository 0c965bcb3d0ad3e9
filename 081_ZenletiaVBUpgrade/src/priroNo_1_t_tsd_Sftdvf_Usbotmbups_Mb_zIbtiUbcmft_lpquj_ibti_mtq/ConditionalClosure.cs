/*
 * Implements a callable closure whose behaviour is picked by a numeric id fixed at construction.
 * Each call matches its argument list against a pattern and binds the matched values in a fresh
 * frame, then evaluates a body in the environment extended by that frame. The four bodies look up
 * functions and values by symbol from the environment and call them through apply. Multi-way "or"
 * tests are run as chains of continuations: each comparison result is flatmapped through `call`
 * with a numeric label, and the label picks the next step. When the arguments do not match the
 * pattern, the caller's expression decides whether an empty stream, the symbol, or an exception
 * results.
 */
using Zenletia.Kablok.Runtime;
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
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	[Serializable()]
	public class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Matches exactly two arguments and binds the first to FullName and the second to
		/// Definition. Any other length yields the empty stream, which `apply` treats as a failed
		/// match.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame ret = PairFrame.nil;
			if (exp.Length() == 2)
			{
				ret = ret.addBinding(new Binding(LispSymbolCatalog.FullName, exp.car));
				exp = exp.cdr;
				ret = ret.addBinding(new Binding(LispSymbolCatalog.Definition, exp.car));
				exp = exp.cdr;
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3: returns whatever was bound to Definition, so this closure returns its
		/// second argument unchanged.
		/// </summary>
		public Flowable ReadSecondOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbolCatalog.Definition);
		}
		/// <summary>
		/// Matches exactly two arguments, but only when the first passes the TvbsldVbTypeInfo type
		/// check. It binds PTypeInfo to the first argument and TypeKind to the second.
		/// </summary>
		public Flowable BindTypedOperand(Compound exp, Environment env, Globals globals)
		{
			Frame ret = PairFrame.nil;
			if (exp.Length() == 2)
			{
				if (AMHelper.isType(LispSymbolCatalog.TvbsldVbTypeInfo, exp.car, env, globals))
				{
					ret = ret.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				ret = ret.addBinding(new Binding(LispSymbolCatalog.TypeKind, exp.car));
				exp = exp.cdr;
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2, a three-way branch on TypeKind. Module, Dispatch, Interface or Coclass
		/// goes to HandleCoclassCase. Record, Union or Enum goes to HandleStructOrEnumCase. Any
		/// other kind yields an empty compound.
		/// </summary>
		public Flowable ReduceConsequent(Environment env, Globals globals)
		{

			// First test of the chain. Its result is passed through label 6, which tries Dispatch,
			// then label 5 (Interface) and label 4 (Coclass), stopping at the first result that is
			// not FALSE. Example: for Interface, Module and Dispatch compare FALSE, Interface does
			// not, and label 4 returns that value, so the head is not FALSE.
			Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindModule).crossCons(Compound.nil)), null, globals);

			Flowable i;
			if (c.flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() != Globals.FALSE)
			{
				i = env.lookupVariable(LispSymbolCatalog.HandleCoclassCase).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Compound.nil), null, globals);
			}
			else
			{

				// Second chain: the Record test, then label 2 tries Union, label 1 tries Enum, and
				// label 0 ends the chain.
				Flowable f = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindRecord).crossCons(Compound.nil)), null, globals);

				if (f.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals })).getHead() != Globals.FALSE)
				{
					i = env.lookupVariable(LispSymbolCatalog.HandleStructOrEnumCase).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Compound.nil), null, globals);
				}
				else
				{

					// Default arm of the branch.
					if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE)
					{
						Flowable b = Compound.nil;
						i = b;
					}
					else
					{
						i = Globals.FALSE;
					}
				}
			}
			return i;
		}
		/// <summary>
		/// Continuation label 6. A symbolic condition cannot be branched on, so it throws. A FALSE
		/// result moves on to the Dispatch comparison via label 5. Any other value is the answer of
		/// the whole "or" and is returned as it is.
		/// </summary>
		public Flowable ReduceWhenTruthy(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindDispatch).crossCons(Compound.nil)), null, globals);
				return c.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			}
			return arg;
		}
		public Flowable ReduceWhenNotEmpty(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindInterface).crossCons(Compound.nil)), null, globals);
				return c.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			}
			return arg;
		}
		public Flowable ReduceWhenPresent(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindCoclass).crossCons(Compound.nil)), null, globals);
				return c.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Continuation label 3, the end of the first chain. It applies the same symbolic check,
		/// and both remaining branches hand back the incoming value.
		/// </summary>
		public Flowable FalseWhenNil(Sexp arg, Environment env, Globals globals)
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
		/// Continuation label 2: on FALSE from the Record test it tries Union and continues with
		/// label 1.
		/// </summary>
		public Flowable ReduceWhenAvailable(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindUnion).crossCons(Compound.nil)), null, globals);
				return c.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Continuation label 1: on FALSE from the Union test it tries Enum and continues with
		/// label 0.
		/// </summary>
		public Flowable ReduceWhenAtom(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable c = env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindEnum).crossCons(Compound.nil)), null, globals);
				return c.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			return arg;
		}
		/// <summary>
		/// Continuation label 0, the end of the second chain. It returns the Enum comparison result
		/// after the symbolic check.
		/// </summary>
		public Flowable FalseWhenSymbol(Sexp arg, Environment env, Globals globals)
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
		/// Matches a list of exactly one element, since the list is not nil and its tail is nil. It
		/// binds PTypeInfo to that element; an empty or longer list yields the empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame ret = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				ret = ret.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 1. It defines CompleteTypeName as the type library's name, the dot atom and
		/// the type's name appended in that order. It then defines MultiHashtable from the
		/// TypeInfoHash result for PTypeInfo. It returns an Epair of the two. Each define is forced
		/// before the next statement looks up the variable it binds.
		/// </summary>
		public Flowable EvaluateBodyPair(Environment env, Globals globals)
		{
			(env.defineVariable(LispSymbolCatalog.CompleteTypeName, env.lookupVariable(LispSymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals).crossCons((SexpressionAtoms.DotAtom).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			(env.defineVariable(LispSymbolCatalog.MultiHashtable, env.lookupVariable(LispSymbolCatalog.CreateMultipleHashtable).apply(env.lookupVariable(LispSymbolCatalog.TypeInfoHash).apply(env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue).crossCons(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.CompleteTypeName).crossCons(env.lookupVariable(LispSymbolCatalog.MultiHashtable).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-element pattern as BindSingleOperand, binding PTypeInfo.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame ret = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				ret = ret.addBinding(new Binding(LispSymbolCatalog.PTypeInfo, exp.car));
				return ret;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 0. It defines Vars from PTypeInfo, then KName as the name of the type
		/// library of Vars' type info, then Expr from Vars. Each step reads the variable the
		/// previous step defined, so this order is required. It returns an Epair of KName and Expr.
		/// </summary>
		public Flowable EvaluateDefinitionPair(Environment env, Globals globals)
		{
			(env.defineVariable(LispSymbolCatalog.Vars, MUtils.the_sexecuting(LispSymbolCatalog.GetVars, env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply(Compound.nil, null, globals))).forceAllSolutions();
			(env.defineVariable(LispSymbolCatalog.KName, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib, MUtils.the_sexecuting(LispSymbolCatalog.GetTypeInfo, env.lookupVariable(LispSymbolCatalog.Vars)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals)).apply(Compound.nil, null, globals))).forceAllSolutions();
			(env.defineVariable(LispSymbolCatalog.Expr, env.lookupVariable(LispSymbolCatalog.GetExprFromVarDefsInfo).apply(env.lookupVariable(LispSymbolCatalog.Vars).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.KName).crossCons(env.lookupVariable(LispSymbolCatalog.Expr).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher used by the flatmap chains. The state array holds the
		/// environment at index 0 and the globals at index 1, as packed in ReduceConsequent and the
		/// Reduce methods. A label outside 0–6 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = (Flowable)null;
			switch (label)
			{
				case 6:
					ret = ReduceWhenTruthy(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 5:
					ret = ReduceWhenNotEmpty(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					ret = ReduceWhenPresent(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					ret = FalseWhenNil(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					ret = ReduceWhenAvailable(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					ret = ReduceWhenAtom(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					ret = FalseWhenSymbol(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return ret;
		}
		/// <summary>
		/// Selects the pattern and body in `apply`: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the bind step for this closure's id and, on a match, evaluates the body in `env`
		/// extended with the bound frame. With an id outside 0–3, solution stays null, so neither a
		/// body nor the fallback runs and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = (Flowable)null;
			Flowable solution = null;
			switch (closureid)
			{
				case 3:
					solution = BindTwoOperands(args, env,globals);
					if (solution != KStream.theEmptyStream)
					{
						ret = ReadSecondOperand(env.adjoin(solution.getHead() as Frame), globals);
					};
					break;
				case 2:
					solution = BindTypedOperand(args, env,globals);
					if (solution != KStream.theEmptyStream)
					{
						ret = ReduceConsequent(env.adjoin(solution.getHead() as Frame), globals);
					};
					break;
				case 1:
					solution = BindSingleOperand(args, env,globals);
					if (solution != KStream.theEmptyStream)
					{
						ret = EvaluateBodyPair(env.adjoin(solution.getHead() as Frame), globals);
					};
					break;
				case 0:
					solution = BindSingleArgument(args, env,globals);
					if (solution != KStream.theEmptyStream)
					{
						ret = EvaluateDefinitionPair(env.adjoin(solution.getHead() as Frame), globals);
					};
					break;
			}
			// Fallback on a failed match. Under a CallXOperator expression, the empty stream is
			// returned so the caller can try something else. A symbol expression is returned as
			// the result. Anything else is rejected with OutOfTheLanguageException.
			if (solution == KStream.theEmptyStream)
			{
				if (exp == LispSymbolCatalog.CallXOperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			};
			return ret;
		}
		/// <summary>
		/// Builds a closure with the same id over another environment; globals are not needed
		/// because the constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure(closureid, env, null);
		}
	}
}

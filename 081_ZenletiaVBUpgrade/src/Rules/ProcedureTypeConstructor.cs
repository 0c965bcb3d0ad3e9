/*
 * Defines the type constructor for a two-operand VbOperation: match binds the operands as A and B,
 * and execbody sets up the methods and state that the operand closures read. On the first
 * initialization of an environment, it registers GetStr and SetType as ProcedureClosure ids 2 and
 * 3, together with four RuleClosure8 methods. Every run then sets Type, TargetType,
 * TargetTypeOverriden and the per-operand cache variables.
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
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;

	[System.Serializable()] 
	public class ProcedureTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Binds functor to a new instance; the constructor also binds VbOperation to that same
		/// instance in env.
		/// </summary>
		public static Flowable DefineTypeConstructor (SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable) new ProcedureTypeConstructor(env,globals));
		}
		 public override void execbody (Environment env, Globals globals)
		{
			// Methods are defined only while the environment is uninitialized, but the variables
			// below are defined on every run.
			if (env.IsInitialized() == false)
			{
				env.defineMethod(CommonSymbols.GetStr, (Flowable)(new ProcedureClosure(2, env, globals)));
				env.defineMethod(CommonSymbols.SetType, (Flowable)(new ProcedureClosure(3, env, globals)));
				env.defineMethod(CommonSymbols.GetType, (Flowable)(new RuleClosure8(0, env, globals)));
				env.defineMethod(CommonSymbols.ConstExpression, (Flowable)(new RuleClosure8(1, env, globals)));
				env.defineMethod(CommonSymbols.SetTargetType, (Flowable)(new RuleClosure8(2, env, globals)));
				env.defineMethod(CommonSymbols.ToRes, (Flowable)(new RuleClosure8(3, env, globals)));
			}
			env.defineVariable(CommonSymbols.Type, (Flowable) AtomConstants.m68434);
			// TargetType starts as the result of calling AmpDouble with no arguments.
			env.defineVariable(CommonSymbols.TargetType, env.lookupVariable(CommonSymbols.AmpDouble).apply((Compound) Compound.nil, null, globals));
			env.defineVariable(CommonSymbols.TargetTypeOverriden, (Flowable) Globals.FALSE);
			InitializeVariables(env, globals).forceAllSolutions();
		}
		 /// <summary>
		 /// ExpandedA, ExpandedB, AType and BType start as the empty list, the value that the
		 /// GetAType and GetBType closures (ids 0 and 1) check with IsNull before computing.
		 /// </summary>
		 public Flowable InitializeVariables (Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(CommonSymbols.ExpandedA, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(CommonSymbols.ExpandedB, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(CommonSymbols.AType, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(CommonSymbols.BType, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(CommonSymbols.GetAType, (Flowable) new ProcedureClosure(0, env, globals))).forceAllSolutions();
			return env.defineVariable(CommonSymbols.GetBType, (Flowable) new ProcedureClosure(1, env, globals));
		}
		 /// <summary>
		 /// Accepts exactly two operands: (x y) binds A to x and B to y, and any other length
		 /// returns the empty stream.
		 /// </summary>
		 public override Flowable match (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			int __case_list_tmp = (int) exp.Length();
			if (__case_list_tmp == (int) 2)
			{
				cframe = cframe.addBinding(new Binding((CommonSymbols.A), (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((CommonSymbols.B), (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		 public ProcedureTypeConstructor(Environment e, Globals g) : base(CommonSymbols.AmpStar)
		{
			env = e;
			globals = g;
			type = CommonSymbols.VbOperation;
			e.defineVariable(CommonSymbols.VbOperation, (Flowable) this);
		}
	};
};

/*
 * Implements four rule closures in one class, with closureid choosing which one an apply call
 * runs. Each apply first matches the argument list against a pattern, which yields either a frame
 * of bindings or the shared empty stream. It then runs the matching body in the closure's
 * environment extended with that frame. Closure 1 splits one expression into Functor and Rest and
 * records it as OriginalStructure. It then passes Rest with a new closure 2 to MapSegment, and
 * closure 2 applies EvalDepthFirst to its argument. Closure 0 evaluates one operand, closure 3
 * returns the first of three arguments, and a failed match yields the empty stream, the symbol
 * itself, or an exception, depending on exp.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	[Serializable]
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Picks matcher and body: 0 is BindOperand then DefineAndForce, 1 is EvaluateSingle then
		/// DefineJoinResult, 2 is BindOperator then ApplyRemainder, 3 is BindTriple then
		/// LookupFirst.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to ClosureAtom as env; the globals argument is not stored, so
		/// behaviour depends only on closureid and env.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{

			closureid = cid;

			return ;
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retVal = null;
			Flowable tmpIf_1 = null;
			// First phase: each matcher returns a frame, or KStream.theEmptyStream when the
			// argument shape is wrong.
			switch (closureid)
			{
				case 2 : 
					tmpIf_1 = BindOperator(args, env, globals);
					break;
				case 3 : 
					tmpIf_1 = BindTriple(args, env, globals);
					break;
				case 1 : 
					tmpIf_1 = EvaluateSingle(args, env, globals);
					break;
				case 0 : 
					tmpIf_1 = BindOperand(args, env, globals);
					break;
			}
			Flowable tmpVarBCache_1 = null;
			// Failure is detected by reference identity with the shared empty stream, so matchers
			// must return that exact instance to signal no match.
			bool tmpIfTest_1 = object.ReferenceEquals(tmpVarBCache_1 = tmpIf_1, KStream.theEmptyStream);
			switch (closureid)
			{
				case 2 : 
					if (!tmpIfTest_1)
					{
						// The body runs in env adjoined with the head frame, so matched names such
						// as X resolve to the arguments while other names still come from the
						// closure's environment.
						retVal = ApplyRemainder(env.adjoin((Frame) tmpVarBCache_1.getHead()), globals);
					}
					break;
				case 3 : 
					if (!tmpIfTest_1)
					{
						retVal = LookupFirst(env.adjoin((Frame) tmpVarBCache_1.getHead()), globals);
					}
					break;
				case 1 : 
					if (!tmpIfTest_1)
					{
						// For CallXOperator every frame of the match is processed through call
						// label 1; otherwise only the head frame is used.
						tmpIfTest_1 = object.ReferenceEquals(exp, SymbolTable2.CallXOperator);
						if (!tmpIfTest_1)
						{
							retVal = DefineJoinResult(env.adjoin((Frame) tmpVarBCache_1.getHead()), globals);
						}
						else
						{
							retVal = tmpVarBCache_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{globals}));
						}
					}
					break;
				case 0 : 
					if (!tmpIfTest_1)
					{
						retVal = DefineAndForce(env.adjoin((Frame) tmpVarBCache_1.getHead()), globals);
					}
					break;
			}
			// Third phase runs only when matching failed; the cached result is retested because
			// case 1 overwrote tmpIfTest_1.
			tmpIfTest_1 = !object.ReferenceEquals(tmpVarBCache_1, KStream.theEmptyStream);
			if (!tmpIfTest_1)
			{
				tmpIfTest_1 = !object.ReferenceEquals(exp, SymbolTable2.CallXOperator);
				if (!tmpIfTest_1)
				{
					// Example: closure 0 given two arguments fails BindOperand; if exp is
					// CallXOperator the empty stream is returned, a symbol exp is returned
					// unchanged, and any other exp throws OutOfTheLanguageException.
					retVal = KStream.theEmptyStream;
				}
				else
				{
					tmpIfTest_1 = !(exp is SymbolAtom);
					if (!tmpIfTest_1)
					{
						retVal = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Continuation called through GenericInternalFunction by flatmap; the state layout must
		/// match where it is built: label 1 gets {globals} from apply, label 0 gets {exp, env,
		/// globals} from FlatMapEvaluation.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable retVal = null;
			switch (label)
			{
				case 1 : 
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult before DefineJoinResult runs, so that field
					// holds the value from the most recent label 1 call.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retVal = DefineJoinResult(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0 : 
					retVal = AddBinding((Sexp) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return retVal;
		}

		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid; passing null globals loses nothing because the constructor
			// ignores it.
			return new RuleClosure(closureid, env, null);
		}

		/// <summary>
		/// Defines NewRest from MapSegment applied to a new closure 2 over this env and the value
		/// of Rest, then defines Result as Eval of Functor with the optimized environment, applied
		/// to NewRest; NewRest must be defined first because the second step looks it up.
		/// </summary>
		public virtual Flowable DefineJoinResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.NewRest, env.lookupVariable(SymbolTable2.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolTable2.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTable2.Result, env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolTable2.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.Result);
		}

		public virtual Flowable BindOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches exactly one argument: exp must be non-nil with a nil cdr, so (a) binds X to
			// a while () and (a b) give the empty stream.
			if (!(object.ReferenceEquals(exp, Compound.nil)?true:!object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Evaluates X through Eval with the optimized environment, defines and forces Result, and
		/// returns the looked-up value.
		/// </summary>
		public virtual Flowable DefineAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTable2.Result, env.lookupVariable(SymbolTable2.Eval).apply(env.lookupVariable(SymbolTable2.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.Result);
		}

		/// <summary>
		/// Same one-argument check as BindOperand, used by closure 2 for each call made through
		/// MapSegment.
		/// </summary>
		public virtual Flowable BindOperator(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil)?true:!object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public virtual Flowable ApplyRemainder(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes a one-element list holding X to EvalDepthFirst.
			return env.lookupVariable(SymbolTable2.EvalDepthFirst).apply(env.lookupVariable(SymbolTable2.X).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Same one-argument check, but the argument is validated and split by FlatMapEvaluation
		/// rather than bound directly.
		/// </summary>
		public virtual Flowable EvaluateSingle(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(object.ReferenceEquals(exp, Compound.nil)?true:!object.ReferenceEquals(exp.cdr, Compound.nil)))
			{
				return FlatMapEvaluation(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public virtual Flowable BindSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds Rest to a SegmentAtom over the remaining list; iseg, env and globals are not
			// used.
			return cframe = cframe.addBinding(new Binding(SymbolTable2.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public virtual Flowable BindHeadAndRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For (f a b) this binds Functor to f, and BindSegment then binds Rest over (a b); an
			// empty list gives the empty stream.
			if (!object.ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Functor, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public virtual Flowable CheckAndEvaluate(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeCheckExpression returns null to reject; the checked value is what gets split, and
			// the cast throws if it is not a Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public virtual Flowable AddBinding(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adds OriginalStructure to each frame produced by CheckAndEvaluate.
			cframe = cframe.addBinding(new Binding(SymbolTable2.OriginalStructure, exp));
			return cframe;
		}

		public virtual Flowable FlatMapEvaluation(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retVal = null;
			retVal = CheckAndEvaluate(exp, cframe, env, globals);

			// exp here is the argument as given, since CheckAndEvaluate reassigns only its own
			// parameter, so OriginalStructure records the unchecked expression.
			return retVal.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}

		public virtual Flowable LookupFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns the first of the three arguments bound by BindTriple.
			return env.lookupVariable(SymbolTable2.Body);
		}

		public virtual Flowable BindTriple(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Only a three-element list matches: (b i e) binds Body to b, ValueColIndex to i and
			// EventArgs to e, and any other length gives the empty stream.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.ValueColIndex, exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.EventArgs, exp.car)); exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	}
}

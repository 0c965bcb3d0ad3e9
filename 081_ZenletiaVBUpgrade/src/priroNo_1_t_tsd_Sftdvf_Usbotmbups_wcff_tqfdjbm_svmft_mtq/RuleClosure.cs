/*
 * Implements four rule bodies in one closure class, chosen by closureid. Each apply call checks
 * the shape of the argument list into a frame of bindings, adjoins that frame to the closure's
 * environment, and evaluates through functions looked up there. Id 0 evaluates its one argument in
 * the environment, and id 2 passes it to EvalDepthFirst. Id 1 splits its one argument into functor
 * and rest, passes the rest with a fresh id-2 closure to MapSegment, and applies the evaluated
 * functor to the outcome. Id 3 takes two arguments and yields Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {
		using Zenletia.Kablok.Runtime.utils;
		using Zenletia.Kablok.Runtime.parser.sexpressions;
		using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
		using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
		using Zenletia.Kablok.Runtime.evaluator;
		using Zenletia.Kablok.Runtime.evaluator.environments;
		using Zenletia.Kablok.Runtime.evaluator.streams;
		using Zenletia.Kablok.Runtime.exceptions;
		using Zenletia.Kablok.Runtime.matcher;
		using System;
		using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
		using TOS = System;
		
		[Serializable()]

		public class RuleClosure : ClosureAtom {
			/// <summary>
			/// The globals argument is not stored, which is why getcopy can pass null for it.
			/// </summary>
			public RuleClosure(int cid, Environment env, Globals globals) : base(env){
				this.closureid = cid;
			}

			/// <summary>
			/// Selects which branch of apply runs; apply handles ids 0 to 3.
			/// </summary>
			public int closureid = (int) (0);

			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch( label )
				{
					case (int) (1):
					// Label 1 runs once for each frame from MatchSingleArgument when apply was
					// given CallxOperator. The frame is adjoined to the closure environment, the
					// result is kept in the static InternalFunction.addjoinresult, and the goals
					// are solved there.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = SolveGoals(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					case (int) (0):
					// Label 0 adds the OriginalStructure binding to each frame that
					// MatchExpression produced.
					result = BindValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
				return result;
			}

			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;
				Flowable revar_tmp00001 = null;
				// Each branch binds the arguments into a frame and, only if that succeeds,
				// evaluates in the closure environment extended by the first frame. exp is never
				// evaluated; it decides the outcome when binding fails and whether case 1 uses
				// every frame.
				switch( this.closureid )
				{
					case (int) (2):
					revar_tmp00001 = BindFirstArgument(args, this.env, globals);
					if (!(TOS.Object.ReferenceEquals(revar_tmp00001, KStream.theEmptyStream)))
					{
						result = ApplyGoal((this.env.adjoin((Frame) revar_tmp00001.getHead())), globals);
					}
					break;
					case (int) (3):
					revar_tmp00001 = BindPair(args, this.env, globals);
					if (!(TOS.Object.ReferenceEquals(revar_tmp00001, KStream.theEmptyStream)))
					{
						result = ReturnFalse((this.env.adjoin((Frame) revar_tmp00001.getHead())), globals);
					}
					break;
					case (int) (1):
					revar_tmp00001 = MatchSingleArgument(args, this.env, globals);
					if (!(TOS.Object.ReferenceEquals(revar_tmp00001, KStream.theEmptyStream)))
					{
						// With CallxOperator every matching frame is solved through label 1;
						// otherwise only the first frame is used.
						if (!(TOS.Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator)))
						{
							result = SolveGoals((this.env.adjoin((Frame) revar_tmp00001.getHead())), globals);
						}
						else
						{
							result = revar_tmp00001.flatmap(new GenericInternalFunction(this, (int) (1), new object[] { globals }));
						}
					}
					break;
					case (int) (0):
					revar_tmp00001 = BindSoleArgument(args, this.env, globals);
					if (!(TOS.Object.ReferenceEquals(revar_tmp00001, KStream.theEmptyStream)))
					{
						result = SolveFirst((this.env.adjoin((Frame) revar_tmp00001.getHead())), globals);
					}
					break;
				}
				// When binding failed, CallxOperator yields an empty stream, any other symbol is
				// returned as the result, and anything else raises OutOfTheLanguageException.
				// Example: case 0 given two arguments with exp a symbol returns that symbol.
				if (TOS.Object.ReferenceEquals(revar_tmp00001, KStream.theEmptyStream))
				{
					if (TOS.Object.ReferenceEquals(exp, SymbolCatalog.CallxOperator))
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						if (exp is SymbolAtom)
						{
							result = exp;
						}
						else
						{
							throw new OutOfTheLanguageException(exp);
						}
					}
				}
				return result;
			}

			public override ClosureAtom getcopy(Environment env)
			{
				// Rebinds the same rule body to another environment.
				return new RuleClosure(this.closureid, env, null);
			}

			public Flowable BindPair(Compound exp, Environment env, Globals globals)
			{
				Frame retframe = PairFrame.nil;
				// Exactly two arguments are required: the first is bound to VarName and the second
				// to Code. Any other count yields no frame, which apply treats as a failed
				// binding.
				if (exp.Length() == 2)
				{
					retframe = retframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
					exp = exp.cdr;
					retframe = retframe.addBinding(new Binding(SymbolCatalog.Code, (Flowable) exp.car));
					exp = exp.cdr;
					return retframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable ReturnFalse(Environment env, Globals globals)
			{
				return Globals.FALSE;
			}

			public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
			{
				Frame retframe = PairFrame.nil;
				// Accepts only a one-element argument list; an empty list, or one with a second
				// element, fails.
				if (!((TOS.Object.ReferenceEquals(exp, Compound.nil) || !(TOS.Object.ReferenceEquals(exp.cdr, Compound.nil)))))
				{
					return ExpandSolutions(exp.car, retframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable ExpandSolutions(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable local0 = null;
				local0 = MatchExpression(exp, cframe, env, globals);
				// Each frame from taking the argument apart gets OriginalStructure bound, through
				// label 0, to that whole argument.
				return local0.flatmap(new GenericInternalFunction(this, (int) (0), new object[] { exp, env, globals }));
			}

			public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, (Flowable) exp));
				return cframe;
			}

			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(TOS.Object.ReferenceEquals((exp = WfeHelper.wfeCheckExpression(exp)), null)))
				{
					return BindHead((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(TOS.Object.ReferenceEquals(exp, Compound.nil)))
				{
					// Example: argument (f a b) gives Functor = f, Rest = a SegmentAtom over (a
					// b), and OriginalStructure = (f a b).
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// The whole tail is bound as one segment, so this gives exactly one frame.
				return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
			}

			/// <summary>
			/// Needs Functor and Rest in env. It first defines NewRest as MapSegment applied to a
			/// new id-2 closure over this env and to Rest. It then defines Result as Eval of the
			/// functor in the optimized env, applied to NewRest, so NewRest must be defined first.
			/// forceAllSolutions forces both values before Result is returned.
			/// </summary>
			public Flowable SolveGoals(Environment env, Globals globals)
			{
				((Sexp) (env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure((int) (2), env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons((Flowable) Compound.nil)), null, globals)))).forceAllSolutions();
				((Sexp) (env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend((Flowable) Compound.nil), null, globals)))).forceAllSolutions();
				return env.lookupVariable(SymbolCatalog.Result);
			}

			public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
			{
				Frame retframe = PairFrame.nil;
				// Binds the single argument to X, and an empty or longer list fails;
				// BindSoleArgument does the same for case 0.
				if (!((TOS.Object.ReferenceEquals(exp, Compound.nil) || !(TOS.Object.ReferenceEquals(exp.cdr, Compound.nil))))){
				retframe = retframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return retframe;}else {return KStream.theEmptyStream;}
			}

			public Flowable ApplyGoal(Environment env, Globals globals)
			{
				// Calls EvalDepthFirst with the one-element list (X).
				return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons((Flowable) Compound.nil), null, globals);
			}

			public Flowable BindSoleArgument(Compound exp, Environment env, Globals globals)
			{
				Frame retframe = PairFrame.nil;
				if (!((TOS.Object.ReferenceEquals(exp, Compound.nil) || !(TOS.Object.ReferenceEquals(exp.cdr, Compound.nil))))){
				retframe = retframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return retframe;}else {return KStream.theEmptyStream;}
			}

			/// <summary>
			/// Defines Result as Eval applied to X and the optimized environment, forces all its
			/// solutions, and returns it.
			/// </summary>
			public Flowable SolveFirst(Environment env, Globals globals)
			{
				((Sexp) (env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals)))).forceAllSolutions();
				return env.lookupVariable(SymbolCatalog.Result);
			}
		}
}

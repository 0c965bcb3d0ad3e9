/*
 * Runs several interpreter closure behaviours from one class, chosen by the closure id fixed at
 * construction. Each apply first binds its single argument into a frame and then runs a body in
 * the closure environment extended with that frame, passing values between steps through
 * UpgradeSymbols variables. Id 1 splits an expression into functor and rest, evaluates each rest
 * element through an id-2 closure, and applies the evaluated functor to the results. Id 3 runs
 * optional post-processing passes, and id 0 evaluates one expression.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq {
	/// <summary>
	/// apply uses closureid to pick a branch; call handles the continuation labels that flatmap
	/// passes back.
	/// </summary>
	[Serializable()]
	public class SolutionClosure: ClosureAtom {
		/// <summary>
		/// Used by id 3. A list that is empty or has more than one element gives the empty stream,
		/// which apply treats as a failed binding.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame framecache = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				framecache = framecache.addBinding(new Binding(UpgradeSymbols.ResultSymbol, (Flowable) exp.car));
				return framecache;
			} else			 {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each stage reads FinalResultSymbol as the stage before left it, so the order matters:
		/// formatting, then references, then imports. A stage is skipped when its Perform flag's
		/// head is Globals.FALSE, and the ternary then yields Globals.TRUE. The references stage
		/// leaves FinalResultSymbol unchanged.
		/// </summary>
		public Flowable ProcessGoals(Environment env, Globals globals) {
			((Sexp) env.defineVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.ResultSymbol))).forceAllSolutions();
			(env.lookupVariable(UpgradeSymbols.PerformFormatAndReorderMembersSymbol).getHead() == Globals.FALSE? Globals.TRUE: env.setVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.FormatAndReorderMembersPostColonUpgradeSymbol).apply(env.lookupVariable(UpgradeSymbols.FinalResultSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(UpgradeSymbols.PerformGeneralReferenceToProjectFileSymbol).getHead() == Globals.FALSE? Globals.TRUE: env.lookupVariable(UpgradeSymbols.AddGeneralReferencesToProjectFileSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			(env.lookupVariable(UpgradeSymbols.PerformGeneralImportsToClassFileSymbol).getHead() == Globals.FALSE? Globals.TRUE: env.setVariable(UpgradeSymbols.FinalResultSymbol, env.lookupVariable(UpgradeSymbols.AddGeneralImportsToClassFilesSymbol).apply(env.lookupVariable(UpgradeSymbols.FinalResultSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.FinalResultSymbol);
		}
		
		public Flowable ExpandFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame framecache = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return ExpandExpression(exp.car, framecache, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each frame from CheckExpression goes through call label 0, so every frame also binds the
		/// original expression.
		/// </summary>
		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable internalfunction = null;
			internalfunction = CheckExpression(exp, cframe, env, globals);
			return internalfunction.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.OriginalStructureSymbol, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// If wfeCheckExpression returns null, the result is the empty stream. Any other result is
		/// cast to Compound.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return ExpandCompound((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// For (f a b), FunctorSymbol is bound to f and (a b) goes to BindSegment. An empty list
		/// gives the empty stream.
		/// </summary>
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.FunctorSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// With Functor f and Rest (a b), MapSegment applies a new id-2 closure to a and to b to
		/// build NewRest. Then f is evaluated in the optimized environment and applied to NewRest,
		/// and that value becomes ResultSymbol.
		/// </summary>
		public Flowable ProcessClauses(Environment env, Globals globals) {
			((Sexp) env.defineVariable(UpgradeSymbols.NewRestSymbol, env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new SolutionClosure(2, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.RestSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.EvalSymbol).apply(env.lookupVariable(UpgradeSymbols.FunctorSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(UpgradeSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		
		public Flowable BindHead(Compound exp, Environment env, Globals globals) {
			Frame framecache = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				framecache = framecache.addBinding(new Binding(UpgradeSymbols.XSymbol, (Flowable) exp.car));
				return framecache;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is the id-2 body, which ProcessClauses maps over every rest element.
		/// </summary>
		public Flowable ApplyRest(Environment env, Globals globals) {
			return env.lookupVariable(UpgradeSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(UpgradeSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindHeadArguments(Compound exp, Environment env, Globals globals) {
			Frame framecache = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				framecache = framecache.addBinding(new Binding(UpgradeSymbols.XSymbol, (Flowable) exp.car));
				return framecache;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// This is the id-0 body. It evaluates X against the optimized environment.
		/// </summary>
		public Flowable OptimizeClause(Environment env, Globals globals) {
			((Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.EvalSymbol).apply(env.lookupVariable(UpgradeSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		
		/// <summary>
		/// Any label other than 0 or 1 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable internalfunction = null;
			switch(label) {
				case 1 :
				{
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult field, so its value is shared beyond this
					// call.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return ProcessClauses(InternalFunction.addjoinresult, (Globals) state[0]);
				}
				case 0 :
				{
					return AddExpressionBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				
			}
			return internalfunction;
		}
		
		public int closureid = 0;
		
		/// <summary>
		/// Only cid is kept. env goes to the base class, and globals is dropped.
		/// </summary>
		public SolutionClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// If closureid is unknown, result1 stays null, so neither the body nor the fallback runs
		/// and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable result1 = null;
			switch(closureid) {
				case 2 :
				{
					result1 = BindHead(args, env, globals);
					if (result1 != KStream.theEmptyStream) {
						result = ApplyRest(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				}
				
				case 3 :
				{
					result1 = BindFirstArgument(args, env, globals);
					if (result1 != KStream.theEmptyStream) {
						result = ProcessGoals(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				}
				
				case 1 :
				{
					result1 = ExpandFirstArgument(args, env, globals);
					if (result1 != KStream.theEmptyStream) {
						// Under CallXOperatorSymbol, every expanded frame is processed through
						// call label 1. Otherwise only the first frame is used.
						if (exp == UpgradeSymbols.CallXOperatorSymbol) {
							result = result1.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						} else {
							result = ProcessClauses(env.adjoin((Frame) result1.getHead()), globals);
						}
					}
					break;
				}
				
				case 0 :
				{
					result1 = BindHeadArguments(args, env, globals);
					if (result1 != KStream.theEmptyStream) {
						result = OptimizeClause(env.adjoin((Frame) result1.getHead()), globals);
					}
					break;
				}
				
			}
			// When binding fails, the result is the empty stream under CallXOperatorSymbol. A
			// symbol exp is returned unchanged, and any other exp throws.
			if (result1 == KStream.theEmptyStream) {
				if (exp == UpgradeSymbols.CallXOperatorSymbol) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Passing null for globals has no effect because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SolutionClosure(closureid, env, null);
		}
	}
}

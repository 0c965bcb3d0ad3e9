/*
 * Evaluates argument lists for an interpreter closure whose behaviour is picked by closureid. Mode
 * 0 evaluates one expression, mode 1 evaluates a call form by binding its functor and arguments,
 * and mode 2 evaluates one element depth-first. For mode 1, EvaluateHead checks and splits the
 * form into a frame binding Functor, Rest and OriginalStructure. ResolveBindings then maps Rest
 * through a mode-2 closure and applies the evaluated functor to the results. Continuations run
 * through call, which GenericInternalFunction invokes by label during flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	[System.Serializable]
	public class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Only env reaches the base class and globals is not kept; cid selects the branch that
		/// apply takes.
		/// </summary>
		public ClauseClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Accepts only a one-element argument list such as ((f a b)); nil or two arguments yield
		/// the empty stream, which sends apply to its fallback.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateFlatMapped(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateFlatMapped(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = EvaluateExpression(exp,cframe,env,globals);
			Flowable flow = result;
			// Each destructured frame goes through call label 0, which adds OriginalStructure
			// bound to exp as it was passed, before the wfe check.
			return flow.flatmap(new GenericInternalFunction(this,0,new Object[]{exp,env,globals}));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.OriginalStructure, exp));
			return cframe;
		}
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result counts as no match; a non-null result is assumed to be a Compound.
			exp = WfeHelper.wfeCheckExpression(exp);
			if(exp != null)
				return BindFirstAndRest((Compound)exp,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// For (f a b), Functor becomes f and exp moves on to (a b).
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a segment over the remaining arguments, here (a b); iseg is not
			// used.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Needs env to hold Functor and Rest. NewRest comes from MapSegment with a mode-2 closure
		/// over Rest, so each argument is evaluated depth-first. Then Functor is evaluated in the
		/// optimized environment and applied to NewRest. forceAllSolutions completes each
		/// definition before the next lookup.
		/// </summary>
		public Flowable ResolveBindings(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.NewRest,env.lookupVariable(MigrationSymbols.MapSegment).apply(new ClauseClosure(2,env,globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals).apply(env.lookupVariable(MigrationSymbols.NewRest).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Result);
		}
		public Flowable BindCar(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Hands the expression bound to XMarker to whatever EvalDepthFirst holds in env.
		/// </summary>
		public Flowable ApplyCollected(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.EvalDepthFirst).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(Compound.nil),null,globals);
		}
		public Flowable BindHeadElement(Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fr = fr.addBinding(new Binding(MigrationSymbols.XMarker, exp.car));
				return fr;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Evaluates the XMarker expression with Eval in the optimized environment and returns the
		/// forced Result.
		/// </summary>
		public Flowable DefineAndForce(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.Result,env.lookupVariable(MigrationSymbols.Eval).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Result);
		}
		/// <summary>
		/// Label 0 finishes destructuring with state {exp, env, globals}. Label 1 adjoins a frame
		/// to this closure's env and resolves the call with state {globals}.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 1:
				{
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, which every instance shares.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ResolveBindings(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				}
				case 0:
				{
					result = BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				}
			}
			return result;
		}
		public int closureid = 0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable evaluated = null;
			switch(closureid)
			{
				case 2:
				{
					evaluated = BindCar(args,env,globals);
					if(evaluated != KStream.theEmptyStream)
					{
						res = ApplyCollected(env.adjoin((Frame)evaluated.getHead()),globals);
					}
					break;
				}
				case 1:
				{
					evaluated = EvaluateHead(args,env,globals);
					if(evaluated != KStream.theEmptyStream)
					{
						// Under CallXOperator every destructured frame is resolved through
						// flatmap; otherwise only the head frame is used.
						if(exp != MigrationSymbols.CallXOperator)
						{
							res = ResolveBindings(env.adjoin((Frame)evaluated.getHead()),globals);
						}
						else
						{
							Flowable flow = evaluated;
							res = flow.flatmap(new GenericInternalFunction(this,1,new Object[]{globals}));
						}
					}
					break;
				}
				case 0:
				{
					evaluated = BindHeadElement(args,env,globals);
					if(evaluated != KStream.theEmptyStream)
					{
						res = DefineAndForce(env.adjoin((Frame)evaluated.getHead()),globals);
					}
					break;
				}
			}
			// When the arguments did not match, CallXOperator gives no result, a symbol returns
			// itself, and anything else is rejected.
			if(evaluated == KStream.theEmptyStream)
			{
				if(exp == MigrationSymbols.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// The copy keeps the mode but binds to env. Null globals loses nothing, since the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseClosure(closureid,env,null);
		}
	}
}

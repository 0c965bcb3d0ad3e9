using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	#region Atom closure's class RuleClosure
#if DUPLICATE_COPY // a second, shorter copy of RuleClosure (the built copy stands in its own file)
	[Serializable]
	public class RuleClosure:ClosureAtom
	{
		public int closureid=0;

		public Flowable MatchArgumentsCase3(Compound exp,Environment env,Globals globals)
		{
			Frame xsframe=PairFrame.nil;
			// Matches only a one-element argument list: empty lists and lists with a second
			// element both fall through to the empty stream.
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				xsframe=xsframe.addBinding(new Binding(Symbols.z191601,(Flowable)exp.car));
				return xsframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBodyCase3(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.z191591).apply(
				env.lookupVariable(Symbols.m91592).apply(
					env.lookupVariable(Symbols.m91592).apply(
						env.lookupVariable(Symbols.z191593).apply(CachedCompounds.z191595 ?? (CachedCompounds.z191595 = new Compound((Sexp)CachedCompounds.m91594, Compound.nil)),null,globals).crossCons(
							env.lookupVariable(Symbols.z191593).apply(CachedCompounds.z191597 ?? (CachedCompounds.z191597 = new Compound((Sexp)CachedCompounds.m91596, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
						env.lookupVariable(Symbols.z191593).apply(CachedCompounds.z191599 ?? (CachedCompounds.z191599 = new Compound((Sexp)CachedCompounds.m91598, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(
					env.lookupVariable(Symbols.m91600).apply(env.lookupVariable(Symbols.z191601).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		}

		public Flowable MatchArgumentsCase1(Compound exp,Environment env,Globals globals)
		{
			Frame xsframe=PairFrame.nil;
			// Same one-argument rule as the other cases; the single argument then goes through
			// pattern matching instead of being bound directly.
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				return MatchPatternCase1(exp.car,xsframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchPatternCase1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable newSolution=null;
			
			newSolution=CheckPatternExpression(exp,cframe,env,globals);
			// Each frame produced by the check is extended through call label 0, which binds the
			// whole original expression alongside the head and tail bindings.
			return newSolution.flatmap(new GenericInternalFunction(this,0,new object[]{exp,env,globals}));
		}

		public Flowable BindMatchedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m91370, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckPatternExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result from the helper means the expression failed the check, so no frame is
			// produced.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) == null)
			{
				return KStream.theEmptyStream;
			}
			// The cast relies on the helper returning a Compound whenever it returns non-null.
			return BindPatternHead((Compound)exp,cframe,env,globals);
		}

		public Flowable BindPatternHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// An empty compound has no head to bind, so the match fails here.
			if (!(exp==Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(Symbols.z191363,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPatternTail(exp,exp,cframe,env,globals);
		}

		public Flowable BindPatternTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// The tail is wrapped as a segment running from exp to the end of the list, so a
			// one-element expression binds an empty segment.
			return cframe = cframe.addBinding(new Binding(Symbols.m91362, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable EvaluateBodyCase1(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.z191357, (env.lookupVariable(Symbols.m91358).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.m91362).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.z191351, (env.lookupVariable(Symbols.m91352).apply(env.lookupVariable(Symbols.z191363).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.z191357).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.z191351);
		}

		public Flowable MatchArgumentsCase2(Compound exp,Environment env,Globals globals)
		{
			Frame xsframe=PairFrame.nil;
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				xsframe=xsframe.addBinding(new Binding(Symbols.z191353,(Flowable)exp.car));
				return xsframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBodyCase2(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.m91348).apply(env.lookupVariable(Symbols.z191353).crossCons(Compound.nil),null,globals);
		}

		public Flowable MatchArgumentsCase0(Compound exp,Environment env,Globals globals)
		{
			Frame xsframe=PairFrame.nil;
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				xsframe=xsframe.addBinding(new Binding(Symbols.z191353,(Flowable)exp.car));
				return xsframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBodyCase0(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.z191351, (env.lookupVariable(Symbols.m91352).apply(env.lookupVariable(Symbols.z191353).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.z191351);
		}

		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable newSolution=null;
			switch(label)
			{
				case 1:	
					// Label 1 is the lazy path from apply case 1: each frame from the stream is
					// adjoined to the closure environment before the body runs.
					InternalFunction.addjoinresult = (env.adjoin((Frame)arg.getHead()));
					newSolution = EvaluateBodyCase1(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 0:	
					// Label 0 carries the original expression, environment and globals in state,
					// in that order; the frame arrives as arg.
					newSolution = BindMatchedExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			return newSolution;
		}

		public RuleClosure(int cid,Environment env,Globals globals):base (env){closureid=cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable newSolution=null;
			Flowable args_result=null;
			switch(closureid)
			{
				case 2:
					args_result = MatchArgumentsCase2(args,env,globals);
					if (!(args_result == KStream.theEmptyStream))
					{
						// Only the head of the argument stream is used; these cases produce at
						// most one frame, so nothing is lost.
						newSolution=EvaluateBodyCase2(env.adjoin((Frame)args_result.getHead()),globals);
					}
					break;
				case 3:
					args_result = MatchArgumentsCase3(args,env,globals);
					if (!(args_result == KStream.theEmptyStream))
					{
						newSolution=EvaluateBodyCase3(env.adjoin((Frame)args_result.getHead()),globals);
					}
					break;
				case 1:
					args_result = MatchArgumentsCase1(args,env,globals);
					if (!(args_result == KStream.theEmptyStream))
					{
						// When the caller passes this symbol instead of a concrete expression,
						// every match frame is evaluated lazily through call label 1 rather than
						// only the first frame.
						if (!(exp == Symbols.z191375))
						{
							newSolution=EvaluateBodyCase1(env.adjoin((Frame)args_result.getHead()),globals);
						}
						else
						{
							newSolution=args_result.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
						}
					}
					break;
				case 0:
					args_result = MatchArgumentsCase0(args,env,globals);
					if (!(args_result == KStream.theEmptyStream))
					{
						newSolution=EvaluateBodyCase0(env.adjoin((Frame)args_result.getHead()),globals);
					}
					break;
			}
				
			// A failed match never throws when exp is the sentinel symbol or any other symbol: the
			// sentinel yields the empty stream and other symbols come back unchanged. Any other
			// non-symbol exp raises OutOfTheLanguageException.
			if(args_result == KStream.theEmptyStream)
			{
				#region eval fail continuation
				if (exp == Symbols.z191375)
				{
					newSolution = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					newSolution=exp;
				}
				else
				{ 
					throw new OutOfTheLanguageException(exp);
				}
				#endregion
			}
			return newSolution;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the case id but not the globals; globals are supplied again on each
			// apply.
			return new RuleClosure(closureid,env,null);
		}
	
	}
#endif
	#endregion // of Closure RuleClosure Atom

	#region Atom closure's class SetupClosure
	[Serializable]
	public class SetupClosure:ClosureAtom
	{
		public int closureid=0;

		public Flowable EvaluateBodyCase1(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.m91696, new SetupClosure(2, env, globals))).forceAllSolutions();
			return ContinueBodyCase1(env,globals);
		}

		public Flowable ContinueBodyCase1(Environment env,Globals globals)
		{
			// This call runs only for its effect; its solutions are forced so the effect happens
			// before the lookups on the next line.
			env.lookupVariable(Symbols.m91704).apply(env.lookupVariable(Symbols.z191705).crossCons(((Sexp)CachedCompounds.m91706).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable(Symbols.z191707).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191691).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.m91358).apply(env.lookupVariable(Symbols.m91696).crossCons(env.lookupVariable(Symbols.m91632).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),null,globals);
		}

		public Flowable MatchArgumentsCase2(Compound exp,Environment env,Globals globals)
		{
			Frame xsframe=PairFrame.nil;
			// Case 2 takes exactly one argument, which must also pass the functor check below.
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				return CheckFunctorCase2(exp.car,xsframe,env,globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckFunctorCase2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The functor check returns null on mismatch; otherwise its cdr holds the functor's
			// arguments, which must be exactly one.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m91482)) == null)
			{
				return KStream.theEmptyStream;
			}
			return BindFunctorArgument(((Compound)exp).cdr,cframe,env,globals);
		}

		public Flowable BindFunctorArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(Symbols.z191353,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateBodyCase2(Environment env,Globals globals)
		{
			return env.lookupVariable(Symbols.m91698).apply(env.lookupVariable(Symbols.z191353).crossCons(Compound.nil),null,globals);
		}

		public Flowable EvaluateBodyCase0(Environment env,Globals globals)
		{
			return CachedCompounds.z191347;
		}

		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable newSolution=null;
			switch(label)
			{
				case 0:	
					InternalFunction.addjoinresult = (env.adjoin((Frame)arg.getHead()));
					newSolution = EvaluateBodyCase2(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
			}
			return newSolution;
		}

		public SetupClosure(int cid,Environment env,Globals globals):base (env){closureid=cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable newSolution=null;
			Flowable args_result=null;
			switch(closureid)
			{
				case 2:
					args_result = MatchArgumentsCase2(args,env,globals);
					if (!(args_result == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.z191375))
						{
							newSolution=EvaluateBodyCase2(env.adjoin((Frame)args_result.getHead()),globals);
						}
						else
						{
							// With the sentinel symbol, each frame is evaluated lazily through
							// call label 0.
							newSolution=args_result.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
						}
					}
					break;
				case 1:
					// Cases 1 and 0 accept only an empty argument list; any argument counts as a
					// failed match and goes to the fail continuation below.
					if (args == Compound.nil)
					{
						// An empty frame stands in as the successful match so the body runs in an
						// adjoined environment with no new bindings.
						args_result = PairFrame.nil;
						newSolution=EvaluateBodyCase1(env.adjoin((Frame)args_result.getHead()),globals);
					}
					else
					{
						args_result = KStream.theEmptyStream;
					}
					break;
				case 0:
					if (args == Compound.nil)
					{
						args_result = PairFrame.nil;
						newSolution=EvaluateBodyCase0(env.adjoin((Frame)args_result.getHead()),globals);
					}
					else
					{
						args_result = KStream.theEmptyStream;
					}
					break;
			}
				
			if(args_result == KStream.theEmptyStream)
			{
				#region eval fail continuation
				if (exp == Symbols.z191375)
				{
					newSolution = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					newSolution=exp;
				}
				else
				{ 
					throw new OutOfTheLanguageException(exp);
				}
				#endregion
			}
			return newSolution;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new SetupClosure(closureid,env,null);
		}
	
	}
	#endregion // of Closure SetupClosure Atom
}

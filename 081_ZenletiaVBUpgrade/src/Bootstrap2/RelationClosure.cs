/*
 * Implements a family of interpreter closures whose behaviour is chosen by a numeric id. Each id
 * takes exactly one argument, binds it in a fresh frame and runs its body against the closure's
 * environment extended with that frame. When the argument shape does not match, the result is the
 * empty stream, and apply then falls back on the value passed as exp. The id-1 body splits a
 * compound argument into a head binding and a tail segment, then builds definitions from them,
 * including a new id-2 closure. Deferred steps re-enter through call, using the label stored with
 * each GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Bootstrap2
{
	#pragma warning disable 8101

	
	[System.Serializable]
	public  class RelationClosure : ClosureAtom
	{
		public   Flowable ExtractSingleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			// The test passes only for a list of exactly one element: for (a), a is bound; () and
			// (a b) both return the empty stream, which apply treats as a failed match.
			if (! (( exp == Compound.nil ) ||  !(  exp.cdr == Compound.nil )))
			{
				result = result.addBinding(new Binding(MatchSymbols.z1255127,(Flowable) (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return result;
		}
		
		/// <summary>
		/// Reads back what ExtractSingleArgument bound, so id 3 yields its sole argument as looked
		/// up in the extended environment.
		/// </summary>
		public   Flowable ReadBoundValue(Environment env,Globals globals)
		{
			return env.lookupVariable((SymbolAtom)MatchSymbols.z1255127);
		}
		
		/// <summary>
		/// Unlike the other extractors, the single argument is not bound directly but evaluated, so
		/// the result is whatever stream that evaluation produces.
		/// </summary>
		public   Flowable ExtractFirstArgumentFrame(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			if (! (( exp == Compound.nil ) ||  !(  exp.cdr == Compound.nil )))
			{
				return EvaluateFirstArgument(exp.car,result,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public   Flowable EvaluateFirstArgument(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable f = null;
			f =  EvaluateExpression(exp,cframe,env,globals);
			Flowable ctx_Flowable =f ;
			RelationClosure func_info = this;
			int label = 0;
			// Label 0 makes call route each produced frame to BindExpression, which reads the
			// argument back from slot 0 of this state.
			Object[] state = new Object[]{exp,env,globals};
			return ctx_Flowable.flatmap(new GenericInternalFunction(func_info,label,state));
		}
		
		public   Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Records the whole unsplit argument alongside the head and tail bindings added by
			// BindCompoundHead and BindSegmentTail.
			cframe = cframe.addBinding(new Binding(MatchSymbols.m255116,(Flowable) (Flowable)exp));
			return cframe;
		}
		
		public   Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeCheckExpression may replace exp; a null result rejects the argument and nothing
			// is bound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindCompoundHead((Compound)exp,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public   Flowable BindCompoundHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (! ( exp == Compound.nil ))
			{
				cframe = cframe.addBinding(new Binding(MatchSymbols.z1255109,(Flowable) (Flowable)exp.car));
				// Example: for (f x y), f is bound and exp advances to (x y), which
				// BindSegmentTail wraps as a segment ending at nil.
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp,exp,cframe,env,globals);
		}
		
		public   Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MatchSymbols.m255108,(Flowable)new SegmentAtom(exp,(Compound) (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Order matters: z1255103 is defined and forced with forceAllSolutions first, because the
		/// second statement reads it back; the new id-2 closure is built over this same
		/// environment, which holds the frame the caller adjoined.
		/// </summary>
		public   Flowable RunRelationSetup(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable((SymbolAtom)MatchSymbols.z1255103, env.lookupVariable((SymbolAtom)MatchSymbols.m255104).apply((Flowable)new RelationClosure(2,env,globals).crossCons(env.lookupVariable((SymbolAtom)MatchSymbols.m255108).crossCons((Flowable) (Compound) Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable((SymbolAtom)MatchSymbols.z1255097, env.lookupVariable((SymbolAtom)MatchSymbols.m255098).apply((Flowable)env.lookupVariable((SymbolAtom)MatchSymbols.z1255109).crossCons(((Sexp)env.optimize()).crossCons((Flowable) (Compound) Compound.nil)),(Flowable)null,globals).apply((Flowable)env.lookupVariable((SymbolAtom)MatchSymbols.z1255103).crossAppend((Flowable) (Compound) Compound.nil),(Flowable)null,globals))).forceAllSolutions();
			return env.lookupVariable((SymbolAtom)MatchSymbols.z1255097);
		}
		
		public   Flowable ExtractArgumentFrame(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			if (! (( exp == Compound.nil ) ||  !(  exp.cdr == Compound.nil )))
			{
				result = result.addBinding(new Binding(MatchSymbols.z1255099,(Flowable) (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return result;
		}
		
		/// <summary>
		/// Reached from apply with id 2; applies m255094 to a one-element list holding the bound
		/// argument.
		/// </summary>
		public   Flowable ApplyRuleQuery(Environment env,Globals globals)
		{
			return env.lookupVariable((SymbolAtom)MatchSymbols.m255094).apply((Flowable)env.lookupVariable((SymbolAtom)MatchSymbols.z1255099).crossCons((Flowable) (Compound) Compound.nil),(Flowable)null,globals);
		}
		
		public   Flowable ExtractRuleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			if (! (( exp == Compound.nil ) ||  !(  exp.cdr == Compound.nil )))
			{
				result = result.addBinding(new Binding(MatchSymbols.z1255099,(Flowable) (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return result;
		}
		
		/// <summary>
		/// Like the second step of RunRelationSetup but without the extra application: it pairs the
		/// bound z1255099 with env.optimize().
		/// </summary>
		public   Flowable ComputeRuleSolutions(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable((SymbolAtom)MatchSymbols.z1255097, env.lookupVariable((SymbolAtom)MatchSymbols.m255098).apply((Flowable)env.lookupVariable((SymbolAtom)MatchSymbols.z1255099).crossCons(((Sexp)env.optimize()).crossCons((Flowable) (Compound) Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
			return env.lookupVariable((SymbolAtom)MatchSymbols.z1255097);
		}
		
		/// <summary>
		/// Continuation entry for flatmap: label 0 comes from EvaluateFirstArgument with state
		/// {exp, env, globals}, and label 1 comes from apply's id-1 branch with state {globals};
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:				
					// The adjoined environment goes through the shared static
					// InternalFunction.addjoinresult, so each call taking this path overwrites it.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = RunRelationSetup(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:				
					result = BindExpression((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which body apply runs (0 to 3); RunRelationSetup creates id 2 itself.
		/// </summary>
		public int closureid = 0;
		public RelationClosure(int cid,Environment env,Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable flow = null;
			Flowable itflow = null;
			// Each case extracts its frame first and runs its body only when extraction did not
			// give the empty stream; an id outside 0 to 3 leaves itflow and flow null, and null is
			// returned.
			switch (closureid)
			{
				case 2:
					
					itflow = ExtractArgumentFrame(args,env,globals);
					if (! (itflow == KStream.theEmptyStream))
					{
						flow = ApplyRuleQuery(env.adjoin((Frame)(object)itflow.getHead()),globals);
					}
					break;
				case 3:
					
					itflow = ExtractSingleArgument(args,env,globals);
					if (! (itflow == KStream.theEmptyStream))
					{
						flow = ReadBoundValue(env.adjoin((Frame)(object)itflow.getHead()),globals);
					}
					break;
				case 1:
					
					itflow = ExtractFirstArgumentFrame(args,env,globals);
					if (! (itflow == KStream.theEmptyStream))
					{
						// When exp is z1255121, the body is deferred through flatmap and runs once
						// per frame the evaluation produced; otherwise only the first frame, from
						// getHead, is used.
						if (! (exp == MatchSymbols.z1255121))
						{
							flow = RunRelationSetup(env.adjoin((Frame)(object)itflow.getHead()),globals);
						}
						else
						{
							Flowable ctx_Flowable =itflow ;
							RelationClosure func_info = this;
							int label = 1;
							Object[] state = new Object[]{globals};
							flow = ctx_Flowable.flatmap(new GenericInternalFunction(func_info,label,state));
						}
					}
					break;
				case 0:
					
					itflow = ExtractRuleArgument(args,env,globals);
					if (! (itflow == KStream.theEmptyStream))
					{
						flow = ComputeRuleSolutions(env.adjoin((Frame)(object)itflow.getHead()),globals);
					}
					break;
			}
			// Fallback for an unmatched argument: z1255121 yields the empty stream, any other
			// symbol is returned unchanged, and anything else raises OutOfTheLanguageException.
			if (itflow == KStream.theEmptyStream)
			{
				if (exp == MatchSymbols.z1255121)
				{
					flow = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						flow = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flow;
		}

		
		/// <summary>
		/// Rebinds the same body to another environment; passing null for globals is harmless since
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RelationClosure(closureid,env,null);
		}

	}
	
	#pragma warning restore 8101
}

/*
 * A closure whose numeric id picks one of four behaviours when it is applied to arguments. Each id
 * first checks that exactly one argument was given and binds it into a fresh frame. That frame is
 * adjoined to the captured environment, and a body evaluates through functions looked up by
 * symbol. Id 1 is the recursive case: it splits a form into functor and rest, maps a new id-2
 * closure over the rest, and evaluates the result. Frames produced as streams are finished through
 * call, which GenericInternalFunction invokes with a label and saved state.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	[Serializable()]
	public class QueryClosure:ClosureAtom 
	{
		/// <summary>
		/// Hides the base closureid and selects the branch in apply. Any id outside 0–3 matches no
		/// case, so apply returns null.
		/// </summary>
		new public int closureid = 0;
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)

		{
			
			Flowable result = null;
			Flowable converted = null;
			// Each case yields either a Frame or theEmptyStream. Only the head frame is used,
			// except for id 1 under CallXOperator.
			switch(closureid)
			{
				case 2:
					converted =BindFirstArgument(args,env,globals)
					;
					if(converted != KStream.theEmptyStream)
					{
						result =ApplyLookupCons(env.adjoin(((Frame)converted.getHead())),globals)
						;
					}
					break;
					
				case 3:
					converted = BindHeadOnly(args,env,globals)
					;
					if(converted != KStream.theEmptyStream)
					{
						result = ApplyEmptyQuery(env.adjoin(((Frame)converted.getHead())),globals)
						;
					}
					break;
					
				case 1:
					converted =ProcessSingleArgument(args,env,globals)
					;
					if(converted != KStream.theEmptyStream)
					{
						// Under CallXOperator, every frame of the stream is run through call label
						// 1. Otherwise only the first frame is evaluated.
						if(exp != SymbolCatalog.CallXOperator)
						{
							result = DefineQueryResult(env.adjoin(((Frame)converted.getHead())),globals)
							;
						}
						else
						{
							result =converted.flatmap(new GenericInternalFunction(this,1, globals));
							
						}
					}
					break;
					
				case 0:
					converted =BindFirstCandidate(args,env,globals)
					;
					if(converted != KStream.theEmptyStream)
					{
						result = DefineOptimizedResult(env.adjoin(((Frame)converted.getHead())),globals)
						;
					}
					break;
					
			}
			
			// A failed match returns exp unchanged when it is a symbol and the empty stream under
			// CallXOperator. Any other exp throws.
			if((converted == KStream.theEmptyStream))
			{
				if(exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
					
				}
			}
			
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the id but takes the new environment. Globals are passed as null
			// because the constructor does not store them.
			return new QueryClosure(closureid,env, null);
		}
		
		/// <summary>
		/// Label 1 comes from apply's flatmap, with state as {globals}. Label 0 comes from
		/// ExpandMatches, with state as {exp, env, globals}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 1:
					InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
					result = DefineQueryResult(InternalFunction.addjoinresult,((Globals)state[0]));
					break;
					
				case 0:
					result = AddTailBinding(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
					break;
					
			}
			return result;
		}
		
		public Flowable BindHeadOnly(Compound exp, Environment env, Globals globals)
		{
				Frame aframe = PairFrame.nil;
			// Only a one-element argument list binds. For example, (p) binds p, while () and (p q)
			// yield theEmptyStream.
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			{
				aframe = aframe.addBinding(new Binding(SymbolCatalog.PropertiesSet,((Flowable)(exp.car))));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyEmptyQuery(Environment env, Globals globals)
		{
			// Calls the function bound to Segment with no arguments.
			return                env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil),null,globals)
			;
		}
		
		public Flowable ProcessSingleArgument(Compound exp, Environment env, Globals globals)
		{
				Frame aframe = PairFrame.nil;
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			{
				return ExpandMatches(exp.car,aframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 Flowable aresult = null;
			
			aresult = CheckAndDispatch(exp, cframe, env, globals);
			// Each frame from the destructuring is extended through call label 0 with the whole
			// original expression.
			return aresult.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
			
		}
		public Flowable AddTailBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure,((Flowable)exp)));
			return cframe;
		}
		
		public Flowable CheckAndDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked expression replaces exp. A null from the check means no match.
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return                BindFirstAndRest(((Compound)exp), cframe, env, globals)
				;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			 if(exp != Compound.nil)
			{
				// Suppose the check returns (f a b). Functor is then bound to f, and exp advances
				// to (a b).
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			return                BindSegment(exp, exp, cframe, env, globals)
			;
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
				// Rest is bound to a segment over the remaining list, so (a b) in the example
				// above. An empty tail still binds an empty segment.
				return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest,
	new SegmentAtom(exp,Compound.nil)));
			
		}
		
		/// <summary>
		/// NewRest becomes MapSegment applied to a fresh id-2 closure and Rest, so each rest
		/// element is evaluated depth-first. Eval then takes Functor and the optimized environment,
		/// and its result is applied to the NewRest elements. Both definitions are forced in full
		/// before Result is read, so the second can rely on the first.
		/// </summary>
		public Flowable DefineQueryResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewRest,env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure(2,env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(((Flowable)Compound.nil))),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)Compound.nil))),null,globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
				Frame aframe = PairFrame.nil;
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			{
				aframe = aframe.addBinding(new Binding(SymbolCatalog.X,((Flowable)(exp.car))));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyLookupCons(Environment env, Globals globals)
		{
			// Applies EvalDepthFirst to a one-element list holding X.
			return                env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Flowable)Compound.nil)),null,globals)
			;
		}
		
		public Flowable BindFirstCandidate(Compound exp, Environment env, Globals globals)
		{
				Frame aframe = PairFrame.nil;
			if((exp != Compound.nil)&&(exp.cdr == Compound.nil))
			{
				aframe = aframe.addBinding(new Binding(SymbolCatalog.X,((Flowable)(exp.car))));
				return aframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Result to Eval of X against the optimized environment and forces all its solutions
		/// before returning it.
		/// </summary>
		public Flowable DefineOptimizedResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Sexp)env.optimize()).crossCons(((Flowable)Compound.nil))),null,globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Result);
		}
		
	}
	
}

/*
 * Implements a rule closure whose apply method picks one of four behaviours by closureid. Each
 * behaviour first matches the argument list, binding names in a new frame, then evaluates in the
 * closure's environment extended with that frame. Id 0 evaluates one operand and id 2 evaluates
 * one operand depth-first. Id 3 wraps an element descriptor's name in parentheses, then reads and
 * evaluates it. Id 1 splits a call form into functor and rest, evaluates each rest element through
 * a fresh id-2 closure and applies the evaluated functor to the results. Matchers report failure
 * as KStream.theEmptyStream, and stream continuations come back through call with a label and a
 * state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh3_mtq
{
	[Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply; only 0, 1, 2 and 3 are handled.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Matches exactly one argument and binds it to ElemDesc. For example, (x) gives a frame
		/// with ElemDesc bound to x, while () or (x y) give the empty stream.
		/// </summary>
		public Flowable BindHead (Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if (((exp!=Compound.nil)&&(((Compound)(exp.cdr))==Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.ElemDesc,((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Three forced steps, each reading what the previous one defined. StrType becomes
		/// OpenParen, the ElemDesc name and CloseParen joined by StringAppend. Result becomes that
		/// string read back with ReadFromString and evaluated in the optimized environment. If
		/// HasSolution is not FALSE and ProcessingActiveX is not FALSE, Result is passed to
		/// ForceIntToShort.
		/// </summary>
		public Flowable ApplyNegation (Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolNames.StrType,env.lookupVariable(SymbolNames.StringAppend).apply(((Sexp)(AtomConstants.OpenParen)).crossCons(env.lookupVariable(SymbolNames.ElemDescGetName).apply(env.lookupVariable(SymbolNames.ElemDesc).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)(AtomConstants.CloseParen)).crossCons((Flowable)Compound.nil))),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolNames.Result,env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.ReadFromString).apply(env.lookupVariable(SymbolNames.StrType).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)(env.optimize())).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)))).forceAllSolutions();
			((Flowable)((((object)((((object)(HasSolution(env,globals).getHead()))==((object)(Globals.FALSE)))?((Flowable)(Globals.FALSE)):((Flowable)(env.lookupVariable(SymbolNames.ProcessingActiveX)))).getHead())==((object)(Globals.FALSE)))?((Flowable)(Globals.TRUE)):((Flowable)(env.lookupVariable(SymbolNames.ForceIntToShort).apply(env.lookupVariable(SymbolNames.Result).crossCons((Flowable)Compound.nil),(Flowable)null,globals))))).forceAllSolutions();
			// Result is returned, not the value of the conditional step before it.
			return env.lookupVariable(SymbolNames.Result);
		}

		/// <summary>
		/// Tests the head of Result against MatchFunctor with an empty frame and maps any non-empty
		/// outcome to TRUE, otherwise FALSE.
		/// </summary>
		public Flowable HasSolution (Environment env, Globals globals)
		{
			Sexp _Scutexp=env.lookupVariable(SymbolNames.Result).getHead();
			Flowable _Sresult=null;
			Frame _Scframe=PairFrame.nil;
			if(KStream.theEmptyStream!=((Flowable)(_Sresult=MatchFunctor (_Scutexp,_Scframe,env,globals))))
			{
				return (Flowable)Globals.TRUE;
			}
			else
			{
				return (Flowable)Globals.FALSE;
			}
		}

		public Flowable MatchFunctor (Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// WfeHelper checks the expression against IntegerMarker; a null return means no match.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)(SymbolNames.IntegerMarker))))!=null)
			{
				// Only the tail after the first element is handed on, and it must be empty for
				// success.
				return MatchEnd (((Compound)(object)(exp)).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with the given frame only when nothing remains, so extra elements make the
		/// match fail.
		/// </summary>
		public Flowable MatchEnd (Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp==Compound.nil))
			{
				return ((Flowable)(cframe));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument, the call form itself, and starts matching it with an
		/// empty frame.
		/// </summary>
		public Flowable MatchSingleArgument (Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(((exp!=Compound.nil)&&(((Compound)(exp.cdr))==Compound.nil)))
			{
				return MatchArgumentList (((Sexp)(exp.car)),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgumentList (Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable result=MatchExpression (exp,cframe,env,globals);
			// Layout must match label 0 in call: expression, environment, globals.
			object[] state=new object[3];
			state[0]=exp;
			state[1]=env;
			state[2]=globals;
			// Each frame the expression match yields is extended by AddClauseBinding through call.
			return result.flatmap(new GenericInternalFunction(this,0,state));
		}

		/// <summary>
		/// Records the whole matched form as OriginalStructure alongside Functor and Rest.
		/// </summary>
		public Flowable AddClauseBinding (Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolNames.OriginalStructure,((Flowable)(exp))));
			return cframe;
		}

		public Flowable MatchExpression (Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null return from WfeHelper means the expression has the wrong shape.
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
			{
				return MatchPairs (((Compound)(object)(exp)),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairs (Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp!=Compound.nil))
			{
				// The first element is the functor. For (f a b), Functor is f and matching
				// continues on (a b).
				cframe=cframe.addBinding(new Binding(SymbolNames.Functor,((Flowable)(exp.car))));
				exp=((Compound)(exp.cdr));
			}
			else
			{
				// An empty form has no functor, so it fails.
				return KStream.theEmptyStream;
			}
			return BindSegment (exp,exp,cframe,env,globals);
		}

		public Flowable BindSegment (Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Rest covers from exp to the end of the list; for (f a b) it is the segment (a b).
			// The iseg parameter is not read.
			return cframe=cframe.addBinding(new Binding(SymbolNames.Rest,((Flowable)(new SegmentAtom(exp,((Compound)(Compound.nil)))))));
		}

		/// <summary>
		/// Maps a fresh id-2 closure over Rest, so each argument is evaluated depth-first into
		/// NewRest. Result is the evaluated Functor applied to NewRest as a list.
		/// </summary>
		public Flowable SolveAppend (Environment env,Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolNames.NewRest,env.lookupVariable(SymbolNames.MapSegment).apply(new RuleClosure2(2,env,globals).crossCons(env.lookupVariable(SymbolNames.Rest).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolNames.Result,env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Functor).crossCons(((Sexp)(env.optimize())).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).apply(env.lookupVariable(SymbolNames.NewRest).crossAppend((Flowable)Compound.nil),(Flowable)null,globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}

		/// <summary>
		/// Same one-argument check as BindOperandFrame, binding Operand for the id-2 branch.
		/// </summary>
		public Flowable BindOperand (Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(((exp!=Compound.nil)&&(((Compound)(exp.cdr))==Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Operand,((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable InvokeQuery (Environment env,Globals globals)
		{
			// Applies EvalDepthFirst to a one-element list holding Operand.
			return env.lookupVariable(SymbolNames.EvalDepthFirst).apply(env.lookupVariable(SymbolNames.Operand).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
		}

		public Flowable BindOperandFrame (Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(((exp!=Compound.nil)&&(((Compound)(exp.cdr))==Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Operand,((Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Evaluates Operand in the optimized environment and returns it through Result.
		/// </summary>
		public Flowable SolveSimple (Environment env,Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolNames.Result,env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Operand).crossCons(((Sexp)(env.optimize())).crossCons((Flowable)Compound.nil)),(Flowable)null,globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}

		/// <summary>
		/// Continuation entry for flatmap; the label picks the step and state holds what the step
		/// needs.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 1:
					{
						// The frame is adjoined to this closure's own environment, and the
						// resulting environment is kept in the static
						// InternalFunction.addjoinresult.
						InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
						result=SolveAppend (InternalFunction.addjoinresult,((Globals)state[0]));
						break;
					}
				case 0:
					{
						// Here arg is the frame from the expression match; state comes from
						// MatchArgumentList.
						result=AddClauseBinding (((Sexp)(state[0])),((Frame)(object)(arg)),((Environment)(state[1])),((Globals)(state[2])));
						break;
					}
			}
			return result;
		}

		/// <summary>
		/// Only env is passed to the base; globals is not stored, so the null passed by getcopy has
		/// no effect.
		/// </summary>
		public RuleClosure2(int cid,Environment env,Globals globals) : base(env)
		{
			closureid=cid;
		}

		#region copy methods
		/// <summary>
		/// Keeps the same closureid, so the copy dispatches identically in the new environment.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new RuleClosure2(closureid,env,null);
		}
		#endregion copy methods

		/// <summary>
		/// Each branch matches args first and only evaluates when the match succeeded. An id
		/// outside 0–3 leaves both status and result null, so null is returned.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable status=null;
			switch(closureid)
			{
				case 2:
					{
						if(KStream.theEmptyStream!=((Flowable)(status=BindOperand (args,env,globals))))
						{
							result=InvokeQuery (env.adjoin((Frame)(object)status.getHead()),globals);
						}
						break;
					}
				case 3:
					{
						if(KStream.theEmptyStream!=((Flowable)(status=BindHead (args,env,globals))))
						{
							result=ApplyNegation (env.adjoin((Frame)(object)status.getHead()),globals);
						}
						break;
					}
				case 1:
					{
						if(KStream.theEmptyStream!=((Flowable)(status=MatchSingleArgument (args,env,globals))))
						{
							// For CallXOperator every matched frame is continued through call
							// label 1. Otherwise only the first frame's head is used.
							if((object)exp!=(object)SymbolNames.CallXOperator)
							{
								result=SolveAppend (env.adjoin((Frame)(object)status.getHead()),globals);
							}
							else
							{
								object[] state=new object[1];
								state[0]=globals;
								result=status.flatmap(new GenericInternalFunction(this,1,state));
							}
						}
						break;
					}
				case 0:
					{
						if(KStream.theEmptyStream!=((Flowable)(status=BindOperandFrame (args,env,globals))))
						{
							result=SolveSimple (env.adjoin((Frame)(object)status.getHead()),globals);
						}
						break;
					}
			}
			// Fallback when matching failed: CallXOperator yields an empty stream, a symbol is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			if(KStream.theEmptyStream==status)
			{
				if((object)exp==(object)SymbolNames.CallXOperator)
				{
					result=KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
	}
}

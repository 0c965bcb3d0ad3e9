/*
 * Rewrites an expression using one of four pattern rules, chosen by closureid. A one-operand cast,
 * or a call to an id equal to ConvertToInt32Atom, is handed to the function bound to
 * RemoveGetConvRec. A call whose first operand has PCoordConvReference type yields its second
 * operand, and any single argument yields nil. apply runs the chosen rule's matcher chain, which
 * returns a frame of bindings or the empty stream; an ordinary operator gets the body run once on
 * the first frame, while CallXOperator sends every frame through GenericInternalFunction back into
 * call. Before running a body, call stores env adjoined with the frame in the shared static
 * InternalFunction.addjoinresult.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq
{
	[Serializable]
	public class IllegalThisAssignmentOfMethodCallResultClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list, starting from the empty frame PairFrame.nil;
		/// for example (x) goes on to test x, while () or (x y) gives the empty stream.
		/// </summary>
		public Flowable MatchCastArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if( (!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))))
				return MatchCastExpression(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCastExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means exp is not headed by CastKeyword; otherwise it
			// is used as a compound whose cdr holds the operands.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CastKeyword))!=null)
				return MatchCastOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCastOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required; only the first is bound, as Exp, and the second
			// is not examined.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Exp, (((Flowable) exp.car))));
				exp=exp.cdr;
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RemoveConversionFromCast(Environment env, Globals globals)
		{
			// Wraps the bound Exp in a one-element list and applies the function bound to
			// RemoveGetConvRec to it, passing a null operator.
			return ((Flowable) env.lookupVariable(SymbolNames.RemoveGetConvRec).apply((((Flowable) env.lookupVariable(SymbolNames.Exp).crossCons(((Flowable) Compound.nil)))), ((Flowable) null), globals));
		}
		public Flowable MatchConvertFuncallArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if( (!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))))
				return MatchConvertFuncallExpression(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchConvertFuncallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FuncallKeyword))!=null)
				return MatchConvertFuncallOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchConvertFuncallOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!((object) exp== ((object) Compound.nil)))
				return MatchConvertToInt32Id(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		public Flowable BindConvertFuncallArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through call label 1 with the operands after the id; for example remaining
			// (a) binds Exp to a, while () or (a b) gives the empty stream.
			if( (((!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))))))
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.Exp, (((Flowable) exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchConvertToInt32Id(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdKeyword))!=null)
				return MatchConvertToInt32IdName(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchConvertToInt32IdName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a single name that is equalp to ConvertToInt32Atom, and adds no
			// binding.
			if(!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))&&exp.car.equalp(VbUpgradeAtoms.ConvertToInt32Atom))
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable RemoveConversionFromFuncall(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolNames.RemoveGetConvRec).apply((((Flowable) env.lookupVariable(SymbolNames.Exp).crossCons(((Flowable) Compound.nil)))), ((Flowable) null), globals));
		}
		public Flowable MatchCoordFuncallArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if( (!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))))
				return MatchCoordFuncallExpression(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCoordFuncallExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FuncallKeyword))!=null)
				return MatchCoordFuncallOperands(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCoordFuncallOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs at least two operands: the first must pass AMHelper.isType for
			// PCoordConvReference, the second is bound as IntExp, and whatever follows, possibly
			// nothing, becomes ExtraParams.
			Boolean 
				condition=((object) exp== ((object) Compound.nil));
			if(!(condition))
			{
				condition=AMHelper.isType(SymbolNames.PCoordConvReference, exp.car, env, globals);
				if(!condition)
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			condition=((object) exp== ((object) Compound.nil));
			if(!(condition))
			{
				cframe=cframe.addBinding(new Binding(SymbolNames.IntExp, (((Flowable) exp.car))));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindExtraParams(exp, (Compound) exp, cframe, env, globals);
		}
		public Flowable BindExtraParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The tail is stored as a SegmentAtom ending at nil; for example operands (r i a b)
			// bind IntExp to i and ExtraParams to the segment a b, while (r i) binds an empty
			// segment.
			return cframe=cframe.addBinding(new Binding(SymbolNames.ExtraParams, (((Flowable) new SegmentAtom(exp, ((Compound) Compound.nil)))))
			);
		}
		public Flowable GetIntExp(Environment env, Globals globals)
		{
			return ((Flowable) env.lookupVariable(SymbolNames.IntExp));
		}
		public Flowable MatchAnyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if( (!((object) exp== ((object) Compound.nil))&&(((object) exp.cdr== ((object) Compound.nil)))))
			{
				// Rule 0 binds its single argument without inspecting it.
				cframe=cframe.addBinding(new Binding(SymbolNames.Exp, (((Flowable) exp.car))));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable GetNil(Environment env, Globals globals)
		{
			return ((Flowable) Compound.nil);
		}
		/// <summary>
		/// Selects the rule apply runs: 3 for a cast, 2 for an id call, 1 for a PCoordConvReference
		/// call, 0 for any single argument.
		/// </summary>
		public int closureid=0;
		public IllegalThisAssignmentOfMethodCallResultClosure(int cid, Environment env, Globals globals): base(env)
		{
			this.closureid=cid;
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 3, 2 and 0 receive a frame stream
		/// whose head is adjoined to env, with globals in state[0]. Label 1 receives a bare frame,
		/// with state holding the remaining operands, environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret=null;
				switch(label)
				{
					case 3:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						ret=(RemoveConversionFromCast(InternalFunction.addjoinresult, (Globals) state[0]));
						break;
					case 2:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						ret=(RemoveConversionFromFuncall(InternalFunction.addjoinresult, (Globals) state[0]));
						break;
					case 1:
						ret=(BindConvertFuncallArgument(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]));
						break;
					case 0:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						ret=(GetIntExp(InternalFunction.addjoinresult, (Globals) state[0]));
						break;
				}
			return ret;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret=null;
			Flowable retval=null;
				switch(closureid)
				{
					case 3:
						retval = MatchCastArgs(args, env, globals);
						if(!((object) retval== ((object) KStream.theEmptyStream)))
						{
							// Any operator other than CallXOperator gets one result built from the
							// first frame only; CallXOperator gets a stream built by mapping every
							// frame through call label 3.
							if(!((object) exp== ((object) SymbolNames.CallXOperator)))
							{
								ret=(RemoveConversionFromCast(env.adjoin((Frame) retval.getHead()), globals));
							}
							else
							{
								ret=(retval.flatmap(new GenericInternalFunction(this, 3, (object) globals)));
							}
						}
						break;
					case 2:
						retval = MatchConvertFuncallArgs(args, env, globals);
						if(!((object) retval== ((object) KStream.theEmptyStream)))
						{
							if(!((object) exp== ((object) SymbolNames.CallXOperator)))
							{
								ret=(RemoveConversionFromFuncall(env.adjoin((Frame) retval.getHead()), globals));
							}
							else
							{
								ret=(retval.flatmap(new GenericInternalFunction(this, 2, (object) globals)));
							}
						}
						break;
					case 1:
						retval = MatchCoordFuncallArgs(args, env, globals);
						if(!((object) retval== ((object) KStream.theEmptyStream)))
						{
							if(!((object) exp== ((object) SymbolNames.CallXOperator)))
							{
								ret=(GetIntExp(env.adjoin((Frame) retval.getHead()), globals));
							}
							else
							{
								// Rule 1 reuses label 0, whose body is GetIntExp.
								ret=(retval.flatmap(new GenericInternalFunction(this, 0, (object) globals)));
							}
						}
						break;
					case 0:
						retval = MatchAnyArgs(args, env, globals);
						if(!((object) retval== ((object) KStream.theEmptyStream)))
						{
							// Rule 0 returns nil directly for every operator, CallXOperator
							// included, so it never builds a stream.
							ret=(GetNil(env.adjoin((Frame) retval.getHead()), globals));
						}
						break;
				}
			// Matcher failure is detected by identity with the empty-stream singleton. In that
			// case CallXOperator gets an empty stream, a symbol operator is returned unchanged,
			// and any other operator raises OutOfTheLanguageException.
			if(((object) retval== ((object) KStream.theEmptyStream)))
			{
				if(((object) exp== ((object) SymbolNames.CallXOperator)))
				{
					ret=(KStream.theEmptyStream);
				}
				else
				{
					if(exp is SymbolAtom)
					{
						ret=(exp);
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule selection but binds to the given environment; globals is
			// passed as null, which the constructor does not store.
			return new IllegalThisAssignmentOfMethodCallResultClosure(closureid, env, null);
		}
	}
}

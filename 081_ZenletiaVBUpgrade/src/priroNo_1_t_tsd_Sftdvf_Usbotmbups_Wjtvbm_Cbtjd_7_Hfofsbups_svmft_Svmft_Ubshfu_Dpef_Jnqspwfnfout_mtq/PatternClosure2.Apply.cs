/*
 * Implements a pattern-matching closure with four variants chosen by closureid. apply runs the
 * chosen variant's match step on the arguments and, on a match, evaluates a body in the closure's
 * environment adjoined with a matched frame. When the expression given to apply is
 * ParserSymbols.CallXOperator, every match is carried on lazily through flatmap with a
 * GenericInternalFunction whose label routes back into call; otherwise only the first frame is
 * used. The nested matchers check one functor or list position per method, return the incoming
 * frame unchanged on success or KStream.theEmptyStream on failure, and pass the remaining
 * arguments on through labelled continuations.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq{
public partial class PatternClosure2:ClosureAtom
{
/// <summary>
/// Resumes a suspended step: label picks the step, state holds the values captured when the
/// GenericInternalFunction was built, in the order each case reads them, and arg is the element
/// flatmap hands over.
/// </summary>
public override Flowable call( int label,  object[] state,  Sexp arg)
{
Flowable retval=null;
switch (label)
{
case 4:
// Labels 4, 3 and 0 continue apply's CallXOperator paths for closureid 3, 2 and 1. Each adjoins
// the frame at arg's head to env and runs that variant's body, with state[0] as the Globals. The
// new environment is stored in the shared static InternalFunction.addjoinresult, so each such step
// overwrites it.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
retval=ComputeListResult(InternalFunction.addjoinresult,(Globals)state[0]);
break;

case 3:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
retval=DefineAndRunPipeline(InternalFunction.addjoinresult,(Globals)state[0]);
break;

case 2:
// Matches against the frame in arg, then chains label 1 over each result. The new state carries
// this closure's env field rather than state[1], so label 1 sees the closure's own environment.
retval=MatchSchArgsFlatmap((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]).flatmap(new GenericInternalFunction(this,1,new object[]{(Sexp)state[0],env,(Globals)state[2]}));
break;

case 1:
retval=MatchOrKeepFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;

case 0:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
retval=ApplyHeadPipeline(InternalFunction.addjoinresult,(Globals)state[0]);
break;

}
return retval;
}
	/// <summary>
	/// Selects which of the four variants apply runs; getcopy carries it over.
	/// </summary>
	public int closureid=0;

	/// <summary>
	/// globals is not stored, so a copy built with null globals behaves the same.
	/// </summary>
	public PatternClosure2(int cid,Environment env,Globals globals): base(env)
	{
		closureid=cid;
	}

	/// <summary>
	/// On no match it returns an empty stream under CallXOperator and exp itself when exp is a
	/// symbol, and throws OutOfTheLanguageException otherwise.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable retval=null;
		Flowable next=null;

		switch (closureid)
		{
		case 3:
			next=EvaluateBinding(args,env,globals);
			if (next!=KStream.theEmptyStream)
			{
				// Without CallXOperator only the first match is used; with it, every match in next
				// goes through continuation label 4.
				if (exp!=ParserSymbols.CallXOperator)
					retval=ComputeListResult(env.adjoin((Frame)next.getHead()),globals);
				else
					retval=next.flatmap(new GenericInternalFunction(this,4,new object[]{globals}));
			}
			break;

		case 2:
			next=DispatchFirstElement(args,env,globals);
			if (next!=KStream.theEmptyStream)
			{
				if (exp!=ParserSymbols.CallXOperator)
					retval=DefineAndRunPipeline(env.adjoin((Frame)next.getHead()),globals);
				else
					retval=next.flatmap(new GenericInternalFunction(this,3,new object[]{globals}));
			}
			break;

		case 1:
			next=MatchHeadExpression(args,env,globals);
			if (next!=KStream.theEmptyStream)
			{
				if (exp!=ParserSymbols.CallXOperator)
					retval=ApplyHeadPipeline(env.adjoin((Frame)next.getHead()),globals);
				else
					retval=next.flatmap(new GenericInternalFunction(this,0,new object[]{globals}));
			}
			break;

		case 0:
			next=BindHead(args,env,globals);
			// Variant 0 has no CallXOperator branch and always uses only the first match.
			if (next!=KStream.theEmptyStream)
			{
				retval=GetHeadVariable(env.adjoin((Frame)next.getHead()),globals);
			}
			break;

		}

		// For a closureid outside 0 to 3 next stays null, so this block is skipped and null is
		// returned.
		if (next==KStream.theEmptyStream)
		{
			if (exp==ParserSymbols.CallXOperator)
			{
				retval=KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				retval=exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
		}
		return retval;
	}


	public override ClosureAtom getcopy(Environment env)
	{
		// Keeps closureid and binds the copy to the given environment.
		return new PatternClosure2(closureid,env,null);
	}
	[Serializable]
	public class EnvBindingMatcher: SchMatcherFunc
	{
		/// <summary>
		/// Every method below takes its own env parameter, which hides this field inside them.
		/// </summary>
		private Environment env=null;
		public EnvBindingMatcher(Environment e)
		{
			env=e;
		}
		/// <summary>
		/// Accepts only (%call (%dot (%call (%id ErrExpression) (%param)) (%id ClearMethod))
		/// (%param)), with ParserSymbols functors and KeywordAtomTable keywords. A match adds no
		/// bindings.
		/// </summary>
		public Flowable MatchRootExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null check result is treated as a Compound whose cdr is the argument list;
			// null means exp is not this functor, so the match fails.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null)
				return MatchArgumentsList(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentsList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The first argument must be the %dot form; label 2 then needs exactly one more
			// argument, a bare %param. For example, adding a second (%param) to the outer call
			// leaves two elements for MatchSingleArgument, which yields the empty stream.
			if(exp!=Compound.nil)
				return MatchAppliedExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return MatchQuotedExpression(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchQuotedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null)
				return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Success returns the input frame itself as the result, with no bindings added.
			if(exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchAppliedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null)
				return MatchArgumentsChain(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentsChain(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Inside %dot the first element must be the inner %call; label 1 then needs exactly
			// one further element, %id of ClearMethod.
			if(exp!=Compound.nil)
				return MatchFirstKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSingleOperand(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return MatchOperandKeyword(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchOperandKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null)
				return MatchNilTail(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchNilTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Accepts a one-element list whose element is equalp to ClearMethod.
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ClearMethod))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstKeyword(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null)
				return MatchKeywordArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchKeywordArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The inner call's head must be %id of ErrExpression; label 0 then needs exactly one
			// argument, an empty %param.
			if(exp!=Compound.nil)
				return MatchKeywordHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchOneArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return MatchFirstOfList(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstOfList(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParam))!=null)
				return MatchEmptyList(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchKeywordHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null)
				return MatchUnitTail(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchUnitTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Labels map onto the remaining-argument checks: 2 after the outer call's first argument,
		/// 1 after the %dot head, 0 after the inner call's head. state holds the rest of the list,
		/// env and globals.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable retval=null;
			switch (label)
			{
			case 2:
				retval=MatchSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;

			case 1:
				retval=MatchSingleOperand((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;

			case 0:
				retval=MatchOneArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;

			}
			return retval;
		}

		public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchRootExpression(exp,cframe,env,globals);
		}
	}
	[Serializable]
	public partial class BeginMatcher: SchMatcherFunc
	{
		private Environment env=null;
		public BeginMatcher(Environment e)
		{
			env=e;
		}
		/// <summary>
		/// Begins a %dot shape: its first element goes to MatchShapeHead, and the rest is handed to
		/// this matcher's call with label 1.
		/// </summary>
		public Flowable MatchRootShape(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentDot))!=null)
				return MatchShapeList(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchShapeList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchShapeHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly one element, which must be %id holding the keyword RaiseMethod.
		/// </summary>
		public Flowable MatchSingleShape(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return MatchShapeTail(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchShapeTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentId))!=null)
				return MatchShapeUnit(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchShapeUnit(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.RaiseMethod))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchShapeHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The %call's argument list goes to EvaluateSequence with the frame, and whatever it
			// yields becomes this step's result.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentCall))!=null)
				return EvaluateSequence(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
}

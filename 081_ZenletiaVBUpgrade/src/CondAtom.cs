/*
 * Defines CondAtom, a closure atom in an evaluator that works on lazy streams (Flowable) of
 * binding frames. Its behaviour depends on closureid. apply binds the call arguments, adds the
 * first resulting frame to the captured environment, and evaluates a body there. call resumes
 * suspended work: each GenericPromise built with this object carries a label and a state array,
 * and call uses the label to pick the step to run next. State arrays hold the values captured at
 * that point, such as Environment, Globals, Sexp and Frame. In most labels, arg is the Frame or
 * test result that the upstream stream delivers.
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

namespace Zenletia.VBUpgrade
{
	namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
	{
		#region Closures definitions
		public partial class CondAtom : ClosureAtom
		{
			/// <summary>
			/// Chooses which of the four branches in apply (ids 0 to 3) this instance runs, and is
			/// kept by getcopy.
			/// </summary>
			public int closureid = 0;
            /// <summary>
            /// Only env reaches the base class; globals is accepted but never stored.
            /// </summary>
            public CondAtom(int cid, Environment env, Globals globals) : base(env)
            {
				closureid = cid;
			}
/// <summary>
/// The check helper is applied to exp against ParserSymbols.IdType. When it returns a non-null
/// expression, that result replaces exp and its cdr (the argument list) is matched next; otherwise
/// there are no solutions.
/// </summary>
public Flowable MatchIdTypeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
    { if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType))!=null)
    { return MatchTextWidthArgument(((Compound)exp).cdr,cframe,env,globals);}
    else
    { return KStream.theEmptyStream;}}
/// <summary>
/// Succeeds only for a list of exactly one element equal to ControlNameTable.TextWidthName. In that
/// case the incoming frame is returned unchanged as a one-result stream. For example,
/// (TextWidthName) yields cframe, while () and (TextWidthName x) yield the empty stream.
/// </summary>
public Flowable MatchTextWidthArgument(Compound exp,Frame cframe,Environment env,Globals globals)
    { if(!((exp == Compound.nil)||(exp.cdr != Compound.nil)||(!(exp.car.equalp(ControlNameTable.TextWidthName)))))
    { return cframe;}
    else
    { return KStream.theEmptyStream;}}
			/// <summary>
			/// Resumes the step named by label. Cases that read (Frame)arg are continuations run
			/// once per frame produced by an earlier stream. Cases that read only state are
			/// deferred thunks forced when a stream is consumed.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable resultado = null;
				switch(label)
					{
						// Binds arg, takes only the head frame of the binding stream, extends the
						// captured environment with it, and evaluates in that extended
						// environment.
						case 56:{ resultado =  m225090((((Environment)state[0]).adjoin((Frame)z1225089(((Compound)arg),((Environment)state[0]),((Globals)state[1])).getHead())),((Globals)state[1])); break;  }
						case 55:{ resultado =  z1225093(arg,((Environment)state[0]),((Globals)state[1])); break;  }
						case 54:{ resultado =  m225094(arg,((Environment)state[0]),((Globals)state[1])); break;  }
						case 53:{ resultado =  m225100(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						case 52:{ resultado =  m225038(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 51:{ resultado =  m225076(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						case 50:{ resultado =  m225068(((Compound)state[0]),((Compound)state[1]),((Frame)arg),((Environment)state[2]),((Globals)state[3])); break;  }
						case 49:{ resultado =  z1225059(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Labels 48, 47 and 46 form a chain of three alternatives: the first
						// stream is interleaved with a promise for label 47, which interleaves the
						// second with a promise for 46. Later alternatives are computed only when
						// the merged stream is read that far, and interleaving keeps a long first
						// stream from starving the others.
						case 48:{ Flowable firstStream =  z1225053(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  firstStream.interleave(new GenericPromise(this,47,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 47:{ Flowable nextStream =  m225054(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  nextStream.interleave(new GenericPromise(this,46,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 46:{ resultado =  z1225055(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						// Follows the same pattern as label 56: the first binding frame of the
						// argument is added to the environment before the next evaluation.
						case 45:{ resultado =  m225016((((Environment)state[0]).adjoin((Frame)BindSingleArgument(((Compound)arg),((Environment)state[0]),((Globals)state[1])).getHead())),((Globals)state[1])); break;  }
						case 44:{ resultado =  m225022(arg,((Environment)state[0]),((Globals)state[1])); break;  }
						case 43:{ resultado =  ReduceCondition(arg,((Environment)state[0]),((Globals)state[1])); break;  }
						case 42:{ resultado =  MatchSecondKeyword(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						case 41:{ resultado =  ProcessFunctorList(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 40:{ resultado =  CheckFalseLiteral(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 39:{ resultado =  CheckTrueArgument(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 38:{ resultado =  BindLeadingForm(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 37:{ resultado =  BindListHead(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 36:{ resultado =  EvaluateSingleElement(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 35:{ resultado =  EvaluateSingleOperand(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 34:{ resultado =  BindFinalOperand(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 33:{ resultado =  z1224877(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 32:{ resultado =  z1224927(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Three-way interleaved alternative chain, built the same way as labels 48
						// to 46.
						case 31:{ Flowable firstStream =  z1224921(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  firstStream.interleave(new GenericPromise(this,30,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 30:{ Flowable nextStream =  m224922(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  nextStream.interleave(new GenericPromise(this,29,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 29:{ resultado =  z1224923(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						case 28:{ resultado =  z1224905(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 27:{ resultado =  m224906(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Acts as a filter continuation: arg is a test result, and any value other
						// than Globals.FALSE counts as true, so the stream saved in state[0]
						// passes through. FALSE prunes this branch by returning the empty stream
						// directly.
						case 26:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 25:{ resultado =  m224896(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Uses the same FALSE test as label 26, here passing through the stream
						// held in state[0].
						case 24:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 23:{ resultado =  Match(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 22:{ resultado =  BindSingle(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 21:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 20:{ resultado =  BindElement(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 19:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 18:{ resultado =  MatchFirst(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 17:{ resultado =  BindTerm(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Three-way interleaved alternative chain: bracket matching first, then
						// segment order, then the alternate form, each forced lazily.
						case 16:{ Flowable firstStream =  MatchBracket(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  firstStream.interleave(new GenericPromise(this,15,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 15:{ Flowable nextStream =  MatchSegmentOrder(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); resultado =  nextStream.interleave(new GenericPromise(this,14,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])})); break;  }
						case 14:{ resultado =  MatchAlternate(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])); break;  }
						case 13:{ resultado =  MatchAll(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 12:{ resultado =  BindSingleHead(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 11:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 10:{ resultado =  BindSingleFirst(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 9:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 8:{ resultado =  MatchSegmentEntry(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 7:{ resultado =  BindSingleFourth(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						// Uses the same truth filter as label 26, applied at this point in the
						// chain.
						case 6:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						case 5:{ resultado =  BindSingleFifth(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 4:{ if(!((arg == Globals.FALSE)))
{ resultado =  ((Flowable)state[0]);}
else
{ return KStream.theEmptyStream;}             break;  }
						// Labels 3 down to 0 are per-frame continuations whose state holds the
						// expression, environment and globals captured when the promise was
						// created.
						case 3:{ resultado =  m224796(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 2:{ resultado =  m224802(((Sexp)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 1:{ resultado =  m224774(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
						case 0:{ resultado =  m224780(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2])); break;  }
					}
				// Cases 26, 24, 21, 19, 11, 9, 6 and 4 may leave early with the empty stream;
				// every other case reaches here with the result of its step.
				return resultado;
			}
			/// <summary>
			/// Binds args with the binder for this closureid; each id pairs one binder with one
			/// body evaluator. Only the first frame of the binding stream is used, so any further
			/// solutions are not explored. If binding fails (empty stream), the fallback below
			/// depends on exp.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable result = default(Flowable);
				Flowable va = default(Flowable);
	switch(closureid){
		// Every branch has the same shape: bind, and if the result is not empty, evaluate the body
		// in env extended by the head frame.
		case 3:{ va =  m225102(args,env,globals); if(!((va == (KStream.theEmptyStream)))){ result =  z1224983(env.adjoin((Frame)va.getHead()),globals);} break;}
		case 2:{ va =  CreateSingleBinding(args,env,globals); if(!((va == (KStream.theEmptyStream)))){ result =  EvaluateBody(env.adjoin((Frame)va.getHead()),globals);} break;}
		case 1:{ va =  z1224807(args,env,globals); if(!((va == (KStream.theEmptyStream)))){ result =  z1224789(env.adjoin((Frame)va.getHead()),globals);} break;}
		case 0:{ va =  z1224787(args,env,globals); if(!((va == (KStream.theEmptyStream)))){ result =  z1224771(env.adjoin((Frame)va.getHead()),globals);} break;}
	}
if(!((va == (KStream.theEmptyStream))))
{
				return result;
}
else
{
// When binding failed and exp is ParserSymbols.CallXOperator, the call produces no solutions
// rather than an error.
if((exp == ParserSymbols.CallXOperator))
{
				return (KStream.theEmptyStream);
}
else
{
// When binding failed and exp is a symbol, that symbol is returned as the result.
if((exp is SymbolAtom))
{
				return (exp);
}
else
{
 // Any other unmatched expression is reported as outside the supported language.
 throw new OutOfTheLanguageException(exp); 
}
}
}

			}

			/// <summary>
			/// Makes a copy with the same closureid bound to a new environment. Passing null for
			/// globals loses nothing, because the constructor does not keep it.
			/// </summary>
			public override ClosureAtom getcopy(Environment env)
			{
				return new CondAtom(closureid,env,null);
			}
		}
		#endregion

	}
}

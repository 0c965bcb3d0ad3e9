/*
 * Implements four rule closures, selected by closureid. Each one matches an argument list against
 * a fixed shape, binds symbols into a Frame, and then calls functions looked up in the closure's
 * environment. apply picks the branch and builds a stream of frames, then either finishes with the
 * first frame or, when exp is SymbolCallXOperator, flatmaps over every frame. Matching steps that
 * can yield several frames hand their continuation to flatmap or interleave as a
 * GenericInternalFunction or GenericPromise carrying this closure, a label and a state array. call
 * receives that label later and unpacks the state array in the order the scheduling method filled
 * it. A failed match is signalled by KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour depends only on closureid and the environment handed to the
	/// base constructor; getcopy keeps the id and swaps the environment.
	/// </summary>
	[Serializable]
	public class NondeterministicClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the apply branch; only the ids 0 to 3 are handled.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored, so getcopy passing null has no effect on the copy.
		/// </summary>
		public NondeterministicClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Resumes a scheduled step: label names the continuation, state holds the values saved
		/// when it was scheduled, and arg is the value produced by the stream being flatmapped or
		/// interleaved.
		/// </summary>
		public override Flowable call(Int32 label, System.Object[] state, Sexp arg)
		{
			Flowable res=null;
			switch(label){
			 case 6:
			  {
			   // Label 6 continues branch 3 under SymbolCallXOperator; each frame is adjoined to
			   // the closure environment, which is also left in InternalFunction.addjoinresult.
			   InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			   res=ApplyCollectedResults(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			  }
			 break;
			 case 5:
			  {
			   // Label 5 is the promise from InterleaveSegments; it restarts the scan one element
			   // past the match (state[0].cdr) from the original frame, so later matches carry no
			   // S0 or S1 from the earlier one.
			   res=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
			  }
			 break;
			 case 4:
			  {
			   // Label 4 follows an epair match: arg is the frame so far, and state[0] is the list
			   // after the matched element, which becomes S1.
			   res=BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			  }
			 break;
			 case 3:
			  {
			   InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
			   res=ApplyCollectedPair(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
			  }
			 break;
			 case 2:
			  {
			   // Label 2 runs after ResolveMatchResult accepted the first argument; state[0] is
			   // the remaining arguments.
			   res=EvaluateSingleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			  }
			 break;
			 case 1:
			  {
			   // Label 1 binds SymbolType once the array-keyword form of the second argument
			   // matched.
			   res=BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
			  }
			 break;
			 case 0:
			  {
			   // Label 0 filters a multi-valued guard: a non-FALSE value passes the saved match
			   // frame through, FALSE drops it.
			   if(arg!=Globals.FALSE)
			    res=(Flowable)state[0];
			   else
			    return KStream.theEmptyStream;
			  }
			 break;
			}
			return res;
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res=null;
			Flowable frames=null;
			switch(closureid){
			 case 3:
			  {
			   frames=EvaluateOneArgument(args,env, globals);
			   if(frames!=KStream.theEmptyStream){
			    if(exp!=SymbolCatalog.SymbolCallXOperator)
			     res=ApplyCollectedResults(env.adjoin((Frame)frames.getHead()), globals);
			    else{
			     Flowable fl=frames;
			     NondeterministicClosure cl=this;
			     int label=6;
			     object[] state=new object[1];
			     state[0]=globals;
			     res=fl.flatmap(new GenericInternalFunction(cl,label,state));
			    }
			   }
			  }
			 break;
			 case 2:
			  {
			   frames=BindThreeArgs(args,env, globals);
			   if(frames!=KStream.theEmptyStream){
			    // Branch 2 has no SymbolCallXOperator path and always uses only the first frame.
			    res=ApplyCollectedSingle(env.adjoin((Frame)frames.getHead()), globals);
			   }
			  }
			 break;
			 case 1:
			  {
			   frames=BindSingleElement(args,env, globals);
			   if(frames!=KStream.theEmptyStream){
			    res=DefineAndTestSolutions(env.adjoin((Frame)frames.getHead()), globals);
			   }
			  }
			 break;
			 case 0:
			  {
			   frames=EvaluateHeadAndRest(args,env, globals);
			   if(frames!=KStream.theEmptyStream){
			    if(exp!=SymbolCatalog.SymbolCallXOperator)
			     res=ApplyCollectedPair(env.adjoin((Frame)frames.getHead()), globals);
			    else{
			     Flowable fl=frames;
			     NondeterministicClosure cl=this;
			     int label=3;
			     object[] state=new object[1];
			     state[0]=globals;
			     res=fl.flatmap(new GenericInternalFunction(cl,label,state));
			    }
			   }
			  }
			 break;
			}
			// Nothing matched: outside SymbolCallXOperator a SymbolAtom exp is returned unchanged
			// and any other exp raises OutOfTheLanguageException; under SymbolCallXOperator the
			// result is the empty stream.
			if(frames==KStream.theEmptyStream){
			 if(exp!=SymbolCatalog.SymbolCallXOperator){
			  if(exp is SymbolAtom){
			   res=exp;
			  }else
			   throw new OutOfTheLanguageException(exp);
			}else
			 res=KStream.theEmptyStream;
			}
			return res;
		}
		public override ClosureAtom getcopy(Environment env){
			 return new NondeterministicClosure(closureid,env,null);
		}
		/// <summary>
		/// Calls the function bound to SymbolStringAppend with the list (value of SymbolNewPrefix,
		/// DotAtom).
		/// </summary>
		public Flowable ApplyCollectedResults(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			  return env.lookupVariable(SymbolCatalog.SymbolStringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolNewPrefix)
			           .crossCons(AtomLiterals.DotAtom.crossCons(Compound.nil))
			          ,null,globals);
		}
		/// <summary>
		/// Needs exactly three arguments: binds the first to SymbolElementName, skips the second
		/// unchecked, and scans the third. For (x y s) the frame gets ElementName=x and s is
		/// scanned; two or four arguments give the empty stream.
		/// </summary>
		public Flowable EvaluateOneArgument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Frame frame=PairFrame.nil;
			 if(exp!=Compound.nil){
			  frame=frame.addBinding(new Binding(SymbolCatalog.SymbolElementName,exp.car));
			  exp=exp.cdr;
			 }else
			  return KStream.theEmptyStream;
			 if(exp!=Compound.nil){
			  exp=exp.cdr;
			 }else
			  return KStream.theEmptyStream;
			 if(((exp==Compound.nil) || (exp.cdr!=Compound.nil))){
			  return KStream.theEmptyStream;
			 }else
			  return EvaluateSegment(exp.car,frame,env,globals);
		}
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 // Only a SegmentAtom can match; any other value fails.
			 if(exp is SegmentAtom){
			  return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(),cframe,env, globals);
			 }else
			  return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 return InterleaveSegments(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans the list for an element matching the epair form, with S0 covering the elements
		/// before it. With (a b c) where only b matches: at a, S0 is empty and the test fails. The
		/// scan steps to (b c) and S0 grows to cover a. Then b matches, S1 becomes (c), and the
		/// result is interleaved with a promise that resumes at (c) from initialframe.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Frame initialframe=cframe;
			 Flowable res=null;
			 SegmentAtom segment=new SegmentAtom(iseg,exp);
			 cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS0,segment));
			 while(exp!=Compound.nil){
			  res=EvaluateThenContinue(exp,cframe,env,globals);
			  if(res!=KStream.theEmptyStream){
			   Flowable fl=res;
			   NondeterministicClosure cl=this;
			   int label=5;
			   object[] state=new object[5];
			   state[0]=exp;
			   state[1]=iseg;
			   state[2]=initialframe;
			   state[3]=env;
			   state[4]=globals;
			   return fl.interleave(new GenericPromise(cl,label,state));
			  }
			  exp=exp.cdr;
			  // setEnd is called on the same SegmentAtom instance already bound to S0 in cframe,
			  // so the binding follows the scan without adding another binding.
			  segment.setEnd(exp);
			 }
			 // exp is nil here, so this returns the empty stream when no element matched.
			 return EvaluateThenContinue(exp,cframe,env,globals);
		}
		public Flowable EvaluateThenContinue(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 if(exp!=Compound.nil){
			  Flowable fl=EvaluateFunctorArgs(exp.car,cframe,env,globals);
			  NondeterministicClosure cl=this;
			  int label=4;
			  object[] state=new object[3];
			  // Only the tail after the tested element is saved; label 4 turns it into S1.
			  state[0]=exp.cdr;
			  state[1]=env;
			  state[2]=globals;
			  return fl.flatmap(new GenericInternalFunction(cl,label,state));
			 }else
			  return KStream.theEmptyStream;
		}
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 return BindRestSegmentWith(exp,exp,cframe,env,globals);
		}
		public Flowable BindRestSegmentWith(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 // S1 spans exp through the end of the list.
			 cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolS1,new SegmentAtom(exp,Compound.nil)));
			 return cframe;
		}
		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Flowable fr=null;
			 // A null datum means exp failed the SymbolEpair functor check; otherwise its cdr
			 // holds the operands.
			 Sexp datum=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolEpair);
			 if(datum!=null)
			  fr=BindKeywordPair(((Compound)datum).cdr,cframe,env, globals);
			 else
			  fr= KStream.theEmptyStream;
			 return fr;
		}
		public Flowable BindKeywordPair(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 // Accepts only two operands where the first is equalp to GeneralAtom, and binds
			 // SymbolNewPrefix to the second.
			 if(exp.Length()==2){
			  if(exp.car.equalp(AtomLiterals.GeneralAtom)){
			   exp=exp.cdr;
			   cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolNewPrefix,exp.car));
			   exp=exp.cdr;
			   return cframe;
			  }else
			   return KStream.theEmptyStream;
			 }else
			  return KStream.theEmptyStream;
		}
		public Flowable BindThreeArgs(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Frame frame=PairFrame.nil;
			 // Requires exactly three arguments; only the first is bound, and the other two are
			 // stepped over unchecked.
			 if((exp.Length()==3)){
			  frame = frame.addBinding(new Binding(SymbolCatalog.SymbolElementName,exp.car));
			  exp=exp.cdr;
			  exp=exp.cdr;
			  exp=exp.cdr;
			  return  frame;
			 }
			 return KStream.theEmptyStream;
		}
		public Flowable ApplyCollectedSingle(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			  // Calls the function bound to SymbolGetExtensibilityNamespacePrefix with the single
			  // argument ElementName.
			  return env.lookupVariable(SymbolCatalog.SymbolGetExtensibilityNamespacePrefix).apply(env.lookupVariable(SymbolCatalog.SymbolElementName)
			           .crossCons(Compound.nil)
			          ,null,globals);
		}
		public Flowable BindSingleElement(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Frame frame=PairFrame.nil;
			 // An empty list or more than one argument falls through to the empty stream.
			 if(((exp==Compound.nil) || (exp.cdr!=Compound.nil))){;
			 }else{
			  frame=frame.addBinding(new Binding(SymbolCatalog.SymbolElementName,exp.car));
			  return frame;
			 }
			 return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines SymbolResult as gethash of ElementName in NamespacesList and calls
		/// forceAllSolutions on it before testing. If SymbolNullQ of the result gives FALSE, the
		/// result itself is returned; otherwise SymbolExtensibilityRenamingNamespace is applied to
		/// ProjectName.
		/// </summary>
		public Flowable DefineAndTestSolutions(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			  ((Sexp)env.defineVariable(SymbolCatalog.SymbolResult, env.lookupVariable(SymbolCatalog.SymbolGethash).apply(env.lookupVariable(SymbolCatalog.SymbolElementName)
			           .crossCons(env.lookupVariable(SymbolCatalog.SymbolNamespacesList).crossCons(Compound.nil))
			          ,null,globals))).forceAllSolutions();
			  if(env.lookupVariable(SymbolCatalog.SymbolNullQ).apply(env.lookupVariable(SymbolCatalog.SymbolResult).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE)
			   return env.lookupVariable(SymbolCatalog.SymbolResult);
			  else
			   return env.lookupVariable(SymbolCatalog.SymbolExtensibilityRenamingNamespace).apply(env.lookupVariable(SymbolCatalog.SymbolProjectName)
			            .crossCons(Compound.nil)
			           ,null,globals);
		}
		public Flowable EvaluateHeadAndRest(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Frame frame=PairFrame.nil;
			 if(exp!=Compound.nil){
			  // Binds SymbolVarName to the first argument and keeps the frame only if
			  // ResolveMatchResult's guard allows it; each surviving frame continues at label 2
			  // with the remaining arguments.
			  Flowable fl=ResolveMatchResult(BindMatchExpression(exp.car,frame,env,globals),env,globals);
			  NondeterministicClosure cl=this;
			  int label=2;
			  object[] state=new object[3];
			  state[0]=exp.cdr;
			  state[1]=env;
			  state[2]=globals;
			  return fl.flatmap(new GenericInternalFunction(cl,label,state));
			 }else
			  return KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 // Exactly one argument must remain after the first.
			 if(((exp==Compound.nil) || (exp.cdr!=Compound.nil))){
			  return KStream.theEmptyStream;
			 }else
			  return EvaluateWithContinuation(exp.car,cframe,env,globals);
		}
		/// <summary>
		/// Matches the argument against the array-keyword form and binds SymbolRest to its
		/// operands; label 1 then binds SymbolType to the whole argument, so for operands (e1 e2)
		/// Rest covers (e1 e2) and Type is the full form.
		/// </summary>
		public Flowable EvaluateWithContinuation(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Flowable res=null;
			 res=EvaluateFunctorSegment(exp,cframe,env, globals);
			 Flowable fl2=res;
			 NondeterministicClosure cl=this;
			 int label=1;
			 object[] state=new object[3];
			 state[0]=exp;
			 state[1]=env;
			 state[2]=globals;
			 return fl2.flatmap(new GenericInternalFunction(cl,label,state));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolType,exp));
			 return cframe;
		}
		public Flowable EvaluateFunctorSegment(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Flowable fr=null;
			 Sexp datum=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.SymbolArrayKeyword);
			 if(datum!=null)
			  fr=BindSegmentOf(((Compound)datum).cdr,cframe,env, globals);
			 else
			  fr= KStream.theEmptyStream;
			 return fr;
		}
		public Flowable BindSegmentOf(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 return BindSegmentAtom(exp,exp,cframe,env,globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolRest,new SegmentAtom(exp,Compound.nil)));
			 return cframe;
		}
		/// <summary>
		/// Guard: looks up SymbolGenerateCsharp in env extended with the match frame. An empty
		/// value rejects the frame, a single value passes it unless that value is FALSE, and a
		/// multi-valued stream is flatmapped at label 0 so that each non-FALSE value yields the
		/// frame once.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 Flowable res;
			 if(matchresult==KStream.theEmptyStream)
			  return KStream.theEmptyStream;
			 res=LookupResultVariable(env.adjoin((Frame)matchresult),globals);
			 if(res==KStream.theEmptyStream){
			  res=KStream.theEmptyStream;
			 }else
			 if(res.isSingletonStream()){
			  if(res!=Globals.FALSE)
			   res=matchresult;
			  else
			   res=KStream.theEmptyStream;
			 }else{
			  Flowable fl=res;
			  NondeterministicClosure cl=this;
			  int label=0;
			  object[] state=new object[1];
			  state[0]=matchresult;
			  res=fl.flatmap(new GenericInternalFunction(cl,label,state));
			 }
			 return res;
		}
		public Flowable LookupResultVariable(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			  return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
		}
		public Flowable BindMatchExpression(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			 cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolVarName,exp));
			 return cframe;
		}
		/// <summary>
		/// Calls the function bound to SymbolDefKeyword with (VarName, Type, v), where v is
		/// SymbolGetDefaultValue applied to Type.
		/// </summary>
		public Flowable ApplyCollectedPair(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			  return env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolVarName)
			           .crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue)
			                      .apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Compound.nil)
			                           ,null,globals).crossCons(Compound.nil))),null,globals);
		}
	}
}

/*
 * Implements a closure whose apply behaviour is chosen by closureid: ids 1 and 2 take only an
 * empty argument list and run a looked-up procedure, id 0 binds its one argument and builds a
 * result around MultipleHashtableArrow, and id 3 matches its arguments into frames and conses a
 * name onto a flattened rest. Matching yields streams of frames, and an empty stream makes apply
 * fall back on exp. Deferred steps return through call with a label and a state array, so the
 * labels and state layouts built in apply, EvaluateBody and EvaluateFirst must match the cases in
 * call.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using io=System.IO;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade {
  [Serializable]
  public class QueryClosure:ClosureAtom {

    /// <summary>
    /// Ids outside 0 to 3 leave both the frame stream and result null, so apply returns null.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// globals is not stored, which is why getcopy can pass null.
    /// </summary>
    public QueryClosure(int cid, Environment env,Globals globals):base(env){
      closureid=cid;
    }
		

    /// <summary>
    /// Despite its name, fails holds the stream of matched frames; only when it is the empty stream
    /// does the fallback after the switch decide the result.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result=null;
      Flowable fails=null;
      switch(closureid){
        case 3:
          fails=EvaluateBody(args,env,globals);
          if(fails!= KStream.theEmptyStream){
            // A plain call uses only the head frame; under CallXOperator every frame is mapped
            // through call label 3, one result per match.
            if(exp!=KnownSymbols.CallXOperator) result=RunCollectPairs(env.adjoin((Frame)fails.getHead()),globals);
            else result= fails.flatmap((InternalFunction)new GenericInternalFunction(this,3,new Object[]{globals}));
            }
		    break ;
        case 2:
          // Any argument counts as a failed match here, so (f x) falls back while (f) runs the
          // procedure.
          if(args==Compound.nil) {
            fails=PairFrame.nil;
            result=RunWithEmpty(env.adjoin((Frame)fails.getHead()),globals);
            }
          else fails=KStream.theEmptyStream;
		    break ;
        case 1:
          if(args==Compound.nil){
            fails=PairFrame.nil;
            result=RunAndForce(env.adjoin((Frame)fails.getHead()),globals);
            }
          else fails=KStream.theEmptyStream;
		    break ;
        case 0:
          fails=BindHead(args,env,globals);
          if(fails!= KStream.theEmptyStream){
            result=DefineAndApply(env.adjoin((Frame)fails.getHead()),globals);
            }
		    break ;
        }
      // On no match, CallXOperator gives an empty stream, a symbol exp is returned as is, and any
      // other exp throws.
      if(fails==KStream.theEmptyStream){
        if(exp==KnownSymbols.CallXOperator) result=KStream.theEmptyStream;
		else if(exp is SymbolAtom) result=exp;
		else throw new OutOfTheLanguageException(exp);
		}
      return result;
      }

    /// <summary>
    /// The copy keeps the same closureid so it dispatches to the same case under the new
    /// environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new QueryClosure(closureid, env, null);
      }

    public override Flowable call(int label, Object[] state, Sexp arg) {
      Flowable result=null;
      switch(label){
        case 3:
          // The adjoined environment is also left in the static InternalFunction.addjoinresult,
          // shared by every caller.
          InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          result=RunCollectPairs(InternalFunction.addjoinresult,(Globals)state[0]);
		    break ;
        case 2:
          result=EvaluateBodyInFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		    break ;
        case 1:
          // Tries the ActivexArrow form, then interleaves the label 0 step, which always binds
          // Name to the whole expression.
          result=EvaluateSingle((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0, new Object[]{state[0],state[1],state[2],state[3]}));
		    break ;
        case 0:
          result=BindExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
		    break ;
        }
      return result;
      }

    public Flowable EvaluateBody(Compound exp, Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      Flowable result=null;

      if(!(exp==Compound.nil)) {
        // The first argument is matched into frames, and each frame then gets the remaining
        // arguments bound as Rest through call label 2.
        result= EvaluateFirst(exp.car, cframe,env,globals).flatmap(new GenericInternalFunction(this,2, new Object[]{exp.cdr,env,globals}));
        }
      else result=KStream.theEmptyStream;

      return result;
      }

    public Flowable EvaluateBodyInFrame(Compound exp, Frame cframe, Environment env,Globals globals) {
      return BindSegment(exp,exp,cframe,env,globals);
      }

    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals) {
      // For arguments (a b c), exp is (b c) here, so Rest becomes a segment over (b c).
      return cframe=cframe.addBinding(new Binding(KnownSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
      }

    public Flowable BindPairOperand(Compound exp, Frame cframe, Environment env,Globals globals) {

      // For (SubProjectArrow p q) the operands are (p q); the first is skipped and Name is bound
      // to q, and any other operand count fails.
      if(exp.Length()==2) {
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(KnownSymbols.Name,exp.car));
        exp=exp.cdr;
        return cframe;
        }
     else return KStream.theEmptyStream;
      }

    public Flowable EvaluateFirst(Sexp exp, Frame cframe, Environment env,Globals globals) {
      Frame jframe=cframe;
      Flowable fl=null;
      fl=EvaluateTagged(exp,cframe,env,globals);
      // Gives up to three alternatives for Name: the SubProjectArrow form, the ActivexArrow form,
      // or the raw expression.
      return fl.interleave(new GenericPromise(this,1, new Object[]{exp,jframe,env,globals}));
      }

    public Flowable BindExpression(Sexp exp, Frame cframe, Environment env,Globals globals) {
      cframe=cframe.addBinding(new Binding(KnownSymbols.Name,exp));
      return cframe;
      }

    public Flowable EvaluateSingle(Sexp exp, Frame cframe, Environment env,Globals globals) {
      return EvaluateQuoted(exp,cframe,env,globals);
      }

    public Flowable EvaluateQuoted(Sexp exp, Frame cframe, Environment env,Globals globals) {
      if((exp=WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.ActivexArrow))!=null) {
        return BindSingleOperand(((Compound)exp).cdr,cframe,env,globals);
        }
      return KStream.theEmptyStream;
      }

    public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env,Globals globals) {

      // Succeeds only for exactly one operand, binding Name to it.
      if(!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
        cframe=cframe.addBinding(new Binding(KnownSymbols.Name,exp.car));
        return cframe;
        }
      return KStream.theEmptyStream;
      }

    public Flowable EvaluateTagged(Sexp exp, Frame cframe, Environment env,Globals globals) {
      if((exp=WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.SubProjectArrow))!=null) {
        return BindPairOperand(((Compound)exp).cdr,cframe,env,globals);
        }
      return KStream.theEmptyStream;
      }

    public Flowable BindHead(Compound exp, Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;

      // Requires exactly one argument, which becomes HashKeyword for DefineAndApply.
      if(!(exp==Compound.nil || exp.cdr!=Compound.nil)){
        cframe=cframe.addBinding(new Binding(KnownSymbols.HashKeyword,exp.car));
        return cframe;
        }
      return KStream.theEmptyStream;
      }

    public Flowable RunWithEmpty(Environment env, Globals globals){
      return env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil,null,globals);
      }

    public Flowable RunAndForce(Environment env, Globals globals){
      // The reset is forced to completion before InitErrorManager runs, so its effects happen
      // first.
      env.lookupVariable(KnownSymbols.ResetGlobalVars).apply(Compound.nil,null,globals).forceAllSolutions();
      return env.lookupVariable(KnownSymbols.InitErrorManager).apply(Compound.nil,null,globals);
      }

    public Flowable DefineAndApply(Environment env, Globals globals){
      Compound flags;
      // The one-element list (FALSE) is built once and cached in a static slot for later calls.
      if(MigrationConstants.CompoundSlot25!=null) flags=MigrationConstants.CompoundSlot25;
      else {
        flags=new Compound((Sexp)Globals.FALSE,Compound.nil);
        MigrationConstants.CompoundSlot25=flags;
        }
      ((Sexp)env.defineVariable(KnownSymbols.Res,env.lookupVariable(KnownSymbols.MultipleHashtableArrow).apply(flags,null,globals))).forceAllSolutions();
      MUtils.the_sexecuting(KnownSymbols.SetHashStructure,env.lookupVariable(KnownSymbols.Res)).apply(env.lookupVariable(KnownSymbols.HashKeyword).crossCons(Compound.nil),null,globals).forceAllSolutions();
      return env.lookupVariable(KnownSymbols.Res);
      }

    public Flowable RunCollectPairs(Environment env, Globals globals){
      // With Name x and Rest (a b), this applies ConsSegment to x and the flattened list built
      // from (a b).
      Flowable fl1=env.lookupVariable(KnownSymbols.ConsSegment).apply(env.lookupVariable(KnownSymbols.Name).crossCons(env.lookupVariable(KnownSymbols.FlattenSubprojectAndActivexLibraries).apply(env.lookupVariable(KnownSymbols.Rest).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
      return fl1;
      }

    }
  }

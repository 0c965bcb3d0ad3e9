/*
 * Turns an argument list into a new expression, using one of four rules chosen by closureid. apply
 * first matches the arguments into a Frame of bindings, and gets KStream.theEmptyStream when they
 * do not match. On a match it adjoins that frame to the closure's environment and builds the
 * result from marker and ResOp variables looked up there. When exp is CallXOperatorSym, rules 1
 * and 0 instead flatmap the match through a GenericInternalFunction whose label picks the builder
 * in call. Arguments that do not match yield the empty stream, the symbol itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq{
  [System.Serializable()]
  public class PairJoinClosure:ClosureAtom {

    /// <summary>
    /// Closure Id for this class
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Matches exactly two arguments: for (a b) the frame binds SexprPotentiallyNullSym to a and
    /// SexprNotNullSym to b. Any other length, including empty, returns theEmptyStream so apply
    /// falls back.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame3 = PairFrame.nil;
      if(exp.Length()==2){
        Frame3=Frame3.addBinding(new Binding(SymbolCatalog.SexprPotentiallyNullSym,exp.car));
        exp=exp.cdr;
        Frame3=Frame3.addBinding(new Binding(SymbolCatalog.SexprNotNullSym,exp.car));
        exp=exp.cdr;
        return Frame3;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Reads the two values bound by BindTwoArguments, so env must already hold that frame. For (a
    /// b) the result is CoalesceMarker applied to (ResOp(a) ResOp(b)), each value passed to ResOp
    /// as a one-element list.
    /// </summary>
    public Flowable BuildPairsExpression(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.CoalesceMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SexprPotentiallyNullSym).crossCons(Compound.nil),null,globals)
      .crossCons(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SexprNotNullSym).crossCons(Compound.nil),null,globals)
      .crossCons(Compound.nil))
      ,null,globals);
    }

    /// <summary>
    /// Matches exactly three arguments in order, binding SexprSym, SexprTrueSym and SexprFalseSym;
    /// other lengths return theEmptyStream.
    /// </summary>
    public Flowable BindThreeArguments(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame0 = PairFrame.nil;
      if(exp.Length()==3){
        Frame0=Frame0.addBinding(new Binding(SymbolCatalog.SexprSym,exp.car));
        exp=exp.cdr;
        Frame0=Frame0.addBinding(new Binding(SymbolCatalog.SexprTrueSym,exp.car));
        exp=exp.cdr;
        Frame0=Frame0.addBinding(new Binding(SymbolCatalog.SexprFalseSym,exp.car));
        exp=exp.cdr;
        return Frame0;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// For (c t f) the result is ConditionalMarker applied to (ResOp(c) ResOp(t) ResOp(f)), keeping
    /// the bound order.
    /// </summary>
    public Flowable BuildTripleExpression(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.ConditionalMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SexprSym).crossCons(Compound.nil),null,globals)
      .crossCons(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SexprTrueSym).crossCons(Compound.nil),null,globals)
      .crossCons(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.SexprFalseSym).crossCons(Compound.nil),null,globals)
      .crossCons(Compound.nil)))
      ,null,globals);
    }

    /// <summary>
    /// Needs at least one argument. For (f x y) the frame binds FunctorSym to f, and
    /// BindTailSegment binds ParamSym to the segment (x y); for (f) that segment is empty.
    /// </summary>
    public Flowable BindHeadAndRest(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame2 = PairFrame.nil;
      if(exp != Compound.nil){
        Frame2=Frame2.addBinding(new Binding(SymbolCatalog.FunctorSym,exp.car));
        exp=exp.cdr;
      }else{
        return KStream.theEmptyStream;
      }
      return BindTailSegment(exp,exp,Frame2,env,globals);
    }

    /// <summary>
    /// Binds the whole remaining list as one SegmentAtom, so this step does no further matching and
    /// cannot reject input.
    /// </summary>
    public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return cframe=cframe.addBinding(new Binding(SymbolCatalog.ParamSym,new SegmentAtom(exp,Compound.nil) as Flowable));
    }

    /// <summary>
    /// Builds CallMarker applied to (ResOp(functor) P), where P is ParamMarker applied to ResOp of
    /// the ParamSym segment. That segment's ResOp result is joined onto nil with crossAppend
    /// instead of being wrapped by crossCons.
    /// </summary>
    public Flowable BuildSegmentMapExpression(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.FunctorSym).crossCons(Compound.nil),null,globals)
      .crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamSym).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals)
      .crossCons(Compound.nil))
      ,null,globals);
    }

    /// <summary>
    /// There is no length check, so every argument list, including the empty one, gets a frame
    /// binding ParamsSym to a segment of all the arguments.
    /// </summary>
    public Flowable EvaluateSegmentFrame(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame1 = PairFrame.nil;
      return BindRestSegment(exp,exp,Frame1,env,globals);
    }

    public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return cframe=cframe.addBinding(new Binding(SymbolCatalog.ParamsSym,new SegmentAtom(exp,Compound.nil) as Flowable));
    }

    /// <summary>
    /// ConcatMarker receives ResOp of the whole ParamsSym segment, joined onto nil with crossAppend
    /// rather than wrapped in a one-element list.
    /// </summary>
    public Flowable BuildRestAppendExpression(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.ConcatMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals);
    }
    /// <summary>
    /// globals is not stored; only the id and the environment given to the base are kept, so
    /// getcopy can pass null.
    /// </summary>
    public PairJoinClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
    public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      Flowable res = null;
      Flowable b = null;
      // A binder that returns theEmptyStream leaves res unset, and the check after the switch then
      // decides the result.
      switch(closureid){
      case 3:
        b=BindTwoArguments(args,env,globals);
        if(b != KStream.theEmptyStream){
          res = BuildPairsExpression(env.adjoin(b.getHead() as Frame),globals);
        }break;

      case 2:
        b=BindThreeArguments(args,env,globals);
        if(b != KStream.theEmptyStream){
          res = BuildTripleExpression(env.adjoin(b.getHead() as Frame),globals);
        }break;

      case 1:
        b=BindHeadAndRest(args,env,globals);
        if(b != KStream.theEmptyStream){
          // Under CallXOperatorSym the frame stream is flatmapped with label 1 and globals instead
          // of being built at once; call handles that label.
          if(exp != SymbolCatalog.CallXOperatorSym){
            res = BuildSegmentMapExpression(env.adjoin(b.getHead() as Frame),globals);
          }else{
            res = 
            b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{globals}));
          }
        }break;

      case 0:
        b=EvaluateSegmentFrame(args,env,globals);
        if(b != KStream.theEmptyStream){
          if(exp != SymbolCatalog.CallXOperatorSym){
            res = BuildRestAppendExpression(env.adjoin(b.getHead() as Frame),globals);
          }else{
            res = 
            b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
          }
        }break;

      }// END SWITCH
      // Fallback for arguments that do not match: CallXOperatorSym gives the empty stream, a plain
      // symbol is returned as it is, and any other expression raises OutOfTheLanguageException.
      if(b == KStream.theEmptyStream){
        if(exp == SymbolCatalog.CallXOperatorSym){
          res = KStream.theEmptyStream;
        }else{
          if(exp is SymbolAtom){
            res = exp;
          }else{
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return res;
    }

    public override ClosureAtom getcopy(Environment env){
      return new PairJoinClosure(closureid,env,null);
    }


    /// <summary>
    /// Labels 1 and 0 are the ones apply gives to GenericInternalFunction, and state[0] must be the
    /// Globals placed there. The adjoined environment goes through the static
    /// InternalFunction.addjoinresult before building. Any other label returns null.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg){
      Flowable result_call = null;
      switch(label){
      case 1:
        InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
        result_call=BuildSegmentMapExpression(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
      break;
      case 0:
        InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
        result_call=BuildRestAppendExpression(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
      break;
      }
      return result_call;
    }

  }//end of class PairJoinClosure
}//end of namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq

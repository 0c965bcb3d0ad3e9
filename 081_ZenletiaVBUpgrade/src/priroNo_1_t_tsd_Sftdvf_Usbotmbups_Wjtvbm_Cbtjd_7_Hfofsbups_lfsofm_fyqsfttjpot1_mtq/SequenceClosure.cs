/*
 * Turns an argument list into a new expression, using one of four rules chosen by closureid. Rule
 * 3 accepts only an empty list, rules 2 and 1 exactly one argument, and rule 0 takes any list as a
 * segment. A matched frame is adjoined to the closure's environment, and a marker variable looked
 * up there is applied to ResOp results. Arguments that do not match fall back to the empty stream,
 * the symbol itself, or OutOfTheLanguageException.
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
  public class SequenceClosure:ClosureAtom {

    /// <summary>
    /// Closure Id for this class
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Uses no bindings: rule 3 applies InfinitMarker to the empty list.
    /// </summary>
    public Flowable BuildEmptyCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.InfinitMarker).apply(Compound.nil,null,globals);
    }

    /// <summary>
    /// Matches only a one-element list: (c) binds CondSym to c, while () and (c d) return
    /// theEmptyStream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame6 = PairFrame.nil;
      if(exp != Compound.nil && exp.cdr == Compound.nil){
        Frame6=Frame6.addBinding(new Binding(SymbolCatalog.CondSym,exp.car));
        return Frame6;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// For (c) the result is DoUntilMarker applied to (ResOp(c)).
    /// </summary>
    public Flowable BuildSingleArgumentCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.DoUntilMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.CondSym).crossCons(Compound.nil),null,globals)
      .crossCons(Compound.nil)
      ,null,globals);
    }

    /// <summary>
    /// Matches exactly like BindSingleArgument; rule 1 differs from rule 2 only by building with
    /// DoWhileMarker.
    /// </summary>
    public Flowable BindLoneArgument(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame5 = PairFrame.nil;
      if(exp != Compound.nil && exp.cdr == Compound.nil){
        Frame5=Frame5.addBinding(new Binding(SymbolCatalog.CondSym,exp.car));
        return Frame5;
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable BuildLoneArgumentCall(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.DoWhileMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.CondSym).crossCons(Compound.nil),null,globals)
      .crossCons(Compound.nil)
      ,null,globals);
    }

    /// <summary>
    /// Never rejects input: the whole list, empty or not, is bound to ParametersSym as one segment.
    /// </summary>
    public Flowable BindSegmentOnly(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Frame Frame4 = PairFrame.nil;
      return BindWholeSegment(exp,exp,Frame4,env,globals);
    }

    public Flowable BindWholeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return cframe=cframe.addBinding(new Binding(SymbolCatalog.ParametersSym,new SegmentAtom(exp,Compound.nil) as Flowable));
    }

    /// <summary>
    /// DivSimpMarker receives ResOp of the segment, joined onto nil with crossAppend instead of
    /// being wrapped in a one-element list.
    /// </summary>
    public Flowable BuildWholeSegmentAppend(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      return env.lookupVariable(SymbolCatalog.DivSimpMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParametersSym).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals);
    }

    /// <summary>
    /// Label 0 is the one rule 0 gives to GenericInternalFunction under CallXOperatorSym, and
    /// state[0] must be the Globals placed there. The adjoined environment goes through the static
    /// InternalFunction.addjoinresult. Other labels return null.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg){
      Flowable result_call = null;
      switch(label){
      case 0:
        InternalFunction.addjoinresult=env.adjoin(arg.getHead() as Frame);
        result_call=BuildWholeSegmentAppend(InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
      break;
      }
      return result_call;
    }
    /// <summary>
    /// globals is ignored; only the id and the base environment are kept.
    /// </summary>
    public SequenceClosure(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
    public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){

      Flowable res = null;
      Flowable b = null;
      switch(closureid){
      case 3:
        // Rule 3 has no binder: PairFrame.nil serves as an empty match, so the builder runs with
        // no new bindings. Any non-empty list becomes a failed match.
        if(args == Compound.nil){
          b=PairFrame.nil;
          res = BuildEmptyCall(env.adjoin(b.getHead() as Frame),globals);
        }else{
          b=KStream.theEmptyStream;
        }break;

      case 2:
        b=BindSingleArgument(args,env,globals);
        if(b != KStream.theEmptyStream){
          res = BuildSingleArgumentCall(env.adjoin(b.getHead() as Frame),globals);
        }break;

      case 1:
        b=BindLoneArgument(args,env,globals);
        if(b != KStream.theEmptyStream){
          res = BuildLoneArgumentCall(env.adjoin(b.getHead() as Frame),globals);
        }break;

      case 0:
        b=BindSegmentOnly(args,env,globals);
        if(b != KStream.theEmptyStream){
          // Under CallXOperatorSym the frame stream is flatmapped with label 0 and globals, and
          // call then builds the result.
          if(exp != SymbolCatalog.CallXOperatorSym){
            res = BuildWholeSegmentAppend(env.adjoin(b.getHead() as Frame),globals);
          }else{
            res = 
            b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{globals}));
          }
        }break;

      }// END SWITCH
      // Arguments that do not match: CallXOperatorSym gives the empty stream, a plain symbol comes
      // back as it is, and anything else throws.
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

    /// <summary>
    /// Keeps the rule id but binds it to the given environment; null is passed for globals because
    /// the constructor does not use it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env){
      return new SequenceClosure(closureid,env,null);
    }



  }//end of class SequenceClosure
}//end of namespace priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq

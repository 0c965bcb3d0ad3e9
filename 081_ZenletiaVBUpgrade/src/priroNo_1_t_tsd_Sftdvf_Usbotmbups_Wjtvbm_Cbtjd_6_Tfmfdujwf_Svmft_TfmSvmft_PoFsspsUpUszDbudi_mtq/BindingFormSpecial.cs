/*
 * Matches an If form whose arguments run: any number of leading RModifier items, a condition bound
 * to RuleSymbols.Condition, an RBlockFinalizerRecursive item, zero or more two-part Epair forms
 * whose second part is RBlockFinalizerRecursive, and one final RBlockFinalizerRecursive item.
 * Control passes down from smatch through ExpandForm, ProcessBindingList, ParseBindingPair and
 * ProcessSecondaryBindings to MatchSingleTypedItem. Each step returns the empty stream on failure
 * or the frame itself on success. When a sub-match yields several frames, flatmap resumes the loop
 * through call, using a numeric label.
 */
using System;
using SCG = System.Collections.Generic;
using SC = System.Collections;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
  [Serializable]
  public class BindingFormSpecial : Property {
    public Flowable ExpandForm ( Sexp exp , Frame cframe, Environment env , Globals globals) {
      // wfeFunctorCheckExpression gives null unless exp is an If form; only its argument list (the
      // cdr) goes on to the binding code.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.If)) != null) {
        return ProcessBindings(((Compound)exp).cdr , cframe, env , globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable ProcessBindings ( Compound exp , Frame cframe, Environment env , Globals globals) {
      return ProcessBindingList(exp, exp , cframe, env , globals);
    }
    /// <summary>
    /// Leading items are consumed greedily and never retried, so an item that is both a modifier
    /// and a possible condition is always taken as a modifier.
    /// </summary>
    public Flowable ProcessBindingList ( Compound exp , Compound iseg , Frame cframe, Environment env , Globals globals) {
      Flowable tmp331;
      Frame tmp332=cframe;
      while(exp != Compound.nil) {
        if((tmp331=MatchLeadingKeyword(exp.car, tmp332, env , globals)) !=KStream.theEmptyStream) {
          exp=exp.cdr;
          if(tmp331.isSingletonStream()) {
            tmp332 = (Frame)tmp331.getHead();
            continue;
          } else {
            // With several frames, the rest of the list, iseg, env and globals are saved under
            // label 1, so call re-enters this loop once per frame.
            return tmp331.flatmap(new GenericInternalFunction(this , 1 , new Object[] {  exp , iseg , env , globals }));
          }
        }
        else {
          // For example, with arguments (m c b b2) where only m is a modifier, ParseBindingPair
          // receives (c b b2).
          return ParseBindingPair(exp, cframe, env , globals);
        }
      }
      // Reached only when every argument was a modifier; the empty list makes ParseBindingPair
      // fail.
      return ParseBindingPair(exp, cframe, env , globals);
    }
    public Flowable MatchLeadingKeyword ( Sexp exp , Frame cframe, Environment env , Globals globals) {
      if(!AMHelper.isType(RuleSymbols.RModifier, exp, env , globals)) {
        return KStream.theEmptyStream;
      }
      else return cframe;
    }
    /// <summary>
    /// The condition is bound before the second item is checked; if any later step fails, the empty
    /// stream is returned and the extended frame is dropped.
    /// </summary>
    public Flowable ParseBindingPair ( Compound exp , Frame cframe, Environment env , Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(RuleSymbols.Condition, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        if(!AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, ((Compound)exp).car, env , globals)) {
          return KStream.theEmptyStream;
        }
        exp=exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return ProcessSecondaryBindings(exp, exp , cframe, env , globals);
    }
    public Flowable ProcessSecondaryBindings ( Compound exp , Compound iseg , Frame cframe, Environment env , Globals globals) {
      Flowable tmp333;
      Frame tmp334=cframe;
      // Epair forms are consumed greedily as well, so if the last argument is an Epair form,
      // MatchSingleTypedItem receives an empty list and the whole match fails.
      while(exp != Compound.nil) {
        if((tmp333=EvaluateBindingTerm(exp.car, tmp334, env , globals)) !=KStream.theEmptyStream) {
          exp=exp.cdr;
          if(tmp333.isSingletonStream()) {
            tmp334 = (Frame)tmp333.getHead();
            continue;
          } else {
            return tmp333.flatmap(new GenericInternalFunction(this , 0 , new Object[] {  exp , iseg , env , globals }));
          }
        }
        else {
          return MatchSingleTypedItem(exp, cframe, env , globals);
        }
      }
      return MatchSingleTypedItem(exp, cframe, env , globals);
    }
    public Flowable EvaluateBindingTerm ( Sexp exp , Frame cframe, Environment env , Globals globals) {
      return MatchCheckedForm(exp, cframe, env , globals);
    }
    public Flowable MatchSingleTypedItem ( Compound exp , Frame cframe, Environment env , Globals globals) {
      // Exactly one item must remain: (b) can succeed, while () and (b x) fail.
      if(exp != Compound.nil && ((Compound)exp).cdr == Compound.nil) {
        if(!AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, ((Compound)exp).car, env , globals)) {
          return KStream.theEmptyStream;
        } else return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchCheckedForm ( Sexp exp , Frame cframe, Environment env , Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Epair)) != null) {
        return MatchTypedPair(((Compound)exp).cdr , cframe, env , globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchTypedPair ( Compound exp , Frame cframe, Environment env , Globals globals) {
      // Length 2 means the Epair form has two arguments; the first is accepted without a check and
      // only the second must be of type RBlockFinalizerRecursive.
      if(exp.Length() == 2) {
        exp=exp.cdr;
        if(!AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, ((Compound)exp).car, env , globals)) {
          return KStream.theEmptyStream;
        } else {
          exp=exp.cdr;
          return cframe;
        }
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Continuation entry used by flatmap: state holds exp, iseg, env and globals in that order,
    /// and arg is one frame from the stream; label 1 resumes the modifier loop, label 0 the Epair
    /// loop, and any other label returns null.
    /// </summary>
    public override Flowable call ( int label , object[] state , Sexp arg ) {
      Flowable rv = null;
      switch(label) {
        case 1: rv = ProcessBindingList(((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)arg) , ((Environment)(state[2])) , ((Globals)(state[3]))); break;
        case 0: rv = ProcessSecondaryBindings(((Compound)(state[0])) , ((Compound)(state[1])) , ((Frame)arg) , ((Environment)(state[2])) , ((Globals)(state[3]))); break;
      }
      return rv;
    }
    public BindingFormSpecial ( Environment e , Globals g ) {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.RBlockFinalizerRecursive;
      // Registers this instance in env under the same symbol that the nested isType checks in this
      // class ask for.
      this.env.defineVariable(RuleSymbols.RBlockFinalizerRecursive, this);
    }
    public override Flowable smatch ( Sexp exp , Environment env , Globals globals ) {
      Flowable result = null;
      // Matching starts from the empty frame, so Condition is the only binding this class adds.
      Frame newframe = PairFrame.nil;
      result = ExpandForm(exp, newframe, env , globals);
      return result;
    }
  }
}

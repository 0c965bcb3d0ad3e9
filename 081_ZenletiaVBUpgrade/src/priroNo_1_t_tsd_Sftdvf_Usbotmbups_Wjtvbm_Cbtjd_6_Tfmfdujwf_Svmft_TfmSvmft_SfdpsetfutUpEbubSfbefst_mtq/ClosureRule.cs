/*
 * Implements a numbered rule closure. In its case 0 it matches an argument list of exactly five
 * elements, binds the elements to named symbols in a fresh frame, and calls the
 * RecordsetsToDataReaders rule with them reordered. BuildFrame returns that frame, or the empty
 * stream when the length differs. apply adjoins the frame to the captured environment and hands it
 * to EvaluateWithBindings. On a mismatch, apply instead chooses a result from the shape of exp.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
  {
  /// <summary>
  /// The closure id selects the behaviour in apply, and getcopy keeps the id while switching to a
  /// new environment.
  /// </summary>
  [Serializable]
  public class ClosureRule : ClosureAtom {
    /// <summary>
    /// Binds elements by position. For (a b c d e) it gives Method=a, RsRef=b, ReadVar=c,
    /// Connection=d and Command=e. Any other length, such as four elements, yields
    /// KStream.theEmptyStream, which apply compares by reference as the no-match signal.
    /// </summary>
    public Flowable BuildFrame(Compound exp, Environment env, Globals globals) {
      Frame frame = PairFrame.nil;
      if(exp.Length() == 5) {
        frame = frame.addBinding(new Binding(RuleSymbols.MethodSymbol, (Flowable)exp.car)); exp = exp.cdr;
        frame = frame.addBinding(new Binding(RuleSymbols.RsRefSymbol, (Flowable)exp.car)); exp = exp.cdr;
        frame = frame.addBinding(new Binding(RuleSymbols.ReadVarSymbol, (Flowable)exp.car)); exp = exp.cdr;
        frame = frame.addBinding(new Binding(RuleSymbols.ConnectionSymbol, (Flowable)exp.car)); exp = exp.cdr;
        frame = frame.addBinding(new Binding(RuleSymbols.CommandSymbol, (Flowable)exp.car)); exp = exp.cdr;
        return frame;
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Reads the five bindings back and builds the argument list with Method moved from first to
    /// last. So (a b c d e) becomes (b c d e a) before RecordsetsToDataReadersSymbol's value is
    /// applied with a null expression.
    /// </summary>
    public Flowable EvaluateWithBindings(Environment env, Globals globals) {
      return env.lookupVariable(RuleSymbols.RecordsetsToDataReadersSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ReadVarSymbol).crossCons(env.lookupVariable(RuleSymbols.ConnectionSymbol).crossCons(env.lookupVariable(RuleSymbols.CommandSymbol).crossCons(env.lookupVariable(RuleSymbols.MethodSymbol).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
    }
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not kept; only the id and the environment passed to the base
    /// constructor are stored.
    /// </summary>
    public ClosureRule(int cid, Environment env, Globals globals) : base(env) {
      this.closureid = cid;
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable ret = null;
      Flowable mterm = null;
      int cid_ = this.closureid;
      // Only id 0 attempts the five-element match; for any other id mterm stays null.
      if(cid_ == 0) {
        mterm = BuildFrame(args, env, globals);
        if((object)mterm != (object)KStream.theEmptyStream) {
          ret = EvaluateWithBindings(env.adjoin((Frame)mterm.getHead()), globals);
        }
      }
      // Reached when the match failed. An exp that is the same object as CallXOperatorSymbol gives
      // an empty stream, any other SymbolAtom is returned as is, and anything else raises
      // OutOfTheLanguageException.
      if((object)mterm == (object)KStream.theEmptyStream) {
        if((object)exp == (object)RuleSymbols.CallXOperatorSymbol) {
          ret = KStream.theEmptyStream;
        }
        else if(exp is SymbolAtom) {
          ret = exp;
        }
        else {
          throw new OutOfTheLanguageException(exp);
        }
      }
    return ret;
    }
    /// <summary>
    /// Passing null for globals loses nothing, since the constructor does not store it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new ClosureRule(this.closureid, env, null);
    }
  }
}

/*
 * Decides whether an expression names one of nine numeric types (Byte, Short, Integer, Long,
 * Currency, Single, Double, DoubleValue or Decimal) by matching functor symbols from
 * SymbolCatalog, and answers with a stream of frames. Each Match method checks its functor and
 * then its argument list. It yields the incoming frame when that list is nil and the empty stream
 * otherwise. MatchNumericType tries Byte at once and chains the other eight through GenericPromise
 * labels 7 to 0, which call dispatches, each step interleaving one result with a promise of the
 * next. The constructor registers the instance in the environment under the VbNumericType symbol,
 * and smatch starts a match with an empty frame.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq{
  
  /// <summary>
  /// A property whose matcher accepts only zero-argument type forms; no branch binds a variable, so
  /// a success hands back the caller's frame unchanged.
  /// </summary>
  [System.Serializable]
  public class VbNumericTypeProperty : Property {
    
    /// <summary>
    /// Byte is matched eagerly and the rest wait behind label 7. Example: for an Integer form with
    /// no arguments, Byte and label 7 (Short) yield empty while label 6 yields the frame, so that
    /// frame appears in the interleaved stream.
    /// </summary>
    public Flowable MatchNumericType(Sexp exp,Frame cframe,Environment env,Globals globals){
      // Captured into the promise state so every deferred branch starts from the same frame Byte
      // was tried with.
      var startFrame = cframe ;
      Flowable val191934 = null ;
      
val191934 = MatchByte(exp, cframe, env, globals) ;
      // The state order is expression, frame, environment, globals; call casts state[0] to
      // state[3] back in that order, so both sides must change together.
      return val191934.interleave(new GenericPromise(this,7,new object[]{exp, startFrame, env, globals}));
    }
    
    /// <summary>
    /// The Try methods forward unchanged to the matching Match method; call reaches the type checks
    /// only through them.
    /// </summary>
    public Flowable TryDecimal(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchDecimal(exp, cframe, env, globals);
    }
    
    public Flowable TryDoubleValue(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchDoubleValue(exp, cframe, env, globals);
    }
    
    public Flowable TryDouble(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchDouble(exp, cframe, env, globals);
    }
    
    public Flowable TrySingle(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchSingle(exp, cframe, env, globals);
    }
    
    public Flowable TryCurrency(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchCurrency(exp, cframe, env, globals);
    }
    
    public Flowable TryLong(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchLong(exp, cframe, env, globals);
    }
    
    public Flowable TryInteger(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchInteger(exp, cframe, env, globals);
    }
    
    public Flowable TryShort(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchShort(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches a Decimal form; the functor check and the argument check must both pass.
    /// </summary>
    public Flowable MatchDecimal(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      // A null result from the helper gives the empty stream; otherwise exp is replaced by the
      // result, which is cast to Compound so its cdr, the argument list, can be checked.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDecimal)) != null){
        return MatchDecimalArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    /// <summary>
    /// Only the nil list counts, so a Decimal form written with any argument fails and yields the
    /// empty stream.
    /// </summary>
    public Flowable MatchDecimalArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        // The frame itself is returned as the success, unchanged because nothing is bound.
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchDoubleValue(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDoubleValue)) != null){
        return MatchDoubleValueArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchDoubleValueArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same two-step shape as MatchDecimal, keyed on the Double functor, which is separate from the
    /// DoubleValue functor above.
    /// </summary>
    public Flowable MatchDouble(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDouble)) != null){
        return MatchDoubleArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchDoubleArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same shape again for the Single functor; a Single with arguments fails in MatchSingleArgs.
    /// </summary>
    public Flowable MatchSingle(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSingle)) != null){
        return MatchSingleArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchSingleArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchCurrency(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCurrency)) != null){
        return MatchCurrencyArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchCurrencyArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same shape for the Long functor, tried in the chain after Integer and before Currency.
    /// </summary>
    public Flowable MatchLong(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLong)) != null){
        return MatchLongArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchLongArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchInteger(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null){
        return MatchIntegerArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchIntegerArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchShort(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpShort)) != null){
        return MatchShortArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchShortArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Byte is the only check MatchNumericType runs directly rather than through a promise.
    /// </summary>
    public Flowable MatchByte(Sexp exp,Frame cframe,Environment env,Globals globals){
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpByte)) != null){
        return MatchByteArgs(((Compound)exp).cdr, cframe, env, globals);
      }else{
        return KStream.theEmptyStream;
      }
      
    }
    
    public Flowable MatchByteArgs(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp == Compound.nil){
        return cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Resumes the chain for a deferred label. Each label runs one type check with the saved state
    /// and interleaves it with a promise of the next lower label, so the order after Byte is Short,
    /// Integer, Long, Currency, Single, Double, DoubleValue, Decimal.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable retVal=null;
      switch(label){
        case 7:
          retVal = TryShort((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,6,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 6:
          retVal = TryInteger((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,5,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 5:
          retVal = TryLong((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,4,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 4:
          retVal = TryCurrency((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,3,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 3:
          retVal = TrySingle((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,2,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 2:
          retVal = TryDouble((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,1,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 1:
          retVal = TryDoubleValue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this,0,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 0:
          // Label 0 ends the chain, so Decimal is returned without a further promise; adding a
          // type means giving it a new label and linking it from a neighbouring case.
          retVal = TryDecimal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
      }
      return retVal;
    }
    
    /// <summary>
    /// Sets env, globals and type, which this class does not declare and so come from Property. It
    /// then binds this instance under VbNumericType in the given environment, so constructing it is
    /// enough to make the property reachable by that symbol.
    /// </summary>
    public VbNumericTypeProperty(Environment e, Globals g){
      env = e;
      globals = g;
      type = SymbolCatalog.VbNumericType;
      env.defineVariable(SymbolCatalog.VbNumericType, this);
    }
  
    /// <summary>
    /// Entry point for a match: no frame is passed in, so matching always starts from
    /// PairFrame.nil.
    /// </summary>
    public override Flowable smatch(Sexp exp,Environment env,Globals globals){
      Flowable retVal=null;
      // Because no branch binds anything, a success returns this same empty frame.
      var emptyFrame = PairFrame.nil;

      retVal = MatchNumericType(exp,emptyFrame,env,globals);
      
      return retVal;
    }
    
  }
}

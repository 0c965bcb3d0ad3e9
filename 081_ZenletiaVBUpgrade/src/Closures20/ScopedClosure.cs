using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures20 {
/// <summary>
/// Runtime class for the closures <code>d-B1: (?xs1 t)<br/>
/// </code> and <code>p-B1: (?xps1 t)<br/>
/// </code>.
/// Closure Factory number in d-file:3<br/>
/// Closure Factory number in p-file:6
/// </summary>
[Serializable()]
public class ScopedClosure : ClosureAtom {
  /// <summary>
  /// Constructs a closure processor.
  /// </summary>
  /// <param name="cid">A number frequently used in optimizations in this class.</param>
  /// <param name="env">An environment inherited from the parent.</param>
  /// <param name="globals">Global values of the interpreter.</param>
  public int closureid = 0;
  public ScopedClosure(int cid, Environment env, Globals globals):base(env){
    closureid = cid;
  }

  /// <summary>
  /// Evaluates the closure's body and returns a Flowable object,
  /// either a stream or an s-expression.
  /// </summary>
  /// <param name="args">Arguments passed to the closure.</param>
  /// <param name="exp">Expression that made the closure call,
  /// used to annotate the resulting structure.
  /// If no annotation is explicitly used in the language, nothing is
  /// done with it.</param>
  /// <param name="globals">Global values of the interpreter.</param>
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    // Unpacking of arguments for closure

    Flowable rv = null;
    Flowable mv = null;
    // closureid selects which pattern this instance matches; only the values 0 to 3 are handled,
    // and any other id leaves rv null.
    switch (closureid) {
      case 3 :
        // XS1.
        mv = this.BindThreeArguments(args, this.env, globals);
        if (mv != KStream.theEmptyStream) {
          // Adding of unpacked variables to local arg block
          if (exp != UpgradeSymbols.Callxoperator) {
            // Îž31, no need to reification
            rv = this.CombineThreeArguments(this.env.adjoin((Frame) mv.getHead()), globals);
          }
          else {
          // Îž30, reification called
            var arg22 = this;
            // This label must equal the case in call that rebuilds the body for this pattern.
            var arg20 = 3;
            var arg15 = new Object[1]{globals};
            // With reification every match frame is mapped through call with label 3, so all
            // alternatives reach the result stream.
            rv = mv.flatmap(new GenericInternalFunction(arg22, arg20, arg15));
          }
        }
        
        break;
      case 2 :
        // XP1.
        mv = this.MapSegmentEntry(args, this.env, globals);
        if (mv != KStream.theEmptyStream) {
          // Adding of unpacked variables to local arg block
          if (exp != UpgradeSymbols.Callxoperator) {
            // Îž29, no need to reification
            rv = this.AppendSegmentResults(this.env.adjoin((Frame) mv.getHead()), globals);
          }
          else {
          // Îž28, reification called
            var arg27 = this;
            // Label 2 selects AppendSegmentResults when call resumes.
            var arg25 = 2;
            var arg16 = new Object[1]{globals};
            rv = mv.flatmap(new GenericInternalFunction(arg27, arg25, arg16));
          }
        }
        
        break;
      case 1 :
        // Tt1.
        mv = this.BindTwoArguments(args, this.env, globals);
        if (mv != KStream.theEmptyStream) {
          // Adding of unpacked variables to local arg block
          // Îž27, no need to reification
          rv = this.BuildPairList(this.env.adjoin((Frame) mv.getHead()), globals);
        }
        
        break;
      case 0 :
        // UC.
        mv = this.BindOneArgument(args, this.env, globals);
        if (mv != KStream.theEmptyStream) {
          // Adding of unpacked variables to local arg block
          // Îž26, no need to reification
          rv = this.LookupSingleArgument(this.env.adjoin((Frame) mv.getHead()), globals);
        }
         break;
      }

    // A failed match never raises here except as a last resort: a reified call gets the empty
    // stream, a plain symbol comes back unchanged, and any other expression is rejected as outside
    // the language.
    if (mv == KStream.theEmptyStream){
      if (exp == UpgradeSymbols.Callxoperator){
        rv = KStream.theEmptyStream;
      } else {
        if (exp is SymbolAtom){
          rv = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
    }
    return rv;
  }

  /// <summary>
  /// Resumes a delayed call identified by its label.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg) {
    Flowable rv = null;
    switch (label) {
      case 3 :
        // Labels 3 and 2 finish a reified call: each frame yielded by the match stream is adjoined
        // to the closure environment before the body is built.
        InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
        rv = this.CombineThreeArguments(InternalFunction.addjoinresult,
                                        (Globals) state[0]);
        break;
      case 2 :
        InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
        rv = this.AppendSegmentResults(InternalFunction.addjoinresult,
                                       (Globals) state[0]);
        break;
      case 1 :
        // Label 1 resumes the segment search one element further on, so state[0].cdr skips the
        // position already tried; state must hold exactly {exp, iseg, tframe, env, globals} in
        // that order, as packed by MapSegment.
        rv = this.MapSegment(((Compound) state[0]).cdr,
                             (Compound) state[1],
                             (Frame) state[2],
                             (Environment) state[3],
                             (Globals) state[4]);
        break;
      case 0 :
        // Label 0 resumes after one operand has matched; arg is the frame that match produced, and
        // state[0] is the list of remaining arguments that become the trailing segment.
        rv = this.BindSegment((Compound) state[0],
                              (Frame) arg,
                              (Environment) state[1],
                              (Globals) state[2]);
        break;
    }
    return rv;
  }

  /// <summary>
  /// for &lt;optional-xa*-segment-variable 
  ///       non-optional-xa*-pattern-variable&gt;
  /// </summary>
  public Flowable BindThreeArguments(Compound exp,Environment env, 
                                             Globals globals){
    // Three leading arguments are required; fewer than three produce the empty stream, and
    // everything after the third, possibly nothing, becomes Rest.
    Frame cframe = PairFrame.nil;
    // First pattern is a plain variable.
    if (exp != Compound.nil) {
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1,
                                             (Flowable) exp.car));
      exp = exp.cdr;
    } else {
      return KStream.theEmptyStream;
    }
    		   
    // Second pattern is a plain variable.					
    if (exp != Compound.nil) {						
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2,
                                             (Flowable) exp.car));
      exp = exp.cdr;
    } else {
      return KStream.theEmptyStream;
    }
        
    // Third pattern is a plain variable; the rest is a segment.
    if (exp != Compound.nil) {
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type3,
                                             (Flowable) exp.car));
      exp = exp.cdr;
    } else {
      return KStream.theEmptyStream;
    }
    // BindRestSegment always succeeds, so once three arguments are present the match cannot fail.
    return BindRestSegment(exp, exp, cframe,env,globals);
  }


  /// <summary>
  /// Ω29
  /// </summary>
  public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe,
                            Environment env, Globals globals){
    return cframe.addBinding(new Binding(UpgradeSymbols.Rest, 
                                         new SegmentAtom(exp,
                                                         Compound.nil)));
  }
  
  /// <summary>
  /// Ω28
  /// </summary>
  //Closure factory Number:6
  public Flowable CombineThreeArguments(Environment env, Globals globals){
    // The result nests two HighestNumericType applications, the inner one over (Type1 Type2) and
    // the outer one over (inner Type3 . Rest); for arguments (a b c d) this gives
    // HighestNumericType(HighestNumericType(a b) c d).
    return env.lookupVariable(UpgradeSymbols.HighestNumericType).
              apply(env.lookupVariable(UpgradeSymbols.
                      HighestNumericType).
                        apply(env.lookupVariable(UpgradeSymbols.
                                                    Type1).
                                    crossCons(env.lookupVariable(UpgradeSymbols.
                                                                      Type2).
                                                crossCons(Compound.nil)),
                                  null,
                                  globals).
                          crossCons(env.lookupVariable(UpgradeSymbols.Type3).
                                      crossCons(env.lookupVariable(UpgradeSymbols.
                                                                      Rest).
                                                    crossAppend(Compound.nil))),
                null,
                globals);
  }

  /// <summary>
  /// for &lt;optional-xca* 
  ///       non-optional-xca*-pattern-variable&gt;

  /// </summary>
  public Flowable MapSegmentEntry(Compound exp,Environment env, 
                                             Globals globals){
    Frame cframe = PairFrame.nil;
    return MapSegment(exp, exp, cframe,env,globals);
  }

  /// <summary>
  /// Ω23
  /// </summary>
  //Closure factory Number:6
  public Flowable MapSegment(Compound exp, Compound iseg, Frame cframe,
                                    Environment env, Globals globals){
    Frame tframe = cframe;
    
    Flowable stresult = null;
    // The segment atom is shared and mutated by setEnd, so S1 always covers iseg up to the current
    // position; with arguments (a b c) and a match at c, S1 is (a b).
    var sattom = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, sattom));
    while (exp != Compound.nil) {
      // Only the element at the split point is tested here; the elements after it are bound later
      // as S2 through label 0.
      stresult = FlatMapExpressions(exp, cframe, env, globals);
      if (stresult != KStream.theEmptyStream) {
        var arg6 = this;
        var arg4 = 1;
        // tframe is the frame without S1, so the resumed search rebinds S1 from scratch instead of
        // stacking a second binding.
        var arg3 = new Object[5]{exp, iseg, tframe, env, globals};
        // Interleaving the first successful match with a promise of later ones yields all split
        // points lazily, earliest split first.
        return stresult.interleave(new GenericPromise(arg6,
                                                      arg4,
                                                      arg3));
      }
      exp = exp.cdr;
      sattom.setEnd(exp);
    }
    // After the loop exp is nil, so this call always returns the empty stream; the pattern needs
    // at least one matching element.
    return FlatMapExpressions(exp, cframe, env, globals);
  }

  /// <summary>
  /// Ω24
  /// </summary>
  //Closure factory Number:5
  public Flowable FlatMapExpressions(Compound exp, Frame cframe, Environment env, 
                           Globals globals) {
    if (exp != Compound.nil) {
      var arg22 = this;
      var arg4 = this.ExtractOperands(exp.car, cframe, env, globals);
      var arg17 = 0;
      var arg15 = new Object[3]{exp.cdr, env, globals};
      return arg4.
               flatmap(new GenericInternalFunction(arg22,
                                                   arg17,
                                                   arg15));
    }
    else
      return KStream.theEmptyStream;
  }
  /// <summary>
  /// for &lt;optional-xa* 
  ///       non-optional-xa*-pattern-variable&gt;
  /// </summary>
  public Flowable BindSegment(Compound exp, Frame cframe, Environment env, 
                            Globals globals){
    return BindSegmentRest(exp, exp, cframe, env, globals);
  }
  
  /// <summary>
  /// Ω21
  /// </summary>
  public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe,
                            Environment env, Globals globals){
    return cframe.addBinding(new Binding(UpgradeSymbols.S2, 
                                         new SegmentAtom(exp,
                                                         Compound.nil)));
  }

  /// <summary>
  /// Ω22
  /// </summary>
  //Closure factory Number:6
  public Flowable AppendSegmentResults(Environment env, Globals globals){
    // S1, then the result of AmpInteger called with no arguments, then the elements of S2 are
    // spliced into a single argument list for HighestNumericType.
    return env.lookupVariable(UpgradeSymbols.HighestNumericType).
      apply(env.lookupVariable(UpgradeSymbols.S1).
        crossAppend(env.lookupVariable(UpgradeSymbols.AmpInteger).
                      apply(Compound.nil, 
                            null,
                            globals).
    crossCons(env.lookupVariable(UpgradeSymbols.S2).
              crossAppend(Compound.nil))),
            null,
            globals);
  }


  /// <summary>
  /// Ω14
  /// </summary>
  //Closure factory Number:3
  public Flowable ExtractOperands(Sexp exp, 
                          Frame cframe,                       
                          Environment env, 
                          Globals globals){
    // The element must be a call whose functor is AmpBoolean; the helper returns null when it is
    // not.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null) {
      return CheckEndOfOperands(((Compound) exp).cdr, cframe, env, globals);
    }
    else {
      return KStream.theEmptyStream;
    }
  }
  
  /// <summary>
  /// Ω15
  /// </summary>
  public Flowable CheckEndOfOperands(Compound exp, Frame cframe,
                          Environment env, 
                          Globals globals){
    // The AmpBoolean call matches only when it has no operands; any operand rejects it.
    if (exp == Compound.nil) {
      return cframe;
    }
    else {
      return KStream.theEmptyStream;
    }
  }
  
  /// <summary>
  /// for &lt;optional-tca* optional-xta*-pattern-variable 
  ///      non-optional-xca*-pattern-variable&gt;
  /// </summary>
  public Flowable BindTwoArguments(Compound exp,Environment env, 
                                             Globals globals){
    Frame cframe = PairFrame.nil;

    // Exactly two arguments are accepted; Length is checked first so that neither cdr step can run
    // past the end of the list.
    if (exp.Length() == 2) {
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type1,
                                             (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2,
                                             (Flowable) exp.car));
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Ω25
  /// </summary>
  public Flowable BuildPairList(Environment env, Globals globals){
    // Each of the two types is expanded on its own by ExpandTypeDefaultProps before both results
    // are passed as a pair to HighestNumericType2.
    return env.lookupVariable(UpgradeSymbols.HighestNumericType2).
      apply(env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps).
              apply(env.lookupVariable(UpgradeSymbols.Type1).
                      crossCons(Compound.nil),
                    null,
                    globals).
              crossCons(env.lookupVariable(UpgradeSymbols.ExpandTypeDefaultProps).
                          apply(env.lookupVariable(UpgradeSymbols.Type2).
                                  crossCons(Compound.nil),
                                null,
                                globals).
                            crossCons(Compound.nil)),
            null,
            globals);
  }

  



  /// <summary>
  /// for &lt;optional-nxca* 
  ///       ca*-pattern-variable-plus-one optional-xca&gt; (SIMPLE CASE)
  /// </summary>
  public Flowable BindOneArgument(Compound exp,Environment env, 
                                             Globals globals){
    Frame cframe = PairFrame.nil;

    
    // Exactly one argument: an empty list or a list of two or more arguments does not match.
    if (exp != Compound.nil && exp.cdr == Compound.nil) {						
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type,
                                             (Flowable) exp.car));
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  
  /// <summary>
  /// Ω27
  /// </summary>
  //Closure factory Number:2UC
  public Flowable LookupSingleArgument(Environment env, Globals globals){
    return env.lookupVariable(UpgradeSymbols.Type);
  }

  /// <summary>
  /// Returns a copy of this closure bound to the given environment.
  /// </summary>
  public override ClosureAtom getcopy(Environment env){
    // The copy keeps closureid so it matches the same pattern against the new environment.
    return new ScopedClosure(closureid, env, null);
  }
}
}

/*
 * Implements four rewrite rules, selected by closureid, that match the single argument expression
 * against a PlusMarker pattern, bind its parts into a frame, check number guards, and build a new
 * expression that SimplifyArithmeticExpression reduces. Each match step returns a stream of
 * frames, and KStream.theEmptyStream means no match. Steps chain through flatmap by giving
 * GenericInternalFunction this object, a numeric label and a small state array. call dispatches on
 * those same labels, so the labels and state layouts in call must stay in step with the places
 * that create them. When no frame matches, apply returns the empty stream for CallXOperator,
 * returns exp itself when it is a symbol, and throws otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {

  /// <summary>
  /// Rule closure whose closureid, from 0 to 3, chooses which of the four pattern rules apply runs.
  /// The environment given to the constructor is the one every match frame is adjoined to before
  /// building.
  /// </summary>
  [Serializable]
  public class QueryClosure2 : ClosureAtom {

    /// <summary>
    /// Resumes a chained step: label names the continuation that was created, and state holds what
    /// that step saved. Labels 10, 6, 5 and 3 build the final expression for closureid 3, 2, 1 and
    /// 0. Labels 9 and 2 continue a two-part match, and 0, 1, 4, 7 and 8 are guard filters. Any
    /// other label returns null.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg) {
      Flowable __result = null;
      Environment addjoinresult;
      switch(label) {
        case 10: 
          
          // Adjoins the frame at the head of arg to this closure's env and also stores the result
          // in the static InternalFunction.addjoinresult, so the builder sees that one match's C1
          // and C2 bindings.
          addjoinresult = InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          __result = BuildNestedMatch(addjoinresult,(Globals)state[0]);
          break;
        case 9: 
          
          // Second half of the closureid 3 match. arg is a frame that already holds C1, and state
          // holds the remaining argument list, env and globals, saved by MatchArguments in that
          // order.
          __result = BindFirstArgument(
                        (Compound)state[0],(Frame)arg,
                        (Environment)state[1],
                        (Globals)state[2]);
          break;
        case 8: 
          
          // Guard filter created by ResolveMatch. A guard value other than Globals.FALSE keeps the
          // saved match frame in state[0], while FALSE drops it by returning the empty stream
          // directly.
          if(arg!=Globals.FALSE)  {
            __result =  (Flowable)state[0] ;
          }
          else  {
            return KStream.theEmptyStream ;
          }
          break;
        case 7: 
          
          // Same filter for the guard values of ResolveAlternateMatch.
          if(arg!=Globals.FALSE)  {
            __result =  (Flowable)state[0] ;
          }
          else  {
            return KStream.theEmptyStream ;
          }
          break;
        case 6: 
          
          // Builds the closureid 2 result for one matched frame.
          addjoinresult = InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          __result = BuildSequenceMatch(addjoinresult,(Globals)state[0]);
          break;
        case 5: 
          
          // Builds the closureid 1 result for one matched frame.
          addjoinresult = InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          __result = BuildBindingMatch(addjoinresult,(Globals)state[0]);
          break;
        case 4: 
          
          // Same filter for the guard values of ResolveBinding.
          if(arg!=Globals.FALSE)  {
            __result =  (Flowable)state[0] ;
          }
          else  {
            return KStream.theEmptyStream ;
          }
          break;
        case 3: 
          
          // Builds the closureid 0 result for one matched frame.
          addjoinresult = InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          __result = BuildAlternativeMatch(addjoinresult,(Globals)state[0]);
          break;
        case 2: 
          
          // Continues ParseAlternativeBody after the MinusMarker head has matched. state holds the
          // rest of the PlusMarker arguments, env and globals, and arg is the frame with Exp1 and
          // C1 bound.
          __result = ParseAlternativeRest(
                        (Compound)state[0],(Frame)arg,
                        (Environment)state[1],
                        (Globals)state[2]);
          break;
        case 1: 
          
          // Same filter for the C2 guard values of ResolveAlternative.
          if(arg!=Globals.FALSE)  {
            __result =  (Flowable)state[0] ;
          }
          else  {
            return KStream.theEmptyStream ;
          }
          break;
        case 0: 
          
          // Same filter for the C1 guard values of ResolveAlternativePair.
          if(arg!=Globals.FALSE)  {
            __result =  (Flowable)state[0] ;
          }
          else  {
            return KStream.theEmptyStream ;
          }
          break;
        default: break;
      } return __result;
    }

    /// <summary>
    /// Runs the rule chosen by closureid on args. Without CallXOperator, only the first matching
    /// frame is used and the result is built directly. With CallXOperator, every matching frame is
    /// mapped through call with the rule's build label, so the result is a stream with one built
    /// expression per match.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Flowable __result=null;
      Flowable tmpA = null;
      
      switch(closureid) {
        case 3: 
          // For closureid 3, args must hold one PlusMarker form with exactly two arguments, and
          // IsNumber must not give FALSE for either. For example, arguments 2 and 3 bind C1 = 2
          // and C2 = 3, and the result is PlusOp applied to them, then simplified.
          tmpA = StartMatch(args,env,globals) ;
          if(tmpA != KStream.theEmptyStream)  {
            // Eager path: only the head frame of the match stream is adjoined and built.
            if(exp!=SymbolCatalog.CallXOperator)  {
              __result= BuildNestedMatch(env.adjoin((Frame)tmpA.getHead()),globals);
            }
            
            else  {
              // Lazy path: label 10 routes each frame back to call, which adjoins it and calls
              // BuildNestedMatch.
              Flowable tmpB = tmpA ;
              QueryClosure2 tmpC = this;
              int label = 10;
              object[] tmpEnv = new object[1];
              tmpEnv[0]=globals;
              __result=tmpB.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpC,label,tmpEnv));
            }
          } //end nonempty check
          break;
        case 2: 
          // For closureid 2, matches a PlusMarker form whose second argument is a one-argument
          // MinusMarker form, binding Exp1 and Exp2 with no guard.
          tmpA = ParseSequence(args,env,globals) ;
          if(tmpA != KStream.theEmptyStream)  {
            if(exp!=SymbolCatalog.CallXOperator)  {
              __result= BuildSequenceMatch(env.adjoin((Frame)tmpA.getHead()),globals);
            }
            
            else  {
              Flowable tmpB = tmpA ;
              QueryClosure2 tmpC = this;
              int label = 6;
              object[] tmpEnv = new object[1];
              tmpEnv[0]=globals;
              __result=tmpB.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpC,label,tmpEnv));
            }
          } //end nonempty check
          break;
        case 1: 
          // For closureid 1, matches a two-argument PlusMarker form. Exp1 is bound to the first
          // argument and CSymbol to the second, which must pass MatchBindingResult.
          tmpA = ParseBinding(args,env,globals) ;
          if(tmpA != KStream.theEmptyStream)  {
            if(exp!=SymbolCatalog.CallXOperator)  {
              __result= BuildBindingMatch(env.adjoin((Frame)tmpA.getHead()),globals);
            }
            
            else  {
              Flowable tmpB = tmpA ;
              QueryClosure2 tmpC = this;
              int label = 5;
              object[] tmpEnv = new object[1];
              tmpEnv[0]=globals;
              __result=tmpB.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpC,label,tmpEnv));
            }
          } //end nonempty check
          break;
        case 0: 
          // For closureid 0, matches a PlusMarker form whose first argument is a two-argument
          // MinusMarker form giving Exp1 and C1, and whose second argument is C2. Both C1 and C2
          // must pass IsNumber.
          tmpA = ParseAlternatives(args,env,globals) ;
          if(tmpA != KStream.theEmptyStream)  {
            if(exp!=SymbolCatalog.CallXOperator)  {
              __result= BuildAlternativeMatch(env.adjoin((Frame)tmpA.getHead()),globals);
            }
            
            else  {
              Flowable tmpB = tmpA ;
              QueryClosure2 tmpC = this;
              int label = 3;
              object[] tmpEnv = new object[1];
              tmpEnv[0]=globals;
              __result=tmpB.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpC,label,tmpEnv));
            }
          } //end nonempty check
          break;
      }
      // No match: CallXOperator yields an empty stream, a symbol exp is returned unchanged, and
      // any other exp raises OutOfTheLanguageException. An id outside 0 to 3 leaves tmpA null, so
      // this block is skipped and null is returned.
      if(tmpA==KStream.theEmptyStream)  {
        if(exp==SymbolCatalog.CallXOperator)
          __result= KStream.theEmptyStream;
        else if(exp is SymbolAtom)
          __result= exp;
        else
          throw new OutOfTheLanguageException(exp);
      }
      return __result;
    }

    /// <summary>
    /// Rule selector read by apply; getcopy carries it into copies.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored; only cid and the base environment are kept.
    /// </summary>
    public QueryClosure2 (int cid,Environment env,Globals globals): base(env) {
        closureid = cid;
    }

    /// <summary>
    /// Copies the rule into a new environment and keeps closureid. globals is passed as null
    /// because the constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new QueryClosure2(closureid,env,null);}
    
    /// <summary>
    /// Accepts only a one-element argument list. nil, or a list with a second element, falls
    /// through to the empty stream. Matching starts from the empty PairFrame.nil.
    /// </summary>
    public Flowable StartMatch (Compound exp,Environment env,Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return MatchOperator(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// wfeFunctorCheckExpression gives a non-null expression when __exp has the PlusMarker functor,
    /// and its cdr is the argument list. Any other shape fails with the empty stream.
    /// </summary>
    public Flowable MatchOperator (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.PlusMarker);
      
      if(exp!=null)  {
       return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the first argument to C1 and filters it through the IsNumber guard. For each surviving
    /// frame, it resumes at label 9 with the rest of the arguments. An empty argument list fails.
    /// </summary>
    public Flowable MatchArguments (Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp!=Compound.nil)  {
        Flowable tmp1 = ResolveAlternateMatch(
                  BindAlternateVariable(exp.car,cframe,env,globals),
                  env,globals);
        QueryClosure2 tmp2 = this;
        int tmp3 = 9;
        // The order here must match the casts in call's label 9: rest of the list, then env, then
        // globals.
        object[] tmp4 = new object[3];
        tmp4[0]=exp.cdr;
        
        tmp4[1]=env;
        
        tmp4[2]=globals;
        
        return tmp1.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmp2,tmp3,tmp4));
      }
      
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Turns a candidate frame into a filtered stream, evaluating the guard with the frame's
    /// bindings visible. An empty guard result drops the frame, a single non-FALSE value keeps it,
    /// and a single FALSE drops it. A stream of several values is filtered value by value through
    /// label 7, so the frame can appear once for each non-FALSE value.
    /// </summary>
    public Flowable ResolveAlternateMatch (Flowable matchresult,Environment env,Globals globals) {
      if(matchresult==KStream.theEmptyStream)  {
        return KStream.theEmptyStream;
      }
      Flowable checktmpfail = null;
      // The cast is valid because matchresult came from BindAlternateVariable, which returns the
      // extended frame.
      checktmpfail=MatchAlternateEmpty(env.adjoin((Frame)matchresult),globals);
      if(checktmpfail==KStream.theEmptyStream)  {
        checktmpfail=KStream.theEmptyStream;
      }
      
      else if(checktmpfail.isSingletonStream()) {
        if(!(checktmpfail==Globals.FALSE))  {
          checktmpfail=matchresult;
        }
        
        else  {
          checktmpfail= KStream.theEmptyStream;
        }
      }
      
      else  {
        Flowable tmpA = checktmpfail;
        QueryClosure2 tmpB = this;
        int label = 7;
        object[] tmpEnv = new object[1];
        tmpEnv[0]=matchresult;
        checktmpfail=tmpA.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpB,label,tmpEnv));
      }
      return checktmpfail;
    }
    
    /// <summary>
    /// Adds a C1 binding for exp and returns the extended frame as the match stream. This step
    /// never fails, so any rejection comes from the guard.
    /// </summary>
    public Flowable BindAlternateVariable (Sexp exp,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.C1,
                  (Flowable)exp
              )
            );
      return cframe;
    }
    
        /// <summary>
        /// Guard: applies the function bound to IsNumber to a one-element list holding C1's value.
        /// </summary>
        public Flowable MatchAlternateEmpty (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.IsNumber).apply (
             env.lookupVariable (SymbolCatalog.C1)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }

    /// <summary>
    /// Requires exactly one remaining argument, so the PlusMarker form must have exactly two
    /// arguments. That argument is bound to C2 and checked with IsNumber.
    /// </summary>
    public Flowable BindFirstArgument (Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ResolveMatch(
                  BindPatternVariable(exp.car,cframe,env,globals),
                  env,globals);
      }
      return KStream.theEmptyStream;
    }


    /// <summary>
    /// Same decision as ResolveAlternateMatch, using MatchEmptyPattern as the guard and label 8 for
    /// guard streams with several values.
    /// </summary>
    public Flowable ResolveMatch (Flowable matchresult,Environment env,Globals globals) {
      if(matchresult==KStream.theEmptyStream)  {
        return KStream.theEmptyStream;
      }
      Flowable checktmpfail = null;
      checktmpfail=MatchEmptyPattern(env.adjoin((Frame)matchresult),globals);
      if(checktmpfail==KStream.theEmptyStream)  {
        checktmpfail=KStream.theEmptyStream;
      }
      
      else if(checktmpfail.isSingletonStream()) {
        if(!(checktmpfail==Globals.FALSE))  {
          checktmpfail=matchresult;
        }
        
        else  {
          checktmpfail= KStream.theEmptyStream;
        }
      }
      
      else  {
        Flowable tmpA = checktmpfail;
        QueryClosure2 tmpB = this;
        int label = 8;
        object[] tmpEnv = new object[1];
        tmpEnv[0]=matchresult;
        checktmpfail=tmpA.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpB,label,tmpEnv));
      }
      return checktmpfail;
    }
    
    /// <summary>
    /// Adds a C2 binding for exp; like the C1 binder, this step never fails.
    /// </summary>
    public Flowable BindPatternVariable (Sexp exp,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.C2,
                  (Flowable)exp
              )
            );
      return cframe;
    }
    
        /// <summary>
        /// Guard: applies IsNumber to a one-element list holding C2's value.
        /// </summary>
        public Flowable MatchEmptyPattern (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.IsNumber).apply (
             env.lookupVariable (SymbolCatalog.C2)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }
    /// <summary>
    /// Applies PlusOp to (C1 C2) and passes that result as the single argument of
    /// SimplifyArithmeticExpression. Every name is looked up in env, so env must be the
    /// frame-adjoined environment built in apply or call.
    /// </summary>
    public Flowable BuildNestedMatch (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.SimplifyArithmeticExpression).apply (
             env.lookupVariable (SymbolCatalog.PlusOp)
             .apply (env.lookupVariable (SymbolCatalog.C1)
             .crossCons(env.lookupVariable (SymbolCatalog.C2)
             .crossCons((Flowable)Compound.nil)), 
            null ,globals)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }

    /// <summary>
    /// Entry for closureid 2, with the same one-element rule as StartMatch.
    /// </summary>
    public Flowable ParseSequence (Compound exp,Environment env,Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ParseSequenceItem(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires the PlusMarker functor and passes on its argument list; any other shape gives the
    /// empty stream.
    /// </summary>
    public Flowable ParseSequenceItem (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.PlusMarker);
      
      if(exp!=null)  {
       return ParseSequenceBody(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the first PlusMarker argument to Exp1, then requires exactly one more argument, which
    /// must be a MinusMarker form. For example, x and a MinusMarker form of y give Exp1 = x and
    /// Exp2 = y, while three arguments fail.
    /// </summary>
    public Flowable ParseSequenceBody (Compound exp,Frame cframe,Environment env,Globals globals) {
     
      if(exp!=Compound.nil)  {
        cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.Exp1,
                  (Flowable)exp.car
              )
            );
        exp=(Compound)exp.cdr;
      }
      else  {
        return KStream.theEmptyStream;
      }
      
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ParseSequenceTail(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The second PlusMarker argument must carry the MinusMarker functor.
    /// </summary>
    public Flowable ParseSequenceTail (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.MinusMarker);
      
      if(exp!=null)  {
       return BindSequenceTail(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The MinusMarker form must have exactly one argument, which is bound to Exp2. The extended
    /// frame is the result.
    /// </summary>
    public Flowable BindSequenceTail (Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        cframe=cframe.addBinding(
                new Binding(
                    SymbolCatalog.Exp2,
                    (Flowable)exp.car
                )
              );
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies the function bound to MinusMarker, the same symbol that ParseSequenceTail tests as a
    /// functor, to (Exp1 Exp2), then simplifies the result.
    /// </summary>
    public Flowable BuildSequenceMatch (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.SimplifyArithmeticExpression).apply (
             env.lookupVariable (SymbolCatalog.MinusMarker).apply (
             env.lookupVariable (SymbolCatalog.Exp1).crossCons(
             env.lookupVariable (SymbolCatalog.Exp2)
             .crossCons((Flowable)Compound.nil)), 
            null ,globals)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }

    /// <summary>
    /// Entry for closureid 1, with the same one-element rule as StartMatch.
    /// </summary>
    public Flowable ParseBinding (Compound exp,Environment env,Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ParseBindingItem(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires the PlusMarker functor; any other shape gives the empty stream.
    /// </summary>
    public Flowable ParseBindingItem (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.PlusMarker);
      
      if(exp!=null)  {
       return ParseBindingBody(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds Exp1 to the first argument and requires exactly one more. That argument is bound to
    /// CSymbol and checked by MatchBindingResult through ResolveBinding.
    /// </summary>
    public Flowable ParseBindingBody (Compound exp,Frame cframe,Environment env,Globals globals) {
     
      if(exp!=Compound.nil)  {
        cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.Exp1,
                  (Flowable)exp.car
              )
            );
        exp=(Compound)exp.cdr;
      }
      else  {
        return KStream.theEmptyStream;
      }
      
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ResolveBinding(
                  BindBindingVariable(exp.car,cframe,env,globals),
                  env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same decision as ResolveAlternateMatch, using MatchBindingResult as the guard and label 4
    /// for guard streams with several values.
    /// </summary>
    public Flowable ResolveBinding (Flowable matchresult,Environment env,Globals globals) {
      if(matchresult==KStream.theEmptyStream)  {
        return KStream.theEmptyStream;
      }
      Flowable checktmpfail = null;
      checktmpfail=MatchBindingResult(env.adjoin((Frame)matchresult),globals);
      if(checktmpfail==KStream.theEmptyStream)  {
        checktmpfail=KStream.theEmptyStream;
      }
      
      else if(checktmpfail.isSingletonStream()) {
        if(!(checktmpfail==Globals.FALSE))  {
          checktmpfail=matchresult;
        }
        
        else  {
          checktmpfail= KStream.theEmptyStream;
        }
      }
      
      else  {
        Flowable tmpA = checktmpfail;
        QueryClosure2 tmpB = this;
        int label = 4;
        object[] tmpEnv = new object[1];
        tmpEnv[0]=matchresult;
        checktmpfail=tmpA.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpB,label,tmpEnv));
      }
      return checktmpfail;
    }
    
        /// <summary>
        /// Returns Globals.FALSE when the first value of IsNumber on CSymbol is FALSE. Otherwise it
        /// returns the stream from LessThanOp applied to CSymbol and
        /// VisualBasicNameTable.QuoteSymbol, so the comparison runs only for values that IsNumber
        /// accepts.
        /// </summary>
        public Flowable MatchBindingResult (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.IsNumber).apply (
             env.lookupVariable (SymbolCatalog.CSymbol)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            ).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable (SymbolCatalog.LessThanOp).apply (
             env.lookupVariable (SymbolCatalog.CSymbol)
             .crossCons(((Sexp)VisualBasicNameTable.QuoteSymbol).crossCons((Flowable)Compound.nil)), 
            null ,globals
            )
          ;
           
      }
    
    /// <summary>
    /// Adds a CSymbol binding for exp; this step never fails.
    /// </summary>
    public Flowable BindBindingVariable (Sexp exp,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.CSymbol,
                  (Flowable)exp
              )
            );
      return cframe;
    }
    
        /// <summary>
        /// Applies MinusMarker to Exp1 and the result of MinusOp on CSymbol alone, then simplifies.
        /// A PlusMarker form of e and c is thus rebuilt as a MinusMarker form of e and MinusOp of
        /// c.
        /// </summary>
        public Flowable BuildBindingMatch (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.SimplifyArithmeticExpression).apply (
             env.lookupVariable (SymbolCatalog.MinusMarker).apply (
             env.lookupVariable (SymbolCatalog.Exp1).crossCons(
             env.lookupVariable (SymbolCatalog.MinusOp).apply (
             env.lookupVariable (SymbolCatalog.CSymbol)
             .crossCons((Flowable)Compound.nil), 
            null ,globals)
             .crossCons((Flowable)Compound.nil)), 
            null ,globals)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }
    /// <summary>
    /// Entry for closureid 0, with the same one-element rule as StartMatch.
    /// </summary>
    public Flowable ParseAlternatives (Compound exp,Environment env,Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ParseAlternativeItem(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires the PlusMarker functor; any other shape gives the empty stream.
    /// </summary>
    public Flowable ParseAlternativeItem (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.PlusMarker);
      
      if(exp!=null)  {
       return ParseAlternativeBody(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first argument must match ParseAlternativeHead. For each frame that step yields, label 2
    /// resumes ParseAlternativeRest with the remaining arguments, env and globals, in that order.
    /// </summary>
    public Flowable ParseAlternativeBody (Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp!=Compound.nil)  {
        Flowable tmp1 = ParseAlternativeHead(exp.car,cframe,env,globals);
        QueryClosure2 tmp2 = this;
        int tmp3 = 2;
        object[] tmp4 = new object[3];
        tmp4[0]=exp.cdr;
        
        tmp4[1]=env;
        
        tmp4[2]=globals;
        
        return tmp1.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmp2,tmp3,tmp4));
      }
      
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires exactly one remaining argument. It is bound to C2 in the frame that already holds
    /// Exp1 and C1, then checked with IsNumber.
    /// </summary>
    public Flowable ParseAlternativeRest (Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ResolveAlternative(
                  BindAlternativeVariable(exp.car,cframe,env,globals),
                  env,globals);
      }
      return KStream.theEmptyStream;
    }


    /// <summary>
    /// Same decision as ResolveAlternateMatch, using MatchAlternativeFirst on C2 and label 1 for
    /// guard streams with several values.
    /// </summary>
    public Flowable ResolveAlternative (Flowable matchresult,Environment env,Globals globals) {
      if(matchresult==KStream.theEmptyStream)  {
        return KStream.theEmptyStream;
      }
      Flowable checktmpfail = null;
      checktmpfail=MatchAlternativeFirst(env.adjoin((Frame)matchresult),globals);
      if(checktmpfail==KStream.theEmptyStream)  {
        checktmpfail=KStream.theEmptyStream;
      }
      
      else if(checktmpfail.isSingletonStream()) {
        if(!(checktmpfail==Globals.FALSE))  {
          checktmpfail=matchresult;
        }
        
        else  {
          checktmpfail= KStream.theEmptyStream;
        }
      }
      
      else  {
        Flowable tmpA = checktmpfail;
        QueryClosure2 tmpB = this;
        int label = 1;
        object[] tmpEnv = new object[1];
        tmpEnv[0]=matchresult;
        checktmpfail=tmpA.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpB,label,tmpEnv));
      }
      return checktmpfail;
    }
    
    /// <summary>
    /// Adds a C2 binding for exp; this step never fails.
    /// </summary>
    public Flowable BindAlternativeVariable (Sexp exp,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.C2,
                  (Flowable)exp
              )
            );
      return cframe;
    }
    
        /// <summary>
        /// Guard: applies IsNumber to a one-element list holding C2's value.
        /// </summary>
        public Flowable MatchAlternativeFirst (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.IsNumber).apply (
             env.lookupVariable (SymbolCatalog.C2)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }
    
    /// <summary>
    /// The first PlusMarker argument must carry the MinusMarker functor.
    /// </summary>
    public Flowable ParseAlternativeHead (Sexp __exp,Frame cframe,Environment env,Globals globals) {
     Sexp exp=null ;
     exp= WfeHelper.wfeFunctorCheckExpression(__exp,SymbolCatalog.MinusMarker);
      
      if(exp!=null)  {
       return ParseAlternativePair(((Compound)exp).cdr,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds Exp1 to the first argument of the MinusMarker form and requires exactly one more,
    /// which is bound to C1 and checked with IsNumber. For example, a MinusMarker form of x and 4
    /// gives Exp1 = x and C1 = 4.
    /// </summary>
    public Flowable ParseAlternativePair (Compound exp,Frame cframe,Environment env,Globals globals) {
     
      if(exp!=Compound.nil)  {
        cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.Exp1,
                  (Flowable)exp.car
              )
            );
        exp=(Compound)exp.cdr;
      }
      else  {
        return KStream.theEmptyStream;
      }
      
      if(exp==Compound.nil || exp.cdr!=Compound.nil)  {
       
      }
      else  {
        return ResolveAlternativePair(
                  BindAlternativePair(exp.car,cframe,env,globals),
                  env,globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same decision as ResolveAlternateMatch, using MatchAlternativePair on C1 and label 0 for
    /// guard streams with several values.
    /// </summary>
    public Flowable ResolveAlternativePair (Flowable matchresult,Environment env,Globals globals) {
      if(matchresult==KStream.theEmptyStream)  {
        return KStream.theEmptyStream;
      }
      Flowable checktmpfail = null;
      checktmpfail=MatchAlternativePair(env.adjoin((Frame)matchresult),globals);
      if(checktmpfail==KStream.theEmptyStream)  {
        checktmpfail=KStream.theEmptyStream;
      }
      
      else if(checktmpfail.isSingletonStream()) {
        if(!(checktmpfail==Globals.FALSE))  {
          checktmpfail=matchresult;
        }
        
        else  {
          checktmpfail= KStream.theEmptyStream;
        }
      }
      
      else  {
        Flowable tmpA = checktmpfail;
        QueryClosure2 tmpB = this;
        int label = 0;
        object[] tmpEnv = new object[1];
        tmpEnv[0]=matchresult;
        checktmpfail=tmpA.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)tmpB,label,tmpEnv));
      }
      return checktmpfail;
    }
    
    /// <summary>
    /// Adds a C1 binding for exp; this step never fails.
    /// </summary>
    public Flowable BindAlternativePair (Sexp exp,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(
              new Binding(
                  SymbolCatalog.C1,
                  (Flowable)exp
              )
            );
      return cframe;
    }
    
        /// <summary>
        /// Guard: applies IsNumber to a one-element list holding C1's value.
        /// </summary>
        public Flowable MatchAlternativePair (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.IsNumber).apply (
             env.lookupVariable (SymbolCatalog.C1)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }
    /// <summary>
    /// Applies PlusMarker to Exp1 and to MinusOp of (C2 C1), then simplifies. Take a PlusMarker
    /// form whose arguments are a MinusMarker form of x and 4, then 10: this gives Exp1 = x, C1 = 4
    /// and C2 = 10, and the new form is PlusMarker of x and MinusOp applied to (10 4).
    /// </summary>
    public Flowable BuildAlternativeMatch (Environment env,Globals globals) {
        
      return env.lookupVariable (SymbolCatalog.SimplifyArithmeticExpression).apply (
             env.lookupVariable (SymbolCatalog.PlusMarker).apply (
             env.lookupVariable (SymbolCatalog.Exp1).crossCons(
             env.lookupVariable (SymbolCatalog.MinusOp).apply (
             env.lookupVariable (SymbolCatalog.C2).crossCons(
             env.lookupVariable (SymbolCatalog.C1)
             .crossCons((Flowable)Compound.nil)), 
            null ,globals)
             .crossCons((Flowable)Compound.nil)), 
            null ,globals)
             .crossCons((Flowable)Compound.nil), 
            null ,globals
            );
           
      }
  }
}

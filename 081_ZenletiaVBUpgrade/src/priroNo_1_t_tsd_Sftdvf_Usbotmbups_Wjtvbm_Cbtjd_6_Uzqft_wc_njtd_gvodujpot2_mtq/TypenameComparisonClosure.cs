/*
 * Matches Kablok s-expressions against fixed call shapes and chooses one of four rules by
 * closureid. Rules 3 and 2 pull a bound parameter P out of nested call and param-list shapes. Rule
 * 1 reports any single argument as unexpected and returns it. Rule 0 returns TRUE when a call's
 * function resolves to StrCompName and its first parameter is a call passing IsVbaTypenamePattern.
 * Each Match method peels one layer of a Compound list and threads a Frame of bindings forward, or
 * returns the empty stream to reject. Checked steps resume through GenericInternalFunction objects
 * whose labels select the matching case in call, and apply finally evaluates a body in env
 * adjoined with the resulting frame.
 */
using System;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
  /// <summary>
  /// Besides the inherited env, the only per-instance state is closureid, which getcopy carries
  /// into a new environment.
  /// </summary>
  [Serializable]
  public class TypenameComparisonClosure : ClosureAtom
  {
    
    
        /// <summary>
        /// Starts from an empty frame and accepts args only when they hold exactly one element. The
        /// test !(exp == nil || exp.cdr != nil) is true just for a one-item list, so both () and (a
        /// b) give the empty stream; the same test recurs throughout this class.
        /// </summary>
        public Flowable MatchUcaseTypenameArgs (Compound exp, Environment env, Globals globals)  {
            Frame cframe = PairFrame.nil;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchUcaseTypenameCall( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by
        /// CallAtom, and its cdr is the call's parts after the functor.
        /// </summary>
        public Flowable MatchUcaseTypenameCall (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null) {
            return  MatchUcaseTypenameCallParts( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// The call's first part must have type UcaseOrLcaseIdentifier in this env but is not
        /// bound. After it there must be exactly one more part, which has to be a ParamList.
        /// </summary>
        public Flowable MatchUcaseTypenameCallParts (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(exp == Compound.nil) {
            
                        return KStream.theEmptyStream;

              }
                    if(!AMHelper.isType(LispSymbols.UcaseOrLcaseIdentifier, exp.car, env, globals)) {
                        return KStream.theEmptyStream;
              }
            exp = exp.cdr;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchUcaseTypenameParamList( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchUcaseTypenameParamList (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null) {
            return  MatchUcaseTypenameParams( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// The outer param list must hold exactly one parameter, and that parameter must itself be
        /// a call.
        /// </summary>
        public Flowable MatchUcaseTypenameParams (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchUcaseInnerCall( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchUcaseInnerCall (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null) {
            return  MatchUcaseInnerCallParts( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// Binds Typename to the inner call's head without any condition check, unlike the rule 0
        /// path, which runs CheckTypenamePattern. Exactly one ParamList must follow.
        /// </summary>
        public Flowable MatchUcaseInnerCallParts (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(exp == Compound.nil) {
            
                        return KStream.theEmptyStream;

              }
                    cframe = cframe.addBinding(new Binding(LispSymbols.Typename, exp.car));
            exp = exp.cdr;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchUcaseInnerParamList( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchUcaseInnerParamList (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null) {
            return  MatchUcaseInnerParams( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// On success the frame itself is returned as the match stream. For (CallAtom U
        /// (ParamListAtom (CallAtom T (ParamListAtom x)))) the frame ends up holding Typename=T and
        /// P=x.
        /// </summary>
        public Flowable MatchUcaseInnerParams (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                            cframe = cframe.addBinding(new Binding(LispSymbols.P, exp.car));
                return  cframe;
              }
            
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// Returns the value bound to P, so rule 3 yields the innermost argument of the nested
        /// call.
        /// </summary>
        public Flowable UcaseTypenameBody (Environment env, Globals globals)  {
            return env.lookupVariable(LispSymbols.P);

        }
    
        /// <summary>
        /// Rule 2 matches the same shape as rule 3's inner call, but at top level and with no type
        /// test on the head. For example, (CallAtom T (ParamListAtom x)) binds Typename=T and P=x.
        /// </summary>
        public Flowable MatchSingleCallArgs (Compound exp, Environment env, Globals globals)  {
            Frame cframe = PairFrame.nil;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchSingleCall( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchSingleCall (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null) {
            return  MatchSingleCallParts( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchSingleCallParts (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(exp == Compound.nil) {
            
                        return KStream.theEmptyStream;

              }
                    cframe = cframe.addBinding(new Binding(LispSymbols.Typename, exp.car));
            exp = exp.cdr;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchSingleCallParamList( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchSingleCallParamList (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null) {
            return  MatchSingleCallParams( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchSingleCallParams (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                            cframe = cframe.addBinding(new Binding(LispSymbols.P, exp.car));
                return  cframe;
              }
            
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// Returns P, the single parameter of the matched call.
        /// </summary>
        public Flowable SingleCallBody (Environment env, Globals globals)  {
            return env.lookupVariable(LispSymbols.P);

        }
    
        /// <summary>
        /// Any single argument matches and is bound to Expr; its shape is not checked.
        /// </summary>
        public Flowable MatchUnexpectedArgs (Compound exp, Environment env, Globals globals)  {
            Frame cframe = PairFrame.nil;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                            cframe = cframe.addBinding(new Binding(LispSymbols.Expr, exp.car));
                return  cframe;
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable UnexpectedBody (Environment env, Globals globals)  {
                              // Applies the ReportErrorToConsole value to the list
                              // (UnexpectedExpressionMessage expr). forceAllSolutions drives that
                              // call's stream to completion before the expression is returned
                              // unchanged.
                              env.lookupVariable(LispSymbols.ReportErrorToConsole).apply(ConversionConstants.UnexpectedExpressionMessage.crossCons(env.lookupVariable(LispSymbols.Expr).crossCons(Compound.nil)), null, globals).forceAllSolutions();
        return env.lookupVariable(LispSymbols.Expr);
        }
    
        public Flowable MatchStrcompArgs (Compound exp, Environment env, Globals globals)  {
            Frame cframe = PairFrame.nil;
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchStrcompCall( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchStrcompCall (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null) {
            return  MatchStrcompCallParts( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// Binds the call's head as StrcompFunc and filters it through CheckStrcompFunction. Each
        /// surviving frame then goes, with the remaining parts, to call's case 4, which is
        /// MatchStrcompRest.
        /// </summary>
        public Flowable MatchStrcompCallParts (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(exp != Compound.nil) {
            
                        return CheckStrcompFunction(BindStrcompFunc(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));

              }
                    return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// After the function, the call must have exactly one more part, a ParamList.
        /// </summary>
        public Flowable MatchStrcompRest (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchStrcompParamList( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchStrcompParamList (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null) {
            return  MatchStrcompParams( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// The first parameter must match MatchTypenameCall, and each frame it yields continues
        /// through case 3 into MatchStrcompClassName with the remaining parameters. Params (TC, C,
        /// a, b) bind Typename and P from TC, ClassName=C and Comptype=segment (a b). Params (TC,
        /// C) leave Comptype an empty segment, and params (TC) alone fail.
        /// </summary>
        public Flowable MatchStrcompParams (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(exp != Compound.nil) {
            
                        return MatchTypenameCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));

              }
                    return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// At least one parameter must follow the typename call; it becomes ClassName.
        /// </summary>
        public Flowable MatchStrcompClassName (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(exp == Compound.nil) {
            
                        return KStream.theEmptyStream;

              }
                    cframe = cframe.addBinding(new Binding(LispSymbols.ClassName, exp.car));
            exp = exp.cdr;
                        return MatchStrcompComptype(exp, exp, cframe, env, globals);

        }
    
        public Flowable MatchStrcompComptype (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)  {
            // Always succeeds: the whole remainder, possibly nil, is wrapped as a single
            // SegmentAtom bound to Comptype.
            return cframe = cframe.addBinding(new Binding(LispSymbols.Comptype, new SegmentAtom(exp, Compound.nil)));

        }
    
        public Flowable MatchTypenameCall (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null) {
            return  MatchTypenameCallParts( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// Binds the call's head as Typename and keeps it only if IsVbaTypenamePattern accepts it.
        /// Accepted frames resume through case 2, which is MatchTypenameRest.
        /// </summary>
        public Flowable MatchTypenameCallParts (Compound exp, Frame cframe, Environment env, Globals globals)  {
                              if(exp != Compound.nil) {
            
                        return CheckTypenamePattern(BindTypename(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));

              }
                    return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// After the typename head there must be exactly one ParamList.
        /// </summary>
        public Flowable MatchTypenameRest (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return  MatchTypenameParamList( exp.car,  cframe, env, globals);
              }
            
            return KStream.theEmptyStream;

        }
    
        public Flowable MatchTypenameParamList (Sexp exp, Frame cframe, Environment env, Globals globals)  {
                              if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null) {
            return  MatchTypenameParams( ((Compound)exp).cdr,  cframe,  env,  globals);
              }
                      
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// The typename call must take exactly one parameter, which is bound to P.
        /// </summary>
        public Flowable MatchTypenameParams (Compound exp, Frame cframe, Environment env, Globals globals)  {
                                  if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                            cframe = cframe.addBinding(new Binding(LispSymbols.P, exp.car));
                return  cframe;
              }
            
            return KStream.theEmptyStream;

        }
    
        /// <summary>
        /// The frame from BindTypename serves both as the bindings for evaluating the condition and
        /// as the value passed on. A single non-FALSE answer keeps the frame, while FALSE or no
        /// answer drops it. A stream of several answers is filtered one by one in case 1, which
        /// yields the frame once for each non-FALSE answer.
        /// </summary>
        public Flowable CheckTypenamePattern (Flowable matchresult, Environment env, Globals globals)  {
                              if(matchresult == KStream.theEmptyStream) {
            
                        return KStream.theEmptyStream;

              }
                    Flowable jmatchresult = null;
            // matchresult is the Frame built by BindTypename, hence the cast through object before
            // adjoining it to env.
            jmatchresult = IsVbaTypenameCondition(env.adjoin((Frame)(object) matchresult), globals);
                              if(jmatchresult == KStream.theEmptyStream) {
                jmatchresult = KStream.theEmptyStream;
              } else {
            
                                  if(jmatchresult.isSingletonStream()) {
                      if(jmatchresult != Globals.FALSE) {
                    jmatchresult = matchresult;
                  } else {
                    jmatchresult = KStream.theEmptyStream;
                  }
                } else {
                    jmatchresult = jmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, matchresult));
                }
              }return jmatchresult;

        }
    
        /// <summary>
        /// Applies the IsVbaTypenamePattern value to the one-element list (Typename).
        /// </summary>
        public Flowable IsVbaTypenameCondition (Environment env, Globals globals)  {
            return env.lookupVariable(LispSymbols.IsVbaTypenamePattern).apply(env.lookupVariable(LispSymbols.Typename).crossCons(Compound.nil), null, globals);
        }
    
        public Flowable BindTypename (Sexp exp, Frame cframe, Environment env, Globals globals)  {
            cframe = cframe.addBinding(new Binding(LispSymbols.Typename, exp));
            return cframe;
        }
    
        /// <summary>
        /// Uses the same filtering scheme as CheckTypenamePattern, but on the StrcompFunc binding
        /// and continuing through case 0.
        /// </summary>
        public Flowable CheckStrcompFunction (Flowable matchresult, Environment env, Globals globals)  {
                              if(matchresult == KStream.theEmptyStream) {
            
                        return KStream.theEmptyStream;

              }
                    Flowable jmatchresult = null;
            jmatchresult = IsStrcompCondition(env.adjoin((Frame)(object) matchresult), globals);
                              if(jmatchresult == KStream.theEmptyStream) {
                jmatchresult = KStream.theEmptyStream;
              } else {
            
                                  if(jmatchresult.isSingletonStream()) {
                      if(jmatchresult != Globals.FALSE) {
                    jmatchresult = matchresult;
                  } else {
                    jmatchresult = KStream.theEmptyStream;
                  }
                } else {
                    jmatchresult = jmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
                }
              }return jmatchresult;

        }
    
        public Flowable IsStrcompCondition (Environment env, Globals globals)  {
            // Gets StrcompFunc's complete name by applying GetCompleteName, executed against
            // SymbolTableData. It then applies EqualP to that name and StrCompName, and
            // CheckStrcompFunction reads the resulting stream.
            return env.lookupVariable(LispSymbols.EqualP).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.StrcompFunc).crossCons(Compound.nil), null, globals).crossCons(ConversionConstants.StrCompName.crossCons(Compound.nil)), null, globals);
        }
    
        public Flowable BindStrcompFunc (Sexp exp, Frame cframe, Environment env, Globals globals)  {
            cframe = cframe.addBinding(new Binding(LispSymbols.StrcompFunc, exp));
            return cframe;
        }
    
        /// <summary>
        /// Returns TRUE whatever was bound, so rule 0 acts as a yes/no test on the expression's
        /// shape.
        /// </summary>
        public Flowable StrcompTypenameBody (Environment env, Globals globals)  {
            return Globals.TRUE;

        }
            /// <summary>
            /// globals is not stored; getcopy passes null for it.
            /// </summary>
            public TypenameComparisonClosure(int cid, Environment env, Globals globals) : base(env) { 
	     this.closureid = cid; 
	}

      
      /// <summary>
      /// Resumes work deferred through GenericInternalFunction. label picks the step, state holds
      /// the extra arguments given when the continuation was built, and arg is the streamed value,
      /// either a frame or a condition answer.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;


              switch (label)
              {
                      case 7: 
{
// Cases 7, 6 and 5 run a body once per match frame when apply streams its results. The frame in
// arg is adjoined to env and stored in the static InternalFunction.addjoinresult before the body
// reads it, and state[0] is the Globals.
InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());result = UcaseTypenameBody(InternalFunction.addjoinresult, (Globals)state[0]);}
              break;
              case 6: 
{
InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());result = SingleCallBody(InternalFunction.addjoinresult, (Globals)state[0]);}
              break;
              case 5: 
{
InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());result = StrcompTypenameBody(InternalFunction.addjoinresult, (Globals)state[0]);}
              break;

              // Cases 4, 3 and 2 resume a match after a checked step. arg is the frame so far, and
              // state holds the unmatched remainder, env and globals, in the order they were
              // handed to GenericInternalFunction.
              case 4: 
  return MatchStrcompRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
              case 3: 
  return MatchStrcompClassName((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
              case 2: 
  return MatchTypenameRest((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
              case 1: 

{
// Cases 1 and 0 filter one condition answer: any value except FALSE yields the frame saved in
// state[0], and FALSE yields the empty stream.
if(arg != Globals.FALSE) {

                        result = (Flowable) state[0];

              } else {
                        return KStream.theEmptyStream;

              }}
              break;
              case 0: 

{
if(arg != Globals.FALSE) {

                        result = (Flowable) state[0];

              } else {
                        return KStream.theEmptyStream;

              }}
              break;
              
              }
              return result;

      }
      /// <summary>
      /// Selects the rule in apply: 3 the nested Ucase typename call, 2 the single call, 1 the
      /// unexpected expression, and 0 the strcomp test.
      /// </summary>
      public int closureid = 0;
        /// <summary>
        /// exp works as a mode flag. When it is Callxoperator, every match frame is streamed
        /// through the body via call; otherwise only the first frame's body is evaluated directly.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable lmatchresult = null;
      if(closureid == 3) {
                        lmatchresult = MatchUcaseTypenameArgs(args, env, globals);
                              if(lmatchresult != KStream.theEmptyStream) {
                                  if(exp != LispSymbols.Callxoperator) {
            
                        result = UcaseTypenameBody(env.adjoin((Frame)(object) lmatchresult.getHead()), globals);

              } else {
            
                        result = lmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));

              }
              }} else if(closureid == 2) {
                        lmatchresult = MatchSingleCallArgs(args, env, globals);
                              if(lmatchresult != KStream.theEmptyStream) {
                                  if(exp != LispSymbols.Callxoperator) {
            
                        result = SingleCallBody(env.adjoin((Frame)(object) lmatchresult.getHead()), globals);

              } else {
            
                        result = lmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, globals));

              }
              }} else if(closureid == 1) {
                        lmatchresult = MatchUnexpectedArgs(args, env, globals);
                              if(lmatchresult != KStream.theEmptyStream) {
            
                        // Rule 1 has no Callxoperator branch and always reports using the first
                        // frame.
                        result = UnexpectedBody(env.adjoin((Frame)(object) lmatchresult.getHead()), globals);

              }} else if(closureid == 0) {
                        lmatchresult = MatchStrcompArgs(args, env, globals);
                              if(lmatchresult != KStream.theEmptyStream) {
                                  if(exp != LispSymbols.Callxoperator) {
            
                        result = StrcompTypenameBody(env.adjoin((Frame)(object) lmatchresult.getHead()), globals);

              } else {
            
                        result = lmatchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));

              }
              }}
// With no match, Callxoperator mode yields the empty stream and a SymbolAtom exp is returned as
// the result. Any other exp throws OutOfTheLanguageException carrying exp.
if(lmatchresult == KStream.theEmptyStream) {
      if(exp == LispSymbols.Callxoperator) {
            return KStream.theEmptyStream;

      } else if(exp is SymbolAtom) {
            return exp;

      } else {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);

      }
}return result;

          }
      /// <summary>
      /// The copy keeps the same closureid, so it applies the same rule within the given
      /// environment.
      /// </summary>
      public override ClosureAtom getcopy( Environment env) {
              return new TypenameComparisonClosure(this.closureid, env, null);
          }
  }
}

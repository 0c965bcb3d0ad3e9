/*
 * Implements three rewrite rules chosen by an integer id. Each rule binds its arguments to the
 * Expr and Type variables in a fresh frame and returns an empty stream when the arguments do not
 * fit. The rule then evaluates a body in the closure's environment extended by that frame. Rule 1
 * also requires the head of the first argument to match a constructor template whose only tail
 * element is the dynamic keyword; the stream steps it continues with come back through call using
 * labels 0 to 2. When no binding is found, apply decides the fallback from the expression it was
 * given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures20
{ 
    [Serializable]
    public class MatchRuleClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule run by apply; only 0, 1 and 2 are handled, and any other value leaves
        /// the result null.
        /// </summary>
        public int closureid=0;

        public MatchRuleClosure(int cid,Environment env, Globals globals):base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Rebinds the same rule id to a new environment; the constructor does not use its globals
        /// argument, so passing null loses nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env){
            return new MatchRuleClosure(closureid, env, null);
        }

        #region Apply
        /// <summary>
        /// Binds the arguments for the selected rule, then runs that rule's body in env adjoined
        /// with the first solution frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
          Flowable resultval = null;
          Flowable matchresult = null;


          switch (closureid){
            case 2:
              matchresult = BindPairArguments(args, env, globals);
              // The frame from BindPairArguments is returned directly as a Flowable, so getHead is
              // expected to yield that frame itself.
              if (matchresult != KStream.theEmptyStream){
                resultval = DefineAndApplyFunction(env.adjoin((Frame)matchresult.getHead()), globals);
              }
              break;
            case 1:
              matchresult = ExpandHeadAndContinue(args, env, globals);
              if (matchresult != KStream.theEmptyStream){
                // Outside the Callx operator only the first binding frame is used; under Callx
                // every frame is mapped through call label 2, so all solutions are produced.
                if (exp != UpgradeSymbols.Callxoperator){
                  resultval = ApplyWithCrossCons(env.adjoin((Frame)matchresult.getHead()), globals);
                }else{
                  resultval = matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                }
              }
              break;
            case 0:
              matchresult = BindPairFrame(args, env, globals);
              if (matchresult != KStream.theEmptyStream)
                resultval = LookupEnvironmentValue(env.adjoin((Frame)matchresult.getHead()), globals);
              break;
          }
          // With no binding, Callx yields no solutions, a bare symbol evaluates to itself, and any
          // other expression is rejected with an exception.
          if (matchresult == KStream.theEmptyStream){
            if (exp == UpgradeSymbols.Callxoperator){
              resultval=KStream.theEmptyStream;
            }else if (exp is SymbolAtom ) {
              resultval=exp;
            }else {
              throw new OutOfTheLanguageException(exp);
            }
          }
          return resultval;
        }
        #endregion

        #region Call
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects created in this class; the
        /// label picks the step and state carries the values captured when the step was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg){
            Flowable retVal=null;
                switch(label){
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before the cast is applied, so that value is
                    // shared across calls.
                    case 2:InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                        retVal=ApplyWithCrossCons(InternalFunction.addjoinresult,(Globals)state[0]);
                         break;
                    // State holds the remaining arguments, the environment and the globals
                    // captured in ExpandHeadAndContinue; arg is the frame that already has Expr
                    // bound.
                    case 1:retVal=BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                         break;
                    // Acts as a filter: any match answer other than FALSE keeps the captured
                    // frame, and FALSE drops it.
                    case 0:if(arg!=Globals.FALSE){
                            retVal=(Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                         break;
                }
                return retVal;
        }
        #endregion

        #region Evaluator's Methods
            /// <summary>
            /// Exactly two arguments are required, bound first to Type and then to Expr; for (T E)
            /// the frame is Type=T, Expr=E, and any other length gives the empty stream.
            /// </summary>
            public Flowable BindPairArguments(Compound exp,Environment env,Globals globals){
              Frame frame=PairFrame.nil;
              if(exp.Length()==(2)){
              frame=frame.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)(exp.car)));
              exp=exp.cdr;
              frame=frame.addBinding(new Binding(UpgradeSymbols.Expr,(Flowable)(exp.car)));
              exp=exp.cdr;
              return frame;}else {
              return KStream.theEmptyStream;
              }
            }
        #endregion

        #region Phase Methods
            /// <summary>
            /// Defines Ret as the fully forced result of ForceType on (Type Expr), then returns
            /// ForceDynamicToType applied to (Ret Type).
            /// </summary>
            public Flowable DefineAndApplyFunction(Environment env,Globals globals){
              ((Sexp)env.defineVariable(UpgradeSymbols.Ret,(env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.Expr).crossCons(((Compound)(Compound.nil)))),null,globals)))).forceAllSolutions();
              return env.lookupVariable(UpgradeSymbols.ForceDynamicToType).apply(env.lookupVariable(UpgradeSymbols.Ret).crossCons(env.lookupVariable(UpgradeSymbols.Type).crossCons(((Compound)(Compound.nil)))),null,globals);
            }
        #endregion

        #region Evaluator's Methods
            /// <summary>
            /// Binds Expr to the first argument and keeps the frame only if its head matches the
            /// template; each surviving frame then binds Type from the rest. For (E T) this yields
            /// Expr=E, Type=T.
            /// </summary>
            public Flowable ExpandHeadAndContinue(Compound exp,Environment env,Globals globals){
              Frame frame=PairFrame.nil;
              if(exp!=(Compound.nil)){
              return ProcessMatchResult(AddMatchBinding(exp.car,frame,env,globals),env,globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));}else {
              return KStream.theEmptyStream;
              }
            }
            public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals){
              // Passes only when exactly one argument remains; nil, or a list with a second
              // element, gives the empty stream.
              if(!((Compound)(exp)==(Compound.nil)||!(((Compound)(exp)).cdr==(Compound.nil)))){
              cframe=cframe.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)(exp.car)));
              return cframe;}else {
              return KStream.theEmptyStream;
              }
            }
            /// <summary>
            /// Turns the TRUE/FALSE answer of the template match into the candidate frame or the
            /// empty stream. A non-singleton answer is filtered element by element through call
            /// label 0.
            /// </summary>
            public Flowable ProcessMatchResult(Flowable matchresult,Environment env,Globals globals){
              Flowable resultval=null;
              if(matchresult==KStream.theEmptyStream)
              {
                  return KStream.theEmptyStream;
              }
              resultval=null;
              resultval=MatchInEnvironment(env.adjoin((Frame)matchresult),globals);
              if(resultval==KStream.theEmptyStream)
              {
                  resultval=KStream.theEmptyStream;
              }
              else if(resultval.isSingletonStream())
              {
                if(resultval!=Globals.FALSE)
                {
                    resultval=matchresult;
                }
                else
                {
                    resultval=KStream.theEmptyStream;
                }
              }
              else
              {
                resultval=resultval.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
              }
              return resultval;
            }
            public Flowable MatchInEnvironment(Environment env,Globals globals){
              return MatchHeadAgainstPattern(env,globals);
            }
            public Flowable AddMatchBinding(Sexp exp,Frame cframe,Environment env,Globals globals){
              cframe=cframe.addBinding(new Binding(UpgradeSymbols.Expr,(Flowable)(exp)));
              return cframe;
            }
            /// <summary>
            /// Matches the head of Expr with a TemplateMatcher through the Sch matcher; any
            /// non-empty match stream counts as TRUE, and otherwise the result is FALSE.
            /// </summary>
            public Flowable MatchHeadAgainstPattern(Environment env,Globals globals){
              Sexp head=env.lookupVariable(UpgradeSymbols.Expr).getHead();
              Flowable matchresult=null;
              Frame cframe=PairFrame.nil;
              if((matchresult=(((new MatchSchArgs().apply(new SchMatcherFuncList((new TemplateMatcher(env)),null),head,cframe,env,globals))).flatmap(new SchMatcherInternalFunction(UpgradeSymbols.Sch,new SchMatcherFuncList((new TemplateMatcher(env)),null),head,env))))!=KStream.theEmptyStream)
              {
              return Globals.TRUE;}{
              matchresult=PairFrame.nil;
              return Globals.FALSE;
              }
            }
            /// <summary>
            /// Computes ToRes on (Type) and passes (Expr result) to the KeywordCast function.
            /// </summary>
            public Flowable ApplyWithCrossCons(Environment env,Globals globals){
              return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(((Compound)(Compound.nil))),null,globals).crossCons(((Compound)(Compound.nil)))),null,globals);
            }
            /// <summary>
            /// Binds the two arguments in the opposite order from BindPairArguments: for (E T) the
            /// frame is Expr=E, Type=T.
            /// </summary>
            public Flowable BindPairFrame(Compound exp,Environment env,Globals globals){
              Frame frame=PairFrame.nil;
              if(exp.Length()==(2)){
              frame=frame.addBinding(new Binding(UpgradeSymbols.Expr,(Flowable)(exp.car)));
              exp=exp.cdr;
              frame=frame.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)(exp.car)));
              exp=exp.cdr;
              return frame;}else {
              return KStream.theEmptyStream;
              }
            }
            /// <summary>
            /// Rule 0 simply returns whatever Expr is bound to, so the Type argument is bound but
            /// not used.
            /// </summary>
            public Flowable LookupEnvironmentValue(Environment env,Globals globals){
              return env.lookupVariable(UpgradeSymbols.Expr);
            }
        #endregion

        /// <summary>
        /// Template used by MatchHeadAgainstPattern; it keeps the incoming frame unchanged on
        /// success and adds no bindings.
        /// </summary>
        [Serializable]public class TemplateMatcher:SchMatcherFunc{
            Environment env=null;
            public TemplateMatcher(Environment e){
                env=e;
            }

            #region Evaluator's Methods
                /// <summary>
                /// When the functor check against KeywordConstructor returns a non-null expression,
                /// only its cdr, the arguments after the functor, decides the match.
                /// </summary>
                public Flowable MatchSexpression(Sexp exp,Frame cframe,Environment env,Globals globals){
                  if((exp=WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.KeywordConstructor))!=null)
                  {
                      return MatchCompoundTail(((Compound)exp).cdr,cframe,env,globals);
                  }
                  else
                  {
                      return KStream.theEmptyStream;
                  }
                }
                public Flowable MatchCompoundTail(Compound exp,Frame cframe,Environment env,Globals globals){
                  // Accepts a tail of exactly one element equal to the dynamic keyword: (Dynamic)
                  // succeeds, while (Dynamic X), nil or any other single element gives the empty
                  // stream.
                  if(!(exp==(Compound.nil)||(exp.cdr!=(Compound.nil))||!exp.car.equalp(VbNameTable.DynamicKeyword)))
                  {
                      return cframe;
                  }
                  else
                  {
                      return KStream.theEmptyStream;
                  }
                }
            #endregion

            #region Match
            /// <summary>
            /// Entry point used by the Sch matcher; it delegates to MatchSexpression with the same
            /// frame and environment.
            /// </summary>
            public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
                return MatchSexpression(exp,cframe,env,globals);
            }
            #endregion
        }
        //End of Class Definitions
    }
}

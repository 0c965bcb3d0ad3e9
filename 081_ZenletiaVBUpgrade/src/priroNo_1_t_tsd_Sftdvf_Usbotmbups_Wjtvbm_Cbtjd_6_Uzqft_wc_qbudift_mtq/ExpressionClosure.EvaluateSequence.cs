    /*
     * Matches s-expression patterns against expressions and returns the outcomes as Flowable
     * streams. An empty stream means no match, and a frame means success with its bindings. Each
     * method peels one layer: a functor check through WfeHelper.wfeFunctorCheckExpression, a check
     * that an argument list has exactly one element, or a comparison of a lone argument with an
     * OfficeSymbolTable symbol. When a list has further elements, the frame stream is flatmapped
     * into a GenericInternalFunction that carries this object, a numeric operation code and the
     * remaining list with env and globals, so matching goes on once per frame.
     * BuildCrossConsResult assembles a result from values bound in the environment.
     */
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;

    namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
    {
        [Serializable]
        public partial class ExpressionClosure : ClosureAtom
        {
          /// <summary>
          /// Starts a match from an empty frame. The head of the list must pass
          /// CheckFunctorForHead, and each frame it yields is continued with operation 46 over the
          /// rest of the list; an empty list yields the empty stream.
          /// </summary>
          public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
          {
            // PairFrame.nil is a frame with no bindings, and every binding added later in the
            // chain builds on it.
            Frame empty262 =  PairFrame.nil;

            if(!((exp) == (Compound.nil)))
            {
              // Only the head is matched here; the tail travels in the argument array, so it is
              // matched lazily for each resulting frame.
              Flowable x263 = CheckFunctorForHead(exp.car,empty262,env,globals);
              ExpressionClosure thisRef264 =this;
              int operation265 = 46;
              object[] args266 = new object[3];
              args266[0] = exp.cdr;
              args266[1] = env;
              args266[2] = globals;
              // flatmap joins the streams produced for each frame, so when the head fails to match
              // there are no frames and the tail is never examined.
              return x263.flatmap(new GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface)thisRef264,operation265,args266));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          /// <summary>
          /// Accepts only a list of exactly one element: for (a) the condition holds and a goes on
          /// to be bound, while () or (a b) give the empty stream.
          /// </summary>
          public Flowable MatchSingleCompound(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if(!(((exp) == (Compound.nil))||(!((exp.cdr) == (Compound.nil)))))
            {
              return BindExpressionAndContinue(exp.car,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable BindExpressionAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            Flowable flow267 =null;
            // Binds Symbols.Expression to the whole expression; addBinding returns the extended
            // frame, which replaces cframe.
            cframe =  cframe.addBinding(new Binding(Symbols.Expression, ((Flowable)(exp))));
            // A Frame is itself a Flowable, so the extended frame serves as a one-result stream to
            // flatmap over.
            flow267 =cframe;
            Flowable x268 = flow267;
            ExpressionClosure thisRef269 =this;
            int operation270 = 45;
            object[] args271 = new object[3];
            args271[0] = exp;
            args271[1] = env;
            args271[2] = globals;
            // Continuation 45 receives the same expression again, together with env and globals.
            return x268.flatmap(new GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface)thisRef269,operation270,args271));
          }
          /// <summary>
          /// Passes straight through with the same arguments.
          /// </summary>
          public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            return CheckFunctorThenMatchRest(exp,cframe,env,globals);
          }   
          public Flowable CheckFunctorThenMatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            // The helper returns null when exp is not headed by CallRef; otherwise the value is
            // treated as a Compound whose cdr holds the arguments. The assignment overwrites the
            // parameter, so the cast below uses the checked value.
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallRef)) == null))
            {
              return MatchEachElement(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp) == (Compound.nil)))
            {
              // Only the first argument is matched now; each frame it yields is continued with
              // operation 44 over the remaining arguments.
              Flowable x272 = CheckFunctorForArguments(exp.car,cframe,env,globals);
              ExpressionClosure thisRef273 =this;
              int operation274 = 44;
              object[] args275 = new object[3];
              args275[0] = exp.cdr;
              args275[1] = env;
              args275[2] = globals;
              return x272.flatmap(new GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface)thisRef273,operation274,args275));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          /// <summary>
          /// Uses the same exactly-one-element rule as MatchSingleCompound, then requires that
          /// element to be a ParamListRef form.
          /// </summary>
          public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if(!(((exp) == (Compound.nil))||(!((exp.cdr) == (Compound.nil)))))
            {
              return CheckFunctorThenMatchTail(exp.car,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckFunctorThenMatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ParamListRef)) == null))
            {
              return BindWholeSegment2(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          /// <summary>
          /// Passes the parameter list twice, as both the segment start and the list itself.
          /// </summary>
          public Flowable BindWholeSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            return AddSegmentBinding5(exp,exp,cframe,env,globals);
          }
          public Flowable AddSegmentBinding5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
          {
            // Binds Symbols.Params to a SegmentAtom that runs from the first parameter to
            // Compound.nil, so it covers every parameter, or none for an empty list. The frame is
            // returned as a one-result stream, so this step never fails.
            return cframe = cframe.addBinding(new Binding(Symbols.Params, ((Flowable)(new SegmentAtom(exp,Compound.nil)))));
          }
          public Flowable CheckFunctorForArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            // Requires a DotRef form; its arguments go on to MatchSchemeArguments.
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotRef)) == null))
            {
              return MatchSchemeArguments(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable MatchSchemeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp) == (Compound.nil)))
            {
              // Matches the first argument with MatchSchArgs, using a matcher list that holds a
              // single EnvironmentMatchFunc over env. Each resulting frame is then flatmapped
              // through a SchMatcherInternalFunction tagged Symbols.Sch, built with a second
              // matcher list made the same way.
              Flowable x276 = new MatchSchArgs().apply(new SchMatcherFuncList(new EnvironmentMatchFunc(env),((SchMatcherFuncList)(null))),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch,new SchMatcherFuncList(new EnvironmentMatchFunc(env),((SchMatcherFuncList)(null))),exp.car,env));
              ExpressionClosure thisRef277 =this;
              int operation278 = 43;
              object[] args279 = new object[3];
              args279[0] = exp.cdr;
              args279[1] = env;
              args279[2] = globals;
              // The remaining arguments are continued per frame with operation 43.
              return x276.flatmap(new GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface)thisRef277,operation278,args279));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Exactly one argument is allowed, and it must be an IdRef form.
            if(!(((exp) == (Compound.nil))||(!((exp.cdr) == (Compound.nil)))))
            {
              return CheckFunctorForTerminator(exp.car,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckFunctorForTerminator(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdRef)) == null))
            {
              return MatchTerminatorMarker(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable MatchTerminatorMarker(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Succeeds only when the list has exactly one element and that element equalp
            // OfficeSymbolTable.ItemName. For (ItemName) cframe comes back unchanged, with no new
            // binding; (ItemName x) or another symbol gives the empty stream.
            if(!(((exp) == (Compound.nil))||((!((exp.cdr) == (Compound.nil)))||(!(exp.car.equalp(OfficeSymbolTable.ItemName))))))
            {
              return cframe;
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckFunctorForHead(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            // Requires a TypeDot form; its arguments are matched by EvaluateHeadThenRest.
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.TypeDot)) == null))
            {
              return EvaluateHeadThenRest(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable EvaluateHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp) == (Compound.nil)))
            {
              // The first argument must be an IdRef form whose sole argument is ExcelName; the
              // rest of the list continues with operation 42.
              Flowable x280 = CheckFunctorForSecondTail(exp.car,cframe,env,globals);
              ExpressionClosure thisRef281 =this;
              int operation282 = 42;
              object[] args283 = new object[3];
              args283[0] = exp.cdr;
              args283[1] = env;
              args283[2] = globals;
              return x280.flatmap(new GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface)thisRef281,operation282,args283));
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable MatchSingleFormFirst(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Exactly one form is allowed, and it must be an IdRef form whose sole argument is
            // WorksheetName.
            if(!(((exp) == (Compound.nil))||(!((exp.cdr) == (Compound.nil)))))
            {
              return CheckFunctorForSecondForm(exp.car,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckFunctorForSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdRef)) == null))
            {
              return CheckSecondFormTerminator(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckSecondFormTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Works like MatchTerminatorMarker but compares with WorksheetName, so (WorksheetName)
            // returns cframe and anything else gives the empty stream.
            if(!(((exp) == (Compound.nil))||((!((exp.cdr) == (Compound.nil)))||(!(exp.car.equalp(OfficeSymbolTable.WorksheetName))))))
            {
              return cframe;
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckSecondTailTerminator(Compound exp, Frame cframe, Environment env, Globals globals)
          {
            // Works the same way with ExcelName as the required sole element.
            if(!(((exp) == (Compound.nil))||((!((exp.cdr) == (Compound.nil)))||(!(exp.car.equalp(OfficeSymbolTable.ExcelName))))))
            {
              return cframe;
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          public Flowable CheckFunctorForSecondTail(Sexp exp, Frame cframe, Environment env, Globals globals)
          {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdRef)) == null))
            {
              return CheckSecondTailTerminator(((Compound)(exp)).cdr,cframe,env,globals);
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          /// <summary>
          /// Builds a value from functions bound in env. ArrowRes is applied to a list built from
          /// the bound Expression, Constructor is applied to a cached one-element list, and Cast is
          /// applied to the two results combined.
          /// </summary>
          public Flowable BuildCrossConsResult(Environment env, Globals globals)
          {
            Flowable x285 = env.lookupVariable(Symbols.Cast);
            // The Expression value is crossCons'd onto Compound.nil to form the argument that
            // ArrowRes is applied to.
            Flowable x286 = env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Expression).crossCons(((Flowable)(Compound.nil))),((Flowable)(null)),globals);
            Flowable x287 = env.lookupVariable(Symbols.Constructor);
            Compound xd202f288;

            // The compound that holds InteropExcelWorksheetName is built on first use and kept in
            // the static OfficeSymbolTable.CompoundCache33, so later calls reuse that same
            // instance.
            if((OfficeSymbolTable.CompoundCache33) != null)xd202f288 = OfficeSymbolTable.CompoundCache33; else
            {
              xd202f288 = new Compound(((Sexp)(OfficeSymbolTable.InteropExcelWorksheetName)),((Compound)(Compound.nil)));
              OfficeSymbolTable.CompoundCache33 = xd202f288;
            }
            // The ArrowRes result is crossCons'd onto a list built from the Constructor result, so
            // the argument passed to Cast puts the ArrowRes result first and the Constructor
            // result after it.
            return x285.apply(x286.crossCons(x287.apply(xd202f288,((Flowable)(null)),globals).crossCons(((Flowable)(Compound.nil)))),((Flowable)(null)),globals);
          }
        }
    }

/*
 * Runs a closure whose apply picks one of several bodies by closureid. Each body first matches the
 * argument list against a shape that binds pattern variables into a frame, then evaluates in the
 * environment extended by that frame. Match results are streams: the empty stream means failure
 * and a frame means one match. Continuations are deferred through GenericInternalFunction and
 * GenericPromise objects that call back into call with an integer label and a captured state
 * array, so the label and state layout at each creation site must agree with the matching case in
 * call. When exp equals CallXOperator every matched frame is processed through flatmap; otherwise
 * only the first frame is used.
 */
namespace TyperCorrector
{
    #region Supporting classes
    public partial class GoalEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
       /// <summary>
       /// Succeeds with cframe only when the remaining argument list has been fully consumed; any
       /// leftover element means the shape had extra arguments, and the match fails with the empty
       /// stream.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       {
           return cframe;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Matches exp against an application of the AmpVariant functor. exp is reassigned to the
       /// checker's result, so a non-null value is what gets cast to Compound below. The elements
       /// after the functor go to ContinueFirstBranch, which accepts only an empty list, so the
       /// functor with no arguments matches and any argument makes it fail.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstFunctorBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) != null)
       {
           return  ContinueFirstBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Same exhaustion check as FinishWithFrame, applied to what follows AmpVariant; the frame
       /// passes through without new bindings.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       {
           return cframe;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Mirror of FirstFunctorBranch for the AmpVoid functor; it also accepts only a
       /// zero-argument application.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondFunctorBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) != null)
       {
           return  ContinueSecondBranch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Accepts the AmpVoid application only when nothing follows the functor, returning cframe
       /// unchanged.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       {
           return cframe;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Keeps matchresult only if the predicate from CrossJoinEnvironment holds in env extended
       /// with that match. A non-empty matchresult is cast to Frame for adjoin, so it must be a
       /// frame. An empty predicate result discards the match, and a singleton result is compared
       /// directly with Globals.FALSE. A multi-valued result is flatmapped through label 2, which
       /// yields matchresult once for each non-FALSE value. Example: predicate values (true, FALSE,
       /// true) give matchresult twice.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterJoinResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       else
       {
           // Evaluating the predicate in env adjoined with the match frame lets it read the
           // bindings that match just produced.
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable joined = CrossJoinEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
           if (joined == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
           {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
           }
           else
           if (joined.isSingletonStream())
           {
               // A singleton is tested by reference against the shared FALSE object; any other
               // value counts as success and the original match is returned.
               if (joined == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
               {
                   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
               }
               else
               {
                   return matchresult;
               }
           }
           else
           {
               return joined.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
           }
       }

       }
       /// <summary>
       /// Calls whatever IsEqual is bound to in env. Its arguments are combined with crossCons from
       /// the value bound to Type and the result of applying the AmpVoid binding to an empty
       /// argument list. Both applications pass null for exp, so neither is in CallXOperator mode.
       /// The returned stream is read by FilterJoinResult as truth values.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossJoinEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.AmpVoid).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

       }
       /// <summary>
       /// Continuation that succeeds with the incoming frame, ignoring exp, env and globals.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       return cframe;

       }
       /// <summary>
       /// Matches the argument list of closure 0, which must have exactly three elements. The first
       /// is bound to PropPart. The second must be an Epair application with two arguments, bound
       /// to SymbName and T. The third is bound to D through label 0. Example: args (p (Epair n t)
       /// d) give one frame with PropPart=p, SymbName=n, T=t, D=d. Two or four elements fail with
       /// the empty stream.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       // Every match starts from an empty PairFrame, so bindings come only from args, never from
       // the caller's environment.
       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
       if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       {
           cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropPart, exp.car));
           exp = exp.cdr;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
       if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
       {
           // exp.cdr, env and globals are stored in the state array in the order case 0 of call
           // reads them; each frame from the Epair match arrives there as arg.
           return EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }

       }
       /// <summary>
       /// The condition holds only when exp has exactly one element, meaning it is non-nil with a
       /// nil tail; that element is bound to D. Zero remaining elements, or two or more, fail.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
       {
           cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.D, exp.car));
           return cframe;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }

       }
       /// <summary>
       /// Requires the second argument to be an Epair application and passes its arguments to
       /// BindTwoArguments2; any other shape yields the empty stream.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
       {
           return  BindTwoArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }



}
       /// <summary>
       /// Binds the first Epair argument to SymbName and the second to T, adding them to cframe in
       /// that order; a count other than two fails without binding either.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       if (exp.Length() == 2)
       {
           cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbName, exp.car));
           exp = exp.cdr;
           cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, exp.car));
           exp = exp.cdr;
           return cframe;
       }
       else
       {
           return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }

       }
       /// <summary>
       /// Body of closure 0: the value of D in the environment extended with the match frame, which
       /// is the third argument given to the closure.
       /// </summary>
       public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupVariableValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {

       return env.lookupVariable(SymbolCatalog.D);

       }

       /// <summary>
       /// Single entry point for deferred continuations. GenericInternalFunction and GenericPromise
       /// keep this object, a label and a state array, and call back here with that label. arg is
       /// the current stream element, usually a frame, and labels that read only state (4 to 7, 9,
       /// 12, 18, 20, 26) ignore it. Labels that break leave their value in result, while the
       /// others return directly. An unknown label leaves result null, so null is returned.
       /// </summary>
       public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
       {
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
           switch (label)
           {
               case 0:
                   // Second step of BindFirstAndRest: state holds the unmatched tail, env and
                   // globals, and arg is the frame carrying PropPart, SymbName and T.
                   result=BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                   break;
               case 1:
                   // The frame is taken from the head of arg and joined onto this closure's own
                   // env field. The joined environment is stored in the static
                   // InternalFunction.addjoinresult, which every internal function shares, so it
                   // holds only the latest join.
                   Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                   result=LookupVariableValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                   break;
               case 2:
                   // Filter step created by FilterJoinResult: state[0] is the match under test and
                   // arg is one predicate value. Reference inequality with FALSE keeps the match.
                   if (arg !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                   {
                       return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                   }
                   else
                   {
                       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                   }
               case 3:
                   // Continuation over a goal list: state carries two lists, env and globals, and
                   // arg supplies the frame.
                   result=IterateGoalList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                   break;
               case 4:
                   result=DispatchSequenceTerm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                   break;
               case 5:
                   result=ForwardToPrimary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                   break;
               case 6:
                   // ForwardToSecondary runs now, while ForwardToPrimary is wrapped in a promise
                   // under label 5 with the same four state values. The second stream is therefore
                   // built only when interleave requests it, and the two streams are merged by
                   // interleave.
                   return  ForwardToSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}
                   ));
               case 7:
                   return MatchExpressionTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               case 8:
                   return ExtendWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 9:
                   return ExecuteBodyForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               case 10:
                   // Same filter shape as label 2: the match stored in state[0] survives only when
                   // arg is not FALSE.
                   if (arg !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                   {
                       return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                   }
                   else
                   {
                       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                   }
               case 11:
                   return MatchAllElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 12:
                   return MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               case 13:
                   return SimplifyCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
               case 14:
                   return EvaluateConditional(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
               case 15:
                   return ReduceConditionOrFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
               case 16:
                   return ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
               case 17:
                   // Third filter with the same rule as labels 2 and 10.
                   if (arg !=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                   {
                       return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                   }
                   else
                   {
                       return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                   }
               case 18:
                   return BindNewSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               case 19:
                   return ForwardPatternMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 20:
                   return InterleaveMatchedSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               case 21:
                   return ScanMatchedElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               case 22:
                   return ScanTypedElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               case 23:
                   return ScanElementsLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
               case 24:
                   return ScanElementsFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 25:
                   return StartSegmentRun((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 26:
                   return InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
               case 27:
                   return ForSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 28:
                   // Per-frame body for closure 1 in CallXOperator mode, using the same shared
                   // join as label 1.
                   Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                   result=Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                   break;
               case 29:
                   return BindSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
               case 30:
                   // Per-frame body for closure 3 in CallXOperator mode, again joining through the
                   // static addjoinresult.
                   Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                   result=LookupRootVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                   break;

           }
           return result;
       }



/// <summary>
/// Selects which body apply runs; getcopy passes it on so the copy runs the same body. Values
/// outside 0 to 3 make apply return null.
/// </summary>
public int closureid = 0;

#region Constructors

    /// <summary>
    /// The environment goes to ClosureAtom and is what apply reads as env. The globals argument is
    /// not stored; apply gets globals as its own parameter.
    /// </summary>
    public GoalEvaluator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
{

        closureid = cid;


}
#endregion
#region Closure Methods
        /// <summary>
        /// Runs the closure chosen by closureid in two phases: a binder matches args into a stream
        /// of frames, then a body is evaluated in env adjoined with a frame. exp works as a mode
        /// flag. When it is CallXOperator, every frame is processed through flatmap with labels 1,
        /// 28 or 30; otherwise only the head frame is used. A failed match is handled after the
        /// switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {
            #region Local Variables
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable localvar = null;
            #endregion
            #region Definitions

            switch (closureid)
            {
                case 0:// in a case

                    // Closure 0 matches (prop (Epair name type) d) through BindFirstAndRest and
                    // returns the value bound to D.
                    localvar = BindFirstAndRest(args, env, globals);// function Call
                    if (localvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//fail condition
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            // Only the head frame is evaluated here; any later frames in localvar
                            // are not visited.
                            result = LookupVariableValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localvar.getHead()), globals);
                        }
                        else
                        {
                            // aqui si hay doble flatmap/filter
                            result = localvar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 1:// in a case


                    // Closure 1 follows the same two-mode flow, with ExpandPairedSequence as
                    // binder, Evaluate as body and label 28 for the all-frames mode.
                    localvar = ExpandPairedSequence(args, env, globals);// function Call
                    if (localvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//fail condition
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localvar.getHead()), globals);
                        }
                        else
                        {
                            // aqui si hay doble flatmap/filter
                            result = localvar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[] { globals }));
                        }
                    }
                    break;
                case 2:// in a case



                    localvar = BindSingleElement(args, env, globals);// function Call
                    if (localvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//fail condition
                    {
                        // Closure 2 has no CallXOperator branch, so it evaluates only the first
                        // binding frame whatever exp is.
                        result = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localvar.getHead()), globals);
                    }
                    break;
                case 3:// in a case


                    // Closure 3 pairs MapHeadThenTail with LookupRootVariable and uses label 30
                    // for the all-frames mode.
                    localvar = MapHeadThenTail(args, env, globals);// function Call
                    if (localvar != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)//fail condition
                    {
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = LookupRootVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)localvar.getHead()), globals);
                        }
                        else
                        {
                            // aqui si hay doble flatmap/filter
                            result = localvar.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new object[] { globals }));
                        }
                    }
                    break;

                default:
                    // An unknown closureid returns before the failure handling below, so it yields
                    // null instead of an exception.
                    return null;
            }
            #endregion
            // Failure handling depends on exp. In CallXOperator mode the empty stream is returned
            // as an ordinary failure. Otherwise a symbol is returned as itself, and any other exp
            // raises OutOfTheLanguageException.
            if (localvar == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                    // HACK : applications of non functions
                    if (exp == SymbolCatalog.CallXOperator)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) return exp;//No funcion? solo regresar simbolo
                        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);//No es simbolo, lanzar excepcion
                    }
            }

            else
            {
                // Reached only when the binder produced a non-empty stream, so result holds the
                // body's value or the flatmapped stream.
                return result;//Resultado de cualquiera funcionn
            }
		}

        #endregion

    /// <summary>
    /// Rebinds the same closure body to another environment: closureid is kept and env is replaced,
    /// and globals is passed as null because the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new GoalEvaluator(closureid, env, null);
    }

    }
    #endregion
}

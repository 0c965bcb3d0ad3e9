/*
 * Implements a closure whose behaviour is chosen by an integer id and which sorts upgrade issues
 * into message labels. apply checks the argument list against the arity that the id expects. It
 * binds the arguments in a frame adjoined to the closure's environment and passes that environment
 * to one of four bodies. Id 1 stores a context description, a detected type and inferred types in
 * late-binding variables, and id 0 stores one reference expression. Id 2 maps the current issue id
 * to a label through an ordered cascade of tests, and id 3 returns an empty text label. The
 * cascade's default-property branch reads back the detected type that the id 1 body writes.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{ 
   using System;
   using Zenletia.Kablok.Runtime.parser.sexpressions;
   using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
   using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
   using Zenletia.Kablok.Runtime.evaluator;
   using Zenletia.Kablok.Runtime.evaluator.environments;
   using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
   using Zenletia.Kablok.Runtime.evaluator.streams;
   using Zenletia.Kablok.Runtime.exceptions;
   using List = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
   using Bool = Zenletia.Kablok.Runtime.evaluator.Globals;
   
   /// <summary>
   /// One class serves several special forms: closureid decides which argument pattern apply
   /// accepts and which body runs, so copies keep the id to keep their behaviour.
   /// </summary>
   [System.SerializableAttribute()]
   public class SpecialFormClosure : ClosureAtom
   {
     
     /// <summary>
     /// Selects the branch in apply: 0 takes one argument, 1 takes three, and 2 and 3 take none.
     /// </summary>
     public int closureid = 0;
     
     
     /// <summary>
     /// Only the environment goes to the base closure; the id is stored so apply and getcopy can
     /// dispatch on it.
     /// </summary>
     public SpecialFormClosure(int cid, Environment env, Globals globals):
             	base(env)
      {
                 closureid = cid;
      }
     
     /// <summary>
     /// Returns the body's result when the arguments fit the id's pattern. On a mismatch it returns
     /// the empty stream for the call operator, returns the expression itself for any other symbol,
     /// and throws for anything else.
     /// </summary>
     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
       Flowable result = null;
       Flowable bindings = null;
       switch (closureid)
       {
         // With no arguments it yields the fixed empty text. Any argument counts as a mismatch and
         // is handled after the switch.
         case 3:
             // The double negation reads as "args is the empty list"; only a call with zero
             // arguments runs the body.
             if (false == (args != List.nil))
             {
               bindings = PairFrame.nil;
               // The head of the empty frame is adjoined so the body runs in a fresh scope over
               // the closure's environment, the same way the binding cases do.
               result = ReturnSharedValue(env.adjoin((Frame) bindings.getHead()), globals);
             }
           else
             {
               // The empty stream is the shared failure signal that the check after the switch
               // looks for.
               bindings = KStream.theEmptyStream;
             }
             
             break;
         // With no arguments, this branch runs the label cascade for the current issue id.
         case 2:
             if (false == (args != List.nil))
             {
               bindings = PairFrame.nil;
               result = EvaluateCondClauses(env.adjoin((Frame) bindings.getHead()), globals);
             }
           else
             {
               bindings = KStream.theEmptyStream;
             }
             
             break;
         // Exactly three arguments bind the late-binding context. For example (d t i) binds d, t
         // and i to the three parameter symbols in that order.
         case 1:
             bindings = BindThreeArguments(args, (Environment) env, globals);
             // The body runs only if binding succeeded; otherwise the mismatch handling after the
             // switch decides the result.
             if (false == (bindings == KStream.theEmptyStream))
             {
               result = ExecuteBinding(env.adjoin((Frame) bindings.getHead()), globals);
             }
             
             break;
         // Exactly one argument is stored as the item parameters; zero or two or more arguments
         // fall through to the mismatch handling.
         case 0:
             bindings = BindSingleArgument(args, (Environment) env, globals);
             if (false == (bindings == KStream.theEmptyStream))
             {
               result = StoreSingleArgument(env.adjoin((Frame) bindings.getHead()), globals);
             }
             
             break;
       }
       // Reached for every arity mismatch from the four cases. It overrides any result, which is
       // still null on those paths.
       if (false != (bindings == KStream.theEmptyStream))
         {
           // When the failed form is the call operator, the empty stream reports "no result"
           // instead of raising an error.
           if (false != (exp == KablokSymbols.Callxoperator))
             {
               result = KStream.theEmptyStream;
             }
           else if (false != (exp is SymbolAtom))
             {
               // Any other symbol evaluates to itself, so a failed application of a plain symbol
               // leaves that symbol as the result.
               result = exp;
             }
           else
             {
               // Non-symbol expressions with unmatched arguments are outside the language this
               // closure handles.
               throw new OutOfTheLanguageException (exp);
             }
         }
       
       return result;
     }
     
     /// <summary>
     /// Builds a closure with the same id over another environment, so the behaviour is kept while
     /// bindings resolve against the new scope.
     /// </summary>
     public override ClosureAtom getcopy(Environment env)
     {
        return new SpecialFormClosure(closureid, env, null);
     }
     
     /// <summary>
     /// Ignores both parameters and returns the same empty text label on every call.
     /// </summary>
     public Flowable ReturnSharedValue(Environment env, Globals globals)
     {
        return MessageLabels.EmptyText;
     }
     
     /// <summary>
     /// Works like a cond: the tests run top to bottom and the first true one picks the label, so
     /// an issue id that appears in two groups gets the earlier group's label. Each test applies a
     /// predicate looked up in the environment to an argument list built with crossCons, and counts
     /// as true when the head of the result differs from FALSE.
     /// </summary>
     public Flowable EvaluateCondClauses(Environment env, Globals globals)
     {
        Flowable label;
        // A null issue id takes the current item feature value as its label instead of a fixed
        // label.
        if (Bool.FALSE != env.lookupVariable(KablokSymbols.NullP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons((Flowable) List.nil), null, globals).getHead())
        {
          label = env.lookupVariable(KablokSymbols.Itemfeature);
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.EqualP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.LogmDefaultProperty).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          // The default-property issue is refined further by its detected type rather than getting
          // one fixed label.
          label = ResolveKeywordForm(env, globals);
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(MessageLabels.VariantDefPropCompound != null?MessageLabels.VariantDefPropCompound:(MessageLabels.VariantDefPropCompound = new Compound(MessageLabels.StatementLabel, List.nil)), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          // The one-element compound is built on first use and cached in the static field, so
          // later calls reuse it instead of allocating a new one.
          label = MessageLabels.StatementLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmFunctionNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmFunctionParameterRemoved).crossCons(env.lookupVariable(KablokSymbols.LogmEventparamNotupgraded).crossCons(env.lookupVariable(KablokSymbols.LogmScalemodeNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmWinformsEventNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmItemdataNotSupportedDesignmode).crossCons(env.lookupVariable(KablokSymbols.LogmNewindexUnsupported).crossCons(env.lookupVariable(KablokSymbols.LogmWasNotupgrated).crossCons(env.lookupVariable(KablokSymbols.LogmErrorBehaviorDifferent).crossCons(env.lookupVariable(KablokSymbols.LogmPropCantUseRuntime).crossCons(env.lookupVariable(KablokSymbols.LogmControlsNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmObjNotUpgraded).crossCons(env.lookupVariable(KablokSymbols.LogmConstantNotUpgraded).crossCons(env.lookupVariable(KablokSymbols.LogmWcEventNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmUceventNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmStatusbarPaneldblclickevent).crossCons(env.lookupVariable(KablokSymbols.LogmHelpDialogNotSup).crossCons(env.lookupVariable(KablokSymbols.LogmImgLstMaxSize).crossCons(env.lookupVariable(KablokSymbols.LogmWithCommondialog).crossCons(env.lookupVariable(KablokSymbols.LogmCtrlarrayWrongLength).crossCons(env.lookupVariable(KablokSymbols.LogmCastingToEnum).crossCons(env.lookupVariable(KablokSymbols.LogmCancelerrorNotSup).crossCons(env.lookupVariable(KablokSymbols.LogmWcretaininstanceNotSupported).crossCons((Flowable) List.nil))))))))))))))))))))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          // The issue ids listed in the test above share the unsupported-member label; the tests
          // that follow cover further groups of ids in the same way.
          label = MessageLabels.UnsupportedMemberLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmDeftypeRemoved).crossCons(env.lookupVariable(KablokSymbols.LogmGosubWarning).crossCons(env.lookupVariable(KablokSymbols.LogmAnyNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmStatementDontExists).crossCons(env.lookupVariable(KablokSymbols.LogmNullBehaviorChange).crossCons(env.lookupVariable(KablokSymbols.LogmTypesNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmAssignmentNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmComExpressionNotSupported).crossCons((Flowable) List.nil)))))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.UnsupportedStatementLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmEliminateUdtAssignmentUsingLset).crossCons(env.lookupVariable(KablokSymbols.LogmDetectedParamarray).crossCons(env.lookupVariable(KablokSymbols.LogmIsmissing).crossCons(env.lookupVariable(KablokSymbols.LogmNothingNotDestroyObject).crossCons(env.lookupVariable(KablokSymbols.LogmAttributesInstancingChange).crossCons(env.lookupVariable(KablokSymbols.LogmSubMainNotCalled).crossCons(env.lookupVariable(KablokSymbols.LogmMainFinishesPrjEnd).crossCons(env.lookupVariable(KablokSymbols.LogmAddressofError).crossCons(env.lookupVariable(KablokSymbols.LogmUdtArgOnDeclare).crossCons(env.lookupVariable(KablokSymbols.LogmConstChangedToVar).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionClassNewenumProp).crossCons(env.lookupVariable(KablokSymbols.LogmRedimVariant).crossCons(env.lookupVariable(KablokSymbols.LogmMethodMayNeedBeReplaced).crossCons(env.lookupVariable(KablokSymbols.LogmFixedsizearraysOncomobjects).crossCons(env.lookupVariable(KablokSymbols.LogmEventcallParams).crossCons(env.lookupVariable(KablokSymbols.LogmTimerDifference).crossCons(env.lookupVariable(KablokSymbols.LogmErrorControlMouseicon).crossCons(env.lookupVariable(KablokSymbols.LogmNameAtControlCollections).crossCons(env.lookupVariable(KablokSymbols.LogmNotsupportedNontruetype).crossCons(env.lookupVariable(KablokSymbols.LogmPictureboxMigratedToSystemWinformsPanel).crossCons(env.lookupVariable(KablokSymbols.LogmCoercePanelToPicturebox).crossCons(env.lookupVariable(KablokSymbols.LogmDatabindingBehavior).crossCons(env.lookupVariable(KablokSymbols.LogmDatabindingBehavior1).crossCons(env.lookupVariable(KablokSymbols.LogmCommondialogArgNotSup).crossCons((Flowable) List.nil)))))))))))))))))))))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.LanguageDifferenceLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmFunctionUpgradedButDifferentBehavior).crossCons(env.lookupVariable(KablokSymbols.LogmUpgradedToUseFunction).crossCons(env.lookupVariable(KablokSymbols.LogmPmeUpgradedDiffnameNewBehavior).crossCons(env.lookupVariable(KablokSymbols.LogmEventNoFire).crossCons(env.lookupVariable(KablokSymbols.LogmMmaskValidationerrorParams).crossCons(env.lookupVariable(KablokSymbols.LogmCommondialogControl).crossCons((Flowable) List.nil)))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.DifferentBehaviorLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmChangeStatement).crossCons(env.lookupVariable(KablokSymbols.LogmOpensaveDialogConflict).crossCons(env.lookupVariable(KablokSymbols.LogmFontprintDialogConflict).crossCons((Flowable) List.nil))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.RenamingLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmAxDocument).crossCons(env.lookupVariable(KablokSymbols.LogmNotReferencedComponent).crossCons(env.lookupVariable(KablokSymbols.LogmFileNotSupported).crossCons(env.lookupVariable(KablokSymbols.LogmFileNotFound).crossCons(env.lookupVariable(KablokSymbols.LogmFileInvalidFormat).crossCons(env.lookupVariable(KablokSymbols.LogmCompileProject).crossCons(env.lookupVariable(KablokSymbols.LogmMissingLicenses).crossCons(env.lookupVariable(KablokSymbols.LogmTemplateFilesNotUpgraded).crossCons((Flowable) List.nil)))))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.ProjectResourceLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmSyntaxParseError).crossCons(env.lookupVariable(KablokSymbols.LogmBlockSharpDisable).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionClassEnumeratorLine).crossCons(env.lookupVariable(KablokSymbols.LogmCantResolveControlName).crossCons(env.lookupVariable(KablokSymbols.LogmMdiformAutoshowchildren).crossCons(env.lookupVariable(KablokSymbols.LogmCommentLine).crossCons(env.lookupVariable(KablokSymbols.LogmUnableConstantUpgradedTo).crossCons(env.lookupVariable(KablokSymbols.LogmFunctionNotResolved).crossCons(env.lookupVariable(KablokSymbols.LogmFunReturnsCommondialog).crossCons((Flowable) List.nil))))))))), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.UpgradeCodeLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.LogmNotNewRulesArrays).crossCons(env.lookupVariable(KablokSymbols.LogmCollectionIndexLowerbChanged).crossCons((Flowable) List.nil)), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.NzlbArrayLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.IssueExternaldocref).crossCons((Flowable) List.nil), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.BracketExpressionLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage).crossCons((Flowable) List.nil), null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          label = MessageLabels.ParamArrayExpressionLabel;
        }
        else if (Bool.FALSE != env.lookupVariable(KablokSymbols.SegmentIncludesP).apply(env.lookupVariable(KablokSymbols.Issueewiid).crossCons(env.lookupVariable(KablokSymbols.Segment).apply((Compound) List.nil, null, globals).crossCons((Flowable) List.nil)), null, globals).getHead())
        {
          // This test builds its segment from an empty list and is checked after every listed
          // group.
          label = MessageLabels.IncompatibleVbaMemberLabel;
        }
        else if (Bool.FALSE != ((Sexp) Bool.TRUE).getHead())
        {
          // The TRUE test acts as the cond's catch-all, so an id that no earlier test matched gets
          // the unknown label.
          Flowable fallback = MessageLabels.UnknownLabel;
          label = fallback;
        }
        else
        {
          // FALSE is returned here only when the TRUE test's head compares equal to FALSE.
          label = Bool.FALSE;
        }
        
        return label;
     }
     
     /// <summary>
     /// Compares the stored detected type with four labels in a fixed order and returns the label
     /// paired with the first match. For example, a type equal to the class label yields the object
     /// default-property label.
     /// </summary>
     public Flowable ResolveKeywordForm(Environment env, Globals globals)
     {
        // This variable is written by ExecuteBinding, so the result depends on the last context
        // stored by the three-argument form.
        Sexp detectedType = env.lookupVariable(KablokSymbols.Issuelatebindingdetectedtype).getHead();
        Flowable match = null;
        // Each matcher returns the empty stream on failure and the passed frame on success, so the
        // test only checks for that sentinel.
        if (false == ((match = MatchFirstKeyword(detectedType, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
        {
          return MessageLabels.PrimitiveDefPropLabel;
        }
        else if (false == ((match = MatchSecondKeyword(detectedType, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
        {
          return MessageLabels.ObjectDefPropLabel;
        }
        else if (false == ((match = MatchThirdKeyword(detectedType, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
        {
          return MessageLabels.InconsistentDefPropLabel;
        }
        else if (false == ((match = MatchFourthKeyword(detectedType, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
        {
          return MessageLabels.VariantDefPropLabel;
        }
        else
        {
          // A type that matches none of the four labels gets the same variant label as an explicit
          // variant match.
          match = PairFrame.nil;
          return MessageLabels.VariantDefPropLabel;
        }
     }
     
     /// <summary>
     /// The four matchers differ only in the label they test against. Each returns the caller's
     /// frame unchanged on an equalp match and the empty stream otherwise, and none uses env or
     /// globals.
     /// </summary>
     public Flowable MatchFourthKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
     {
        if (false == expr.equalp(MessageLabels.VariantLabel))
        {
          return KStream.theEmptyStream;
        }
        
        return cframe;
     }
     
     public Flowable MatchThirdKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
     {
        if (false == expr.equalp(MessageLabels.BothLabel))
        {
          return KStream.theEmptyStream;
        }
        
        return cframe;
     }
     
     public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
     {
        if (false == expr.equalp(MessageLabels.ClassLabel))
        {
          return KStream.theEmptyStream;
        }
        
        return cframe;
     }
     
     public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals)
     {
        if (false == expr.equalp(MessageLabels.PrimitiveLabel))
        {
          return KStream.theEmptyStream;
        }
        
        return cframe;
     }
     
     /// <summary>
     /// Binds the three arguments positionally in a new frame. Any length other than three returns
     /// the empty stream, which apply treats as an arity mismatch.
     /// </summary>
     public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
     {
        Frame frame = PairFrame.nil;
        // Length is checked before stepping through car/cdr, so the three reads below never run
        // past the end of a shorter list.
        if (exp.Length() == 3)
        {
          // Each binding takes the current car and then moves exp to its cdr, so the order of
          // these calls fixes which argument goes to which symbol.
          frame = frame.addBinding(new Binding(KablokSymbols.Contextdescription, exp.car));
          exp = exp.cdr;
          frame = frame.addBinding(new Binding(KablokSymbols.Detectedtype, exp.car));
          exp = exp.cdr;
          frame = frame.addBinding(new Binding(KablokSymbols.Inferredtypes, exp.car));
          exp = exp.cdr;
          return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
     }
     
     /// <summary>
     /// Copies the three bound arguments into the late-binding variables that the label cascade
     /// reads. The last assignment's result is what apply returns.
     /// </summary>
     public Flowable ExecuteBinding(Environment env, Globals globals)
     {
        // The first two assignments are forced with forceAllSolutions before the next step; the
        // third is returned to the caller.
        env.setVariable(KablokSymbols.Issuelatebindingcontextdescription, env.lookupVariable(KablokSymbols.Contextdescription)).forceAllSolutions();
        env.setVariable(KablokSymbols.Issuelatebindingdetectedtype, env.lookupVariable(KablokSymbols.Detectedtype)).forceAllSolutions();
        // Inferred types that fail the segment predicate are first wrapped by applying Segment to
        // a one-element list of them. For example, a lone type x is stored as Segment applied to
        // (x), while a value that already passes the predicate is stored as it is.
        return env.setVariable(KablokSymbols.Issuelatebindinginferredtypes, env.lookupVariable(KablokSymbols.SegmentP).apply(env.lookupVariable(KablokSymbols.Inferredtypes).crossCons((Flowable) List.nil), null, globals).getHead() == Bool.FALSE?env.lookupVariable(KablokSymbols.Segment).apply(env.lookupVariable(KablokSymbols.Inferredtypes).crossCons((Flowable) List.nil), null, globals):env.lookupVariable(KablokSymbols.Inferredtypes));
     }
     
     /// <summary>
     /// Accepts exactly one argument and binds it as the reference expression; an empty list or a
     /// longer list returns the empty stream.
     /// </summary>
     public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
     {
        Frame frame = PairFrame.nil;
        // True only when exp is non-empty and its cdr is empty. For example, (x) passes, while ()
        // and (x y) fail.
        if (!(exp == List.nil || exp.cdr != List.nil))
        {
          frame = frame.addBinding(new Binding(KablokSymbols.Refexpression, exp.car));
          return frame;
        }
        else
        {
          return KStream.theEmptyStream;
        }
     }
     
     /// <summary>
     /// Publishes the bound reference expression as the item parameters and returns the result of
     /// that assignment as the closure's value.
     /// </summary>
     public Flowable StoreSingleArgument(Environment env, Globals globals)
     {
        return env.setVariable(KablokSymbols.Itemparameters, env.lookupVariable(KablokSymbols.Refexpression));
     }
   }
}

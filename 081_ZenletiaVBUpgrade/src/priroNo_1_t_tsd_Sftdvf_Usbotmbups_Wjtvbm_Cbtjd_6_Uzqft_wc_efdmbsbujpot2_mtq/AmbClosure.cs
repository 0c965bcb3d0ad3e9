/*
 * Runs one of four rule bodies chosen by closureid, after apply matches the call's arguments
 * against that body's parameter list. Ids 0, 2 and 3 accept only an empty argument list. Id 1
 * accepts exactly one argument and binds it to TypeName. Each body runs in the closure's
 * environment extended by the matched frame, and the bodies read and write shared environment
 * variables such as DimListDecls, ArrayType and the renaming table. When the arguments do not fit,
 * exp decides the outcome: an empty stream, exp itself, or an exception. getcopy rebinds the same
 * body to another environment.
 */
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
   [System.Serializable]
   public class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
      /// <summary>
      /// Id 3 body. Returns StringAppend applied to four parts: CurrentModuleName, DotAtom, a
      /// context prefix and ArrayName. Inside a sub body the prefix is CurrentSubName joined with
      /// DotAtom. Otherwise, inside a type declaration, it is ProcessingTypeDeclName joined with
      /// DotAtom. Otherwise it is EmptyString. For module M, sub S and array A, the parts are M,
      /// DotAtom, S+DotAtom and A.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // appendFn, moduleName and dot are read once at entry and used for the final append; the
         // prefix branches look StringAppend up again on their own.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable appendFn =
            env.lookupVariable(UpgradeSymbols.StringAppend);
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable moduleName =
            env.lookupVariable(UpgradeSymbols.CurrentModuleName);
         Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom dot =
            VbLiteralAtoms.DotAtom;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefix;
         // A flag counts as set when its head is any object other than Globals.FALSE. The sub-body
         // flag is tested first, so it wins when both flags are set.
         if ((object)env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() !=
            (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            prefix =
            env.lookupVariable(UpgradeSymbols.StringAppend).apply(
               env.lookupVariable(UpgradeSymbols.CurrentSubName).crossCons(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.DotAtom).crossCons(
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
         else
         if ((object)env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() !=
            (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            prefix =
            env.lookupVariable(UpgradeSymbols.StringAppend).apply(
               env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName).crossCons(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.DotAtom).crossCons(
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

         else
         if ((object)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
               Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() !=
            (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
         {
            // This branch tests Globals.TRUE instead of an environment variable, so it serves as
            // the fallback when neither flag is set; no sub or type name then enters the result.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyValue =
               VbLiteralAtoms.EmptyString;
            prefix = emptyValue;

         }
         else prefix =
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
         // The four parts go to StringAppend as one list chained with crossCons and ended by
         // Compound.nil; the null argument fills the exp parameter of apply.
         return
            appendFn.apply(
               moduleName.crossCons(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)dot).crossCons(
                     prefix.crossCons(
                        env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      /// <summary>
      /// Id 2 body. Replaces DimListDecls with the result of DimListInsDecl called on FALSE,
      /// DimArrayMarker applied to TypeSymbol, Self, and the current DimListDecls. Each call
      /// therefore feeds the previous list into the insert, and the value returned is whatever
      /// setVariable returns.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return
            env.setVariable(UpgradeSymbols.DimListDecls,
               env.lookupVariable(UpgradeSymbols.DimListInsDecl).apply(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                     Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(
                     ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.DimArrayMarker).apply(
                        env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        env.lookupVariable(UpgradeSymbols.Self).crossCons(
                           env.lookupVariable(UpgradeSymbols.DimListDecls).crossCons(
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
      }
      /// <summary>
      /// Parameter matcher for id 1. Accepts exactly one argument, meaning a non-nil list whose cdr
      /// is nil. For (X) it returns the empty PairFrame extended with TypeName bound to X. For nil,
      /// or a list of two or more elements, it returns KStream.theEmptyStream, which apply treats
      /// as a mismatch.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         // The test negates "exp is nil or exp has a tail", which leaves only the single-element
         // case.
         if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
         {
            frame =
               frame.addBinding(
                  new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                     UpgradeSymbols.TypeName,
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
         }
         else
         {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Id 1 body; each step is forced before the next. First, when IsRenamed() has a non-FALSE
      /// head, AddRenaming (resolved through the RenamingTable value) is applied to a list of five
      /// entries. These are FieldKeyword, the joined name CurrentModuleName DotAtom TypeName
      /// DotAtom ArrayName, RenamesToName(), and two nil entries; otherwise that step yields nil.
      /// Second, ArrayType is defined as ReduceTypeDots of TypeSymbol. This must happen before the
      /// IsEqual test and the final ArrayMarker call read ArrayType.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
            env.lookupVariable(UpgradeSymbols.
               IsRenamed).apply(
               (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
               .getHead() ==
            (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil :
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.
               AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).
               apply(
                  Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.
                     FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)).crossCons(
                     env.lookupVariable(UpgradeSymbols.StringAppend).apply(
                        env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(
                           ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.
                              DotAtom).crossCons(
                              env.lookupVariable(UpgradeSymbols.TypeName).crossCons(
                                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                    VbLiteralAtoms.DotAtom).crossCons(
                                    env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(
                                       (Zenletia.Kablok.Runtime.evaluator.
                                          streams.Flowable)Zenletia.Kablok.Runtime.
                                          parser.sexpressions.compounds.Compound.nil))))),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                        env.lookupVariable(UpgradeSymbols.RenamesToName).apply(
                           (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                           (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                           globals).crossCons(
                           ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                              Zenletia.Kablok.Runtime.parser.sexpressions.
                                 compounds.Compound.nil).crossCons(
                              ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                 Zenletia.Kablok.Runtime.parser.sexpressions.
                                    compounds.Compound.nil).crossCons(
                                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
         ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
            env.defineVariable(UpgradeSymbols.ArrayType, env.lookupVariable(UpgradeSymbols.ReduceTypeDots).apply(
               env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).
         forceAllSolutions();
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable shortForcing;
         // The inner ternary yields FALSE when IsEqual fails and ProcessingTypeDecl otherwise. The
         // setter therefore runs only when ArrayType equals IntegerMarker() inside a type
         // declaration; in every other case shortForcing is simply Globals.TRUE.
         if ((object)
            (object)
            (object)((object)
               (object)env.lookupVariable(UpgradeSymbols.IsEqual).apply(
                  env.lookupVariable(UpgradeSymbols.ArrayType).crossCons(
                     env.lookupVariable(UpgradeSymbols.IntegerMarker).apply(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                        globals).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() ==
               (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
               Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :
               env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl)).getHead() !=
            (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)

         {
            // SetIsIntToShortForced is resolved through the ArrayType value and called with the
            // single argument TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setter =
               Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.
                  SetIsIntToShortForced, env.lookupVariable(UpgradeSymbols.ArrayType));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
               trueArgs;

            // The one-element list (TRUE) is built on first need and stored back in
            // VbLiteralAtoms.NullCompound11, so later calls reuse the same list object.
            if ((object)VbLiteralAtoms.NullCompound11 !=
               null)
            {
               trueArgs = VbLiteralAtoms.NullCompound11;

            }
            else
            {
               trueArgs =
                  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,
                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound)Zenletia.Kablok.Runtime.parser.sexpressions.
                        compounds.Compound.nil);
               VbLiteralAtoms.NullCompound11 =
                  trueArgs;
            }
            shortForcing = setter.apply(trueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

         }
         else shortForcing =
            Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
         // Forced for its effect, so any flag change happens before the returned pair is built.
         shortForcing.forceAllSolutions();
         // Returns Epair of two parts. The first is FormatExpression's GetExpr applied to
         // GetDotRightSide of ArrayName. The second is ArrayMarker applied to ArrayType followed
         // by ArraySize and IsRedim. crossAppend splices ArraySize and IsRedim element by element
         // rather than nesting them. For example, with ArraySize (10) and IsRedim (T), ArrayMarker
         // receives (ArrayType 10 T).
         return
            env.lookupVariable(UpgradeSymbols.Epair).apply(Zenletia.Kablok.
               Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(
                  env.lookupVariable(UpgradeSymbols.GetDotRightSide).apply(
                     env.lookupVariable(UpgradeSymbols.ArrayName).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).
               crossCons(
                  env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(
                     env.lookupVariable(UpgradeSymbols.ArrayType).crossCons(
                        env.lookupVariable(UpgradeSymbols.ArraySize).crossAppend(
                           env.lookupVariable(UpgradeSymbols.IsRedim).crossAppend(
                              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(
                     (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      }
      /// <summary>
      /// Id 0 body: yields VbLiteralAtoms.EmptyString and does not read env.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFixedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return VbLiteralAtoms.EmptyString;
      }
      /// <summary>
      /// Selects the body apply runs: 0 GetFixedResult, 1 RunGoalSequence, 2 EvaluateDefinition, 3
      /// EvaluateConditional.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// globals is not stored; the closure keeps its id and passes env to the base class, whose
      /// env apply later extends.
      /// </summary>
      public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
      {
         closureid = cid;
      }
      /// <summary>
      /// Dispatches on closureid. It first matches args to the body's parameter list, then runs the
      /// body in env adjoined with the resulting frame. A mismatch is marked by frame being
      /// KStream.theEmptyStream and is handled after the switch. An id outside 0 to 3 leaves frame
      /// and result null, so null is returned.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
         bool flag;
         switch (closureid)
         {
            case 3:
               // Ids 0, 2 and 3 take no parameters, so only nil args match; any argument marks a
               // mismatch.
               flag =
                  !((object)args ==
                  (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                     nil);
               if (!flag)
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                  // The body sees env extended by the empty frame taken from frame.getHead(), so
                  // it adds no bindings.
                  result =
                     EvaluateConditional(env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(frame)
                        .getHead()), globals);


               }
               else
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
               }
               break;
            case 2:
               flag =
                  !((object)args ==
                  (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                     nil);
               if (!flag)
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                  // Same shape as id 3: no bindings are added, and the body's setVariable result
                  // becomes the result.
                  result =
                     EvaluateDefinition(env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(frame)
                        .getHead()), globals);


               }
               else
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
               }
               break;
            case 1:
               // Id 1 takes one parameter; BindSingleArgument returns either a frame binding
               // TypeName or theEmptyStream.
               frame =
                  BindSingleArgument(args, env, globals);
               flag =
                  (object)frame ==
                  (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
               if (!flag)
               {

                  // The body runs only on a successful binding; on a mismatch, result stays null
                  // until the check below replaces it.
                  result =
                     RunGoalSequence(env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.
                           Frame)(object)(frame).getHead()), globals);
               }
               break;
            case 0:
               flag =
                  !((object)args ==
                  (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                     nil);
               if (!flag)
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                  // Same shape as ids 2 and 3, returning the fixed EmptyString value.
                  result =
                     GetFixedResult(env.adjoin(
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(frame)
                        .getHead()), globals);
               }
               else
               {
                  frame =
                     Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
               }
               break;
         }
         // Mismatch handling begins here; a matched call skips it and returns the body's value.
         flag =
            !((object)frame ==
            (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
         if (!flag)
         {
            flag =
               !((object)exp ==
               (object)UpgradeSymbols.CallXOperator);

            // exp is compared with CallXOperator by reference; that exact symbol object yields an
            // empty stream.
            if (!flag)
            {
               result =
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
               flag =
                  !(exp is
                     Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
               // Any other SymbolAtom is returned unchanged as the result.
               if (!flag)
               {
                  result =
                     exp;
               }
               else
               {
                  // A non-symbol exp with mismatched arguments ends evaluation with
                  // OutOfTheLanguageException carrying exp.
                  throw
                     new Zenletia.Kablok.Runtime.exceptions.
                        OutOfTheLanguageException(
                        exp);

               }
            }
         }
         return result;
      }
      /// <summary>
      /// Builds a fresh closure with the same id bound to the given environment; null is passed for
      /// globals, which the constructor does not use.
      /// </summary>
      public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      {
         return new AmbClosure(closureid, env, null);
      }
   }
}

/*
 * Builds the rewrite for an assignment from one value to another: a Clone() call, a memory-copy
 * helper call, an LSet padded to Len, or a warning with a commented-out LSet call.
 * RelationConstructor.match checks that an expression has exactly two elements and binds them to
 * VarA and VarB. RelationConstructor.execbody installs two LogicClosure methods: GetStr (id 0) and
 * ToRes (id 1). When ToRes is applied, SolveWithBindings first stores the types of VarA and VarB
 * as TypeVarA and TypeVarB, and then picks a branch. Every branch and CheckPrecondition read those
 * two bindings, so they must be defined first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
  /// <summary>
  /// Holds one closure id and dispatches on it in apply. Id 1 runs SolveWithBindings and id 0 runs
  /// GetSuccessResult. Both run in the closure's own environment, extended with an empty frame.
  /// </summary>
  [System.Serializable]
  public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Chooses among four outputs. If native type declarations are being processed and both types
    /// are structs, it emits target = source.Clone() when the types are equal, and a memory-helper
    /// copy call when they differ. Otherwise, if CheckPrecondition accepts the type pair, it emits
    /// target = LSet(source, Len(target)). Otherwise it emits a logged warning, a commented LSet
    /// call and a not-supported statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeVarA, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeVarB, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
      // Acts as a short-circuit AND of three tests: ProcessingNativeTypeDecl, IsAStruct(TypeVarA)
      // and IsAStruct(TypeVarB). Each test counts as true when its head is not Globals.FALSE.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable structCheck;
      // Example: if ProcessingNativeTypeDecl is non-FALSE but IsAStruct(TypeVarA) has a FALSE
      // head, structCheck becomes FALSE and IsAStruct is never applied to TypeVarB. If
      // ProcessingNativeTypeDecl is FALSE, neither IsAStruct call is made.
      if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.ProcessingNativeTypeDecl).getHead()
         !=
      (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        structCheck =
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.IsAStruct).apply(env.lookupVariable(MigrationSymbols.TypeVarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()
          ==
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
          ?
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE :
            env.lookupVariable(MigrationSymbols.IsAStruct).apply(env.lookupVariable(MigrationSymbols.TypeVarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      else
      structCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      // Receives the expression built by whichever branch runs. It is returned unchanged at the
      // end.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
      // In the struct case, the operator bound to EqualSymbol compares TypeVarA with TypeVarB.
      // When it is not FALSE, the clone assignment is built. When it is FALSE, ScFunCall from the
      // helpers table builds a call to CopyMemoryName on MemoryHelperName. That call takes two
      // arguments: a by-reference parameter made from TRUE, StatementsControl, TypeVarA, VarA and
      // ResResult(VarA), and then ResResult(VarB).
      if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)structCheck.getHead()
         !=
      (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.TypeVarA).crossCons(env.lookupVariable(MigrationSymbols.TypeVarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()
           !=
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
          // Operators such as assignment, function call, member access and identifier are looked
          // up in env on every call rather than stored. Whatever the environment binds to these
          // symbols shapes the output.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(MigrationSymbols.AssignKeyword);
          // ResResult is applied to VarA here and to VarB below. It yields the target and source
          // expressions used inside the generated assignment.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetResult = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(MigrationSymbols.FuncallKeyword);
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(MigrationSymbols.DotKeyword);
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable sourceResult = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(MigrationSymbols.IdKeyword);
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cloneArgs;
          // SexpressionAtoms.CompoundSlot08 caches the one-element list (CloneName). The first
          // call builds it and stores it, and later calls reuse that same instance instead of
          // allocating again.
          if (SexpressionAtoms.CompoundSlot08 != null) cloneArgs = SexpressionAtoms.CompoundSlot08;
          else {
            cloneArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.CloneName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            SexpressionAtoms.CompoundSlot08 = cloneArgs;
          }
          // Nests as assign(target, funcall(dot(source, id(CloneName)))). The function call gets
          // only the member-access expression and no argument list, so the result reads as target
          // = source.Clone().
          result = assignOp.apply(targetResult.crossCons(funcall.apply(dot.apply(sourceResult.crossCons(idOp.apply(cloneArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        } else
        result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ScFunCall, env.lookupVariable(MigrationSymbols.HelpersSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.MemoryHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.CopyMemoryName).crossCons(env.lookupVariable(MigrationSymbols.MakeDotnetParamByRef).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.StatementsControl).crossCons(env.lookupVariable(MigrationSymbols.TypeVarA).crossCons(env.lookupVariable(MigrationSymbols.VarA).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      else if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CheckPrecondition(env, globals).getHead()
                !=
               (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
        // This branch is reached only when structCheck is FALSE and CheckPrecondition returns a
        // non-FALSE value, meaning both types passed MatchTypedPair.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignOp = env.lookupVariable(MigrationSymbols.AssignKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetResult = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(MigrationSymbols.FuncallKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idOp = env.lookupVariable(MigrationSymbols.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lsetArgs;
        // CompoundSlot10 lazily caches the one-element list (VbLSetMethod), in the same way
        // CompoundSlot08 caches the clone name.
        if (SexpressionAtoms.CompoundSlot10 != null) lsetArgs = SexpressionAtoms.CompoundSlot10;
        else {
          lsetArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.VbLSetMethod, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SexpressionAtoms.CompoundSlot10 = lsetArgs;
        }
        // Turns the cached LSet name into an identifier expression. It becomes the callee of the
        // outer function call.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable lsetName = idOp.apply(lsetArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sourceResult = env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        // A second lookup of the function-call and identifier operators builds the inner Len call.
        // CompoundSlot09 caches its one-element name list.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable lenFuncall = env.lookupVariable(MigrationSymbols.FuncallKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable lenIdOp = env.lookupVariable(MigrationSymbols.IdKeyword);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lenArgs;
        if (SexpressionAtoms.CompoundSlot09 != null) lenArgs = SexpressionAtoms.CompoundSlot09;
        else {
          lenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.VbLenMethod, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SexpressionAtoms.CompoundSlot09 = lenArgs;
        }
        // Nests as assign(ResResult(VarA), funcall(id(LSet), ResResult(VarB), funcall(id(Len),
        // ResResult(VarA)))). The target therefore appears twice: once as the assignment target
        // and once as the argument to Len that sets the padded width.
        result = assignOp.apply(targetResult.crossCons(funcall.apply(lsetName.crossCons(sourceResult.crossCons(lenFuncall.apply(lenIdOp.apply(lenArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      } else if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead()
                 !=
                 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
        // This branch is entered whenever the two earlier tests fail, provided Globals.TRUE's head
        // is not Globals.FALSE. Its pieces are joined in order by the operator bound to
        // SeqKeyword.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqOp = env.lookupVariable(MigrationSymbols.SeqKeyword);
        // LogAndGetEwi is applied to the message bound to LogmEliminateUdtAssignmentUsingLset,
        // with the LSet keyword as its argument. Its result becomes the first statement of the
        // sequence.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable warning = env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmEliminateUdtAssignmentUsingLset).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.LSetKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable remOp = env.lookupVariable(MigrationSymbols.RemKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable pretranslatedOp = env.lookupVariable(MigrationSymbols.PretranslatedKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable callOp = env.lookupVariable(MigrationSymbols.CallSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idPrefixedOp = env.lookupVariable(MigrationSymbols.IdSymbolPrefixed);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lsetArgs;
        // CompoundSlot11 caches the one-element list (LSetKeyword). The not-supported call below
        // reads the same slot.
        if (SexpressionAtoms.CompoundSlot11 != null) lsetArgs = SexpressionAtoms.CompoundSlot11;
        else {
          lsetArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.LSetKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SexpressionAtoms.CompoundSlot11 = lsetArgs;
        }
        // Nests as rem(pretranslated(call(prefixedId(LSet), param(arrowBack(ResResult(VarA,
        // WithoutMapSlot())), arrowBack(ResResult(VarB, WithoutMapSlot())))))). Here ResResult
        // also receives the WithoutMapSlot result, unlike in the other branches.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable commentedCall = remOp.apply(pretranslatedOp.apply(callOp.apply(idPrefixedOp.apply(lsetArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ParamSymbol).apply(env.lookupVariable(MigrationSymbols.ResArrowBack).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarA).crossCons(env.lookupVariable(MigrationSymbols.WithoutMapSlot).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ResArrowBack).apply(env.lookupVariable(MigrationSymbols.ResResult).apply(env.lookupVariable(MigrationSymbols.VarB).crossCons(env.lookupVariable(MigrationSymbols.WithoutMapSlot).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerPretranslatedOp = env.lookupVariable(MigrationSymbols.PretranslatedKeyword);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSupportedOp = env.lookupVariable(MigrationSymbols.GenerateNotSupportedStatement);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound notSupportedArgs;
        // Reads the same CompoundSlot11 as lsetArgs above. By this point the lines above have
        // already filled it, so the stored (LSetKeyword) list is normally reused.
        if (SexpressionAtoms.CompoundSlot11 != null) notSupportedArgs = SexpressionAtoms.CompoundSlot11;
        else {
          notSupportedArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionAtoms.LSetKeyword, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SexpressionAtoms.CompoundSlot11 = notSupportedArgs;
        }
        // The sequence is built in this order: the warning, then the commented LSet call, then a
        // pretranslated not-supported statement for the LSet keyword.
        result = seqOp.apply(warning.crossCons(commentedCall.crossCons(outerPretranslatedOp.apply(notSupportedOp.apply(notSupportedArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
      } else
      result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      // Returns the built expression directly. Evaluating or printing it is left to the caller of
      // apply.
      return result;
    }

    /// <summary>
    /// Returns Globals.TRUE when the pair of TypeVarA and TypeVarB passes MatchExpression, and
    /// Globals.FALSE otherwise. Success is judged only by whether the match result is the
    /// empty-stream instance.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPrecondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The operator bound to EPair is applied to (TypeVarA, TypeVarB), and the head of the result
      // is taken. That head is the expression the matcher inspects.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pair = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.TypeVarA).crossCons(env.lookupVariable(MigrationSymbols.TypeVarB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
      // The match starts from the empty PairFrame. No bindings are needed, because the match only
      // tests types.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The comparison uses reference identity with KStream.theEmptyStream. Any other returned
      // value, including the unchanged frame, counts as a match.
      if (!((object)(matchResult = MatchExpression(pair, frame, env, globals))
            ==
            (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }

    /// <summary>
    /// Matches only expressions that wfeFunctorCheckExpression returns as non-null when checked
    /// against the EPair functor. The cdr of that result, the argument list, is passed on.
    /// Everything else yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The parameter exp is overwritten with the helper's return value. The cast to Compound
      // below relies on that value being a Compound whenever it is not null.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null) {
        return MatchTypedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Succeeds by returning cframe unchanged, only when the list has exactly two elements and
    /// AMHelper.isType accepts each as VbStringType. A length of 1 or 3 fails immediately, and a
    /// first element that fails the test stops the match before the second is checked.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // check is true when the length is wrong, so the outer else handles that failure.
      bool check = !(exp.Length() == 2);
      if (!check) {
        check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbStringType, exp.car, env, globals);
        if (!check) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          exp = exp.cdr;
          // After stepping to the cdr, this applies the same type test to the second element.
          check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbStringType, exp.car, env, globals);
          if (!check) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          } else {
            // No bindings are added on success. The caller only tests this value against the empty
            // stream.
            return cframe;
          }
        }
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Result of the GetStr method (id 0). It returns the shared SexpressionAtoms.EmptyString atom
    /// without reading env or globals.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetSuccessResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return SexpressionAtoms.EmptyString;
    }

    /// <summary>
    /// Selects the body that apply runs: 0 runs GetSuccessResult and 1 runs SolveWithBindings. Any
    /// other value makes apply return null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only env is passed to the base class. globals is accepted but not stored, so passing null,
    /// as getcopy does, has no effect here.
    /// </summary>
    public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Both methods accept only an empty argument list. If args is Compound.nil, the body runs in
    /// env extended by an empty frame. Otherwise the call falls through to the exp checks below.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
      bool check;
      // If closureid is neither 0 nor 1, no case runs. frame stays null, and because null is not
      // the empty stream, apply returns null.
      switch (closureid) {
        case 1:
          // check is true when args is not nil. In that case no body runs and frame is set to the
          // empty stream.
          check =
           !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)args
            ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          if (!check) {
            // The empty PairFrame is stored as a Flowable. Its head is cast back to Frame before
            // being adjoined to the closure's environment.
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // SolveWithBindings resolves identifiers through this adjoined environment. VarA, VarB
            // and the operators must therefore be reachable from the closure's environment.
            result = SolveWithBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
          } else {
            // Marks the match failure, so the exp checks after the switch run.
            frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
        // Follows the same argument rule as case 1, but returns the fixed GetSuccessResult value.
        case 0:
          check =
           !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)args
            ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          if (!check) {
            frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = GetSuccessResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
          } else {
            frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
      }
      // The block below runs only when frame is the empty stream, which means a known id was
      // applied to a non-empty argument list.
      check =
       !((object)frame
        ==
        (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if (!check) {
        // If exp is the CallXOperator instance itself, the failure is returned as the empty
        // stream.
        check =
         !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp
          ==
          MigrationSymbols.CallXOperator);
        if (!check) {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          // A symbol exp is returned as the result unchanged. Any other exp, including null,
          // reaches the throw.
          check =
           !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
          if (!check) {
            result = exp;
          } else {
            // Signals that the arguments matched neither method form and exp is not a plain
            // symbol.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp);
          }
        }
      }
      // Returns the body's result, the empty stream, the symbol exp, or null for an unknown id.
      return result;
    }

    /// <summary>
    /// The copy keeps the same closure id but is bound to the given environment, so it runs the
    /// same body against different bindings.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new LogicClosure(closureid, env, null);
    }
  }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
  /// <summary>
  /// A type constructor for a two-operand relation. Its instances are registered under
  /// VbAssignment, and under a caller-given functor through DefineRelation.
  /// </summary>
  [System.Serializable]
  public class RelationConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    /// <summary>
    /// The constructor has already bound the new instance to VbAssignment in env. This call also
    /// binds it to functor and returns whatever defineVariable returns.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRelation(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.defineVariable(functor, new RelationConstructor(env, globals));
    }
    /// <summary>
    /// Installs the GetStr and ToRes methods only when env does not report itself initialized. Each
    /// is a LogicClosure whose id picks the body that its apply runs.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // When env reports it is already initialized, the existing method definitions are left as
      // they are.
      if (!env.IsInitialized()) {
        env.defineMethod(MigrationSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(0, env, globals));
        env.defineMethod(MigrationSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(1, env, globals));
      }
    }
    /// <summary>
    /// Returns a frame binding VarA to the first element and VarB to the second for a two-element
    /// expression. SolveWithBindings and CheckPrecondition look up these same symbols. Any other
    /// length yields the empty stream.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Example: a list of two elements yields bindings VarA to the first and VarB to the second,
      // while a three-element list yields the empty stream.
      if (exp.Length() == 2) {
        // addBinding returns the frame that is kept, so the result is reassigned each time.
        frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return frame;
      } else {
        // A length mismatch is reported as the empty stream, the same failure value the closures
        // use.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// LsetMarker is passed to the base constructor. The env, globals and type fields are then set
    /// before the instance registers itself.
    /// </summary>
    public RelationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment, Zenletia.Kablok.Runtime.evaluator.Globals sharedGlobals): base(MigrationSymbols.LsetMarker) {
      env = environment;
      globals = sharedGlobals;
      type = MigrationSymbols.VbAssignment;

      // Registration happens during construction, so every new instance rebinds VbAssignment in
      // the given environment to itself.
      environment.defineVariable(MigrationSymbols.VbAssignment, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
    }
  }
}

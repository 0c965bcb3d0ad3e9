/*
 * Builds code fragments for each key in the list bound to CurrentFormPopupKeysSymbol, in C# or VB
 * form depending on whether the head of GenerateCSharpSymbol is Globals.FALSE. The zero-argument
 * entries StartEvaluation, ContinueEvaluation and RunProgram (closure ids 0, 2 and 4) each hand a
 * one-argument closure (ids 1, 3 and 5) and the key list to MapSegment, then flatten the result
 * with SegmentFlatten. Each one-argument body turns its key into TargetName through GetHash and
 * yields an empty segment when Null accepts that value; otherwise it emits a typed declaration,
 * construction and wiring statements, or two handler methods. apply checks arity and dispatches on
 * closureid, and reused compound lists are cached lazily in VbUpgradeNameAtoms.
 */
using System;

 namespace Zenletia.VBUpgrade.Closures26 {
/// <summary>
/// One class serves as six closures. closureid picks the body that apply runs, and the environment
/// passed to the base constructor is the one every body extends with its argument frame. Instances
/// with ids 1, 3 and 5 are created inside this class and handed to MapSegment. Instances with ids
/// 0, 2 and 4 take no arguments. getcopy keeps the id and swaps only the environment, so a copy
/// runs the same body against different bindings.
/// </summary>
[System.Serializable]
public class ProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Entry for closure id 4. It binds ListTypeSymbol to the C# or the VB spelling of the list type,
  /// then maps a closure with id 5 (EvaluateAssignments) over the popup keys and flattens the
  /// per-key segments. The binding has to come first, because every EvaluateAssignments call looks
  /// up ListTypeSymbol when it builds its temporary list declaration, and the id-5 closure is
  /// created over this same env.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // targetEnv is the same object as env, not a copy. A definition made through it is therefore
    // seen by the closure built from env at the end of the method.
    Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
    // Only the symbol is captured here. The value stored under it is chosen by the branch below.
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom listTypeSymbol = WellKnownSymbols.ListTypeSymbol;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable listType;
    // Truth test used throughout this class: a binding counts as set when its head is any object
    // other than Globals.FALSE, compared by reference. With GenerateCSharp set, the C# list type
    // name is chosen. Otherwise ToolStripItemListVbTypeName is used.
    if ((object)env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      // The atom is kept as a Flowable because defineVariable takes the value in that form. It is
      // bound as it stands, not applied or wrapped.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable csharpListType = VbUpgradeNameAtoms.ToolStripItemListTypeName;
      listType = csharpListType;
    }
    else
      listType = VbUpgradeNameAtoms.ToolStripItemListVbTypeName;
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable(listTypeSymbol,listType)).forceAllSolutions();
    // Reads as SegmentFlatten((MapSegment(closure5, keys))). The id-5 closure accepts exactly one
    // argument per call (see CreateArgumentFrame), so each call MapSegment makes must pass a
    // single key. Any other argument count sends apply to its fallback. Both apply calls pass null
    // for exp.
    return env.lookupVariable(WellKnownSymbols.SegmentFlattenSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new ProcedureClosure(5,env,globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupKeysSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
  }

  /// <summary>
  /// Arity check and argument binding for closure 5. It accepts only a one-element argument list.
  /// For exp = (k), it returns a frame that binds NameSymbol to k. For nil or (k1 k2), it returns
  /// KStream.theEmptyStream, which apply treats as a failed match. The frame is returned as a
  /// Flowable, and apply takes its head as the Frame to adjoin.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The negated test passes only when exp is not nil and its cdr is nil, which means exactly one
    // argument. Tracing (k1 k2): exp is not nil, exp.cdr is (k2), which is not nil, so the inner
    // or is true and the negation sends control to the empty-stream branch. Tracing nil: the first
    // operand is true, so the same branch is taken.
    if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      // The frame starts as the empty PairFrame and gets a single binding. The bodies read the
      // argument only through lookupVariable(NameSymbol), never through exp directly.
      result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return result;
    }
    else
    {
      // The empty stream acts as a sentinel. apply compares newEnv with this same object, and on a
      // match it uses its exp-based fallback instead of running EvaluateAssignments.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of closure 5: builds the two handler methods for one popup key. It first defines
  /// TargetName as GetHash(Name, CurrentFormPopupComponents), and OriginalReference as ResTo
  /// applied to GetHash(Name, CurrentFormPopupOriginalMenu). Each definition is forced straight
  /// away. All later code reads both values back by symbol, so the two definitions must stay ahead
  /// of the statement builders. The handler names, the target identifier and the Handles clauses
  /// are all derived from TargetName, and the same derivation in EvaluateConditional must keep
  /// matching.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssignments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TargetNameSymbol,env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupComponentsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.OriginalReferenceSymbol,env.lookupVariable(WellKnownSymbols.ResToSymbol).apply(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupOriginalMenuSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();

    // result ends up as one of two things: an empty segment, or a segment with exactly two method
    // nodes, the opening handler followed by the closed handler.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    // When Null applied to (TargetName) returns a head other than FALSE, the key yields an empty
    // segment and no methods. Nothing else in the body is built in that case, so OriginalReference
    // is defined but never read.
    if ((object)env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    else
    {
      // From here the opening handler is built piece by piece. Each local holds either a generator
      // that has been looked up but not yet applied (segmentFn, methodFn, argsFn and so on) or a
      // fragment that has already been built. The fragments are combined only in the methodFn call
      // that produces openingHandler. Locals with numeric suffixes are fresh lookups of the same
      // symbols, not different generators.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(WellKnownSymbols.SegmentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodFn = env.lookupVariable(WellKnownSymbols.MethodSymbol);
      // The method name is TargetName followed by OpeningHandlerPrefixed, joined by StringAppend.
      // EvaluateConditional builds the same string for the C# += subscription. Changing the suffix
      // here but not there would leave the subscription naming a method that is never generated.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable openingHandlerName = env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.OpeningHandlerPrefixed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // VoidPercent, and later ByVal, Private, False and ParamPercent with no arguments, are
      // applied to the nil compound. Each call returns a fixed fragment rather than one built from
      // data.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidType = env.lookupVariable(WellKnownSymbols.VoidPercentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsFn = env.lookupVariable(WellKnownSymbols.ArgsSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFn = env.lookupVariable(WellKnownSymbols.VariableSymbol);
      // The ByVal modifier is built separately for each parameter (byValModifier, byValModifier2
      // and so on) instead of one fragment being shared by both Variable nodes.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable byValModifier = env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable varFn = env.lookupVariable(WellKnownSymbols.VarSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound senderCompound;
      // Lazy cache: the one-element compound (SenderKeyword) is built on first use, stored in
      // VbUpgradeNameAtoms.CachedCompound25, and reused by every later call, including the closed
      // handler's identical check further down. Several slots, for example 16, 19, 49 and 51, are
      // filled from more than one site. Every site that fills a given slot must therefore build
      // the same contents, since whichever runs first decides what is stored.
      if ((object)VbUpgradeNameAtoms.CachedCompound25 != null)
        senderCompound = VbUpgradeNameAtoms.CachedCompound25;
      else
      {
        VbUpgradeNameAtoms.CachedCompound25 = senderCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.SenderKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Var applied to (SenderKeyword) names the first parameter. The Variable call below wraps it
      // with ByVal and a user type built from ObjectKeyword.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderVar = varFn.apply(senderCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound objectCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound24 != null)
        objectCompound = VbUpgradeNameAtoms.CachedCompound24;
      else
      {
        VbUpgradeNameAtoms.CachedCompound24 = objectCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ObjectKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // senderParameter = Variable(ByVal, Var(sender), UserType(object)). It is the first of the
      // two parameters that Args receives below.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderParameter = variableFn.apply(byValModifier.crossCons(senderVar.crossCons(userTypeFn.apply(objectCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFn2 = env.lookupVariable(WellKnownSymbols.VariableSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable byValModifier2 = env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable varFn2 = env.lookupVariable(WellKnownSymbols.VarSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound23 != null)
        eCompound = VbUpgradeNameAtoms.CachedCompound23;
      else
      {
        VbUpgradeNameAtoms.CachedCompound23 = eCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ELiteral,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The second parameter's name comes from the cached ELiteral compound, slot 23. The later
      // Cancel assignment reads its identifier from the same slot, so the parameter and the
      // assignment target stay the same atom.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable eVar = varFn2.apply(eCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn2 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cancelArgsCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound22 != null)
        cancelArgsCompound = VbUpgradeNameAtoms.CachedCompound22;
      else
      {
        VbUpgradeNameAtoms.CachedCompound22 = cancelArgsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.CancelEventArgsTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Parameter list for the opening handler: Args(senderParameter, Variable(ByVal, Var(e),
      // UserType(CancelEventArgsTypeName))). The two parameters keep this order, sender first.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable openingArgs = argsFn.apply(senderParameter.crossCons(variableFn2.apply(byValModifier2.crossCons(eVar.crossCons(userTypeFn2.apply(cancelArgsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // seqFn is kept until openingHandler is assembled. It wraps the six body statements in the
      // order they are passed.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      // Declares the temporary list: VariableList(Variable(Var(ListName,
      // InitValue(New(UserType(ListType), Param()))), UserType(ListType))). The declared type and
      // the constructed type both come from the ListTypeSymbol binding made by RunProgram.
      // ListName is also the atom in CachedCompound16, so every Id(list) used in the loops below
      // refers to this variable.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listDeclaration = env.lookupVariable(WellKnownSymbols.VariableListSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName).crossCons(env.lookupVariable(WellKnownSymbols.InitValueSymbol).apply(env.lookupVariable(WellKnownSymbols.NewSymbol).apply(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.ListTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.ListTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn2 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      // Identifier for the popup target, built with IdPercent from TargetName. It is the receiver
      // of Items for the Clear call.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetId = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemsCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound57 != null)
        itemsCompound = VbUpgradeNameAtoms.CachedCompound57;
      else
      {
        VbUpgradeNameAtoms.CachedCompound57 = itemsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // targetItems = Dot(Id(target), Id(Items)), the target's item collection.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetItems = dotFn2.apply(targetId.crossCons(idFn.apply(itemsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn2 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound clearCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound21 != null)
        clearCompound = VbUpgradeNameAtoms.CachedCompound21;
      else
      {
        VbUpgradeNameAtoms.CachedCompound21 = clearCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ClearName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // clearCall = Call(Dot(targetItems, Id(Clear)), Param()), a call with no arguments. It is
      // the second statement in the generated body, so the target collection is emptied before
      // either loop adds anything to it.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable clearCall = callFn.apply(dotFn.apply(targetItems.crossCons(idFn2.apply(clearCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable commentBlockFn = env.lookupVariable(WellKnownSymbols.CommentBlockSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound moveCommentCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound20 != null)
        moveCommentCompound = VbUpgradeNameAtoms.CachedCompound20;
      else
      {
        VbUpgradeNameAtoms.CachedCompound20 = moveCommentCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ContextMenuMoveComment,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The third statement is a comment block built from ContextMenuMoveComment. It sits between
      // the Clear call and the loops.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable moveComment = commentBlockFn.apply(moveCommentCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forEachFn = env.lookupVariable(WellKnownSymbols.ForEachSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forElemFn = env.lookupVariable(WellKnownSymbols.ForElemSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn3 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Loop variable identifier, taken from the cached ItemName compound in slot 19. The Add
      // calls inside both loops also pass Id(ItemName), so the loop element and the Add argument
      // are the same name.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemId = idFn3.apply(itemCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemType;
      // Feature switch: MUtils.the_sexecuting is given IsFeatureOnSymbol and the
      // SwitchableFeatureManager binding, and its result is applied to (SwFeatureWebGuiTest). When
      // the head is not FALSE, the loop element type is MenuItemTypeName; otherwise it is
      // ToolStripItemTypeName. The same query runs three times in this body, once for this type,
      // once for originalItems and once for the second loop's type.
      if ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol,env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureWebGuiTestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn3 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound menuItemCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound18 != null)
          menuItemCompound = VbUpgradeNameAtoms.CachedCompound18;
        else
        {
          VbUpgradeNameAtoms.CachedCompound18 = menuItemCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MenuItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Feature on: the element is typed with MenuItemTypeName, from cached slot 18.
        itemType = userTypeFn3.apply(menuItemCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      else
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn4 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toolStripItemCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound49 != null)
          toolStripItemCompound = VbUpgradeNameAtoms.CachedCompound49;
        else
        {
          VbUpgradeNameAtoms.CachedCompound49 = toolStripItemCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Feature off: the element is typed with ToolStripItemTypeName, from slot 49. The closed
        // handler's loops always use this same slot.
        itemType = userTypeFn4.apply(toolStripItemCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      // loopElement = ForElem(Id(item), itemType), the typed loop variable for the fill loop.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElement = forElemFn.apply(itemId.crossCons(itemType.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalItems;
      // Source collection for the fill loop, chosen by the same switch:
      // OriginalReference.MenuItems when the feature is on, OriginalReference.DropDownItems when
      // it is off. Element type and collection change together only because the two checks ask the
      // same question. Removing one of the checks would pair MenuItem elements with DropDownItems,
      // or ToolStripItem elements with MenuItems.
      if ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol,env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureWebGuiTestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn3 = env.lookupVariable(WellKnownSymbols.DotSymbol);
        // OriginalReference is used as the receiver directly, as the value of the ResTo result,
        // without being wrapped by IdPercent. The target, by contrast, is always wrapped by
        // IdPercent.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalReference = env.lookupVariable(WellKnownSymbols.OriginalReferenceSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn4 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound menuItemsCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound17 != null)
          menuItemsCompound = VbUpgradeNameAtoms.CachedCompound17;
        else
        {
          VbUpgradeNameAtoms.CachedCompound17 = menuItemsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MenuItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        originalItems = dotFn3.apply(originalReference.crossCons(idFn4.apply(menuItemsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      else
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn4 = env.lookupVariable(WellKnownSymbols.DotSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalReference2 = env.lookupVariable(WellKnownSymbols.OriginalReferenceSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn5 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dropDownItemsCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound56 != null)
          dropDownItemsCompound = VbUpgradeNameAtoms.CachedCompound56;
        else
        {
          VbUpgradeNameAtoms.CachedCompound56 = dropDownItemsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.DropDownItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // Feature off: DropDownItems is read from the same OriginalReference receiver.
        originalItems = dotFn4.apply(originalReference2.crossCons(idFn5.apply(dropDownItemsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn2 = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn2 = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn5 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn6 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound16 != null)
        listCompound = VbUpgradeNameAtoms.CachedCompound16;
      else
      {
        VbUpgradeNameAtoms.CachedCompound16 = listCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // listId refers to the temporary declared by listDeclaration. The fill loop uses it as the
      // receiver of Add, and the refill loop uses it as the collection it enumerates.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listId = idFn6.apply(listCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn7 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound51 != null)
        addCompound = VbUpgradeNameAtoms.CachedCompound51;
      else
      {
        VbUpgradeNameAtoms.CachedCompound51 = addCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // listAdd = Dot(Id(list), Id(Add)). The fill loop calls it once per element.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listAdd = dotFn5.apply(listId.crossCons(idFn7.apply(addCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn8 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound2 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // fillListLoop = ForEach(loopElement, originalItems, Seq(Call(listAdd, Param(Id(item))))),
      // which adds each item of the source collection to the list. Because the items are staged in
      // the list, the refill loop enumerates the list instead of the source collection it came
      // from.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable fillListLoop = forEachFn.apply(loopElement.crossCons(originalItems.crossCons(seqFn2.apply(callFn2.apply(listAdd.crossCons(paramFn.apply(idFn8.apply(itemCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forEachFn2 = env.lookupVariable(WellKnownSymbols.ForEachSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forElemFn2 = env.lookupVariable(WellKnownSymbols.ForElemSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn9 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound3 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemId2 = idFn9.apply(itemCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemType2;
      // Second evaluation of the feature switch. It picks the element type for the refill loop and
      // uses the same two type slots, 18 and 49, as the first check.
      if ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol,env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureWebGuiTestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn5 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound menuItemCompound2;
        if ((object)VbUpgradeNameAtoms.CachedCompound18 != null)
          menuItemCompound2 = VbUpgradeNameAtoms.CachedCompound18;
        else
        {
          VbUpgradeNameAtoms.CachedCompound18 = menuItemCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.MenuItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        itemType2 = userTypeFn5.apply(menuItemCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      else
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn6 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toolStripItemCompound2;
        if ((object)VbUpgradeNameAtoms.CachedCompound49 != null)
          toolStripItemCompound2 = VbUpgradeNameAtoms.CachedCompound49;
        else
        {
          VbUpgradeNameAtoms.CachedCompound49 = toolStripItemCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        itemType2 = userTypeFn6.apply(toolStripItemCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      // loopElement2 pairs Id(item) with the second type choice. It is built separately rather
      // than reusing loopElement.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElement2 = forElemFn2.apply(itemId2.crossCons(itemType2.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn10 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound16 != null)
        listCompound2 = VbUpgradeNameAtoms.CachedCompound16;
      else
      {
        VbUpgradeNameAtoms.CachedCompound16 = listCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // listId2 is the collection the refill loop enumerates, so the refill loop reads back
      // exactly what the fill loop staged.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listId2 = idFn10.apply(listCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn3 = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn3 = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn6 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn7 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      // A fresh this-less target identifier, rebuilt from TargetName for the refill loop's Add
      // receiver.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetId2 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn11 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemsCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound57 != null)
        itemsCompound2 = VbUpgradeNameAtoms.CachedCompound57;
      else
      {
        VbUpgradeNameAtoms.CachedCompound57 = itemsCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // targetItems2 is the target's Items again. Here it is the receiver of Add, not the
      // collection being enumerated.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetItems2 = dotFn7.apply(targetId2.crossCons(idFn11.apply(itemsCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn12 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound51 != null)
        addCompound2 = VbUpgradeNameAtoms.CachedCompound51;
      else
      {
        VbUpgradeNameAtoms.CachedCompound51 = addCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // targetAdd = Dot(targetItems2, Id(Add)), which the refill loop calls with each staged item.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetAdd = dotFn6.apply(targetItems2.crossCons(idFn12.apply(addCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn2 = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn13 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound4;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound4 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // refillLoop = ForEach(loopElement2, Id(list), Seq(Call(targetAdd, Param(Id(item))))). Every
      // item staged in the list is added to the target's Items. Together with clearCall, the
      // generated order is: clear the target, copy the source into the list, then add the list's
      // items to the target.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable refillLoop = forEachFn2.apply(loopElement2.crossCons(listId2.crossCons(seqFn3.apply(callFn3.apply(targetAdd.crossCons(paramFn2.apply(idFn13.apply(itemCompound4,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(WellKnownSymbols.EqualSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn8 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn14 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound23 != null)
        eCompound2 = VbUpgradeNameAtoms.CachedCompound23;
      else
      {
        VbUpgradeNameAtoms.CachedCompound23 = eCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ELiteral,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // eId is built from the same ELiteral compound that named the second parameter, so the
      // Cancel assignment refers to that parameter.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable eId = idFn14.apply(eCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn15 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cancelCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound15 != null)
        cancelCompound = VbUpgradeNameAtoms.CachedCompound15;
      else
      {
        VbUpgradeNameAtoms.CachedCompound15 = cancelCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.CancelName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // openingHandler = Method(name, void, openingArgs, Seq(listDeclaration, clearCall,
      // moveComment, fillListLoop, refillLoop, Equal(Dot(eId, Id(Cancel)), False())), modifiers).
      // The modifiers depend on the mode. When GenerateCSharp's head is FALSE, they are a Segment
      // holding Handles(TargetName + OpeningEventSuffix), followed by Private through crossAppend.
      // Otherwise an empty Segment comes first, so only Private follows the body. In C# mode the
      // event is wired instead by the += that EvaluateConditional builds.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable openingHandler = methodFn.apply(openingHandlerName.crossCons(voidType.crossCons(openingArgs.crossCons(seqFn.apply(listDeclaration.crossCons(clearCall.crossCons(moveComment.crossCons(fillListLoop.crossCons(refillLoop.crossCons(equalFn.apply(dotFn8.apply(eId.crossCons(idFn15.apply(cancelCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.FalseSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((object)env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.HandlesPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.OpeningEventSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals) : env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).crossAppend(env.lookupVariable(WellKnownSymbols.PrivateSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodFn2 = env.lookupVariable(WellKnownSymbols.MethodSymbol);
      // The closed handler's name is TargetName followed by ClosedHandlerPrefixed. It must match
      // the name that EvaluateConditional puts in the C# Closed subscription.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable closedHandlerName = env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ClosedHandlerPrefixed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // A fresh void fragment for the second method; openingHandler's fragments are not shared
      // with it.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidType2 = env.lookupVariable(WellKnownSymbols.VoidPercentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsFn2 = env.lookupVariable(WellKnownSymbols.ArgsSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFn3 = env.lookupVariable(WellKnownSymbols.VariableSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable byValModifier3 = env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable varFn3 = env.lookupVariable(WellKnownSymbols.VarSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound senderCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound25 != null)
        senderCompound2 = VbUpgradeNameAtoms.CachedCompound25;
      else
      {
        VbUpgradeNameAtoms.CachedCompound25 = senderCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.SenderKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The same cached SenderKeyword compound, slot 25, names the first parameter again, so both
      // handlers use the same parameter name.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderVar2 = varFn3.apply(senderCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn7 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound objectCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound24 != null)
        objectCompound2 = VbUpgradeNameAtoms.CachedCompound24;
      else
      {
        VbUpgradeNameAtoms.CachedCompound24 = objectCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ObjectKeyword,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // senderParameter2 is rebuilt from the same cached compounds as the opening handler's sender
      // parameter, not reused as a fragment.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable senderParameter2 = variableFn3.apply(byValModifier3.crossCons(senderVar2.crossCons(userTypeFn7.apply(objectCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFn4 = env.lookupVariable(WellKnownSymbols.VariableSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable byValModifier4 = env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable varFn4 = env.lookupVariable(WellKnownSymbols.VarSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound eCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound23 != null)
        eCompound3 = VbUpgradeNameAtoms.CachedCompound23;
      else
      {
        VbUpgradeNameAtoms.CachedCompound23 = eCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ELiteral,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The second parameter again takes its name from slot 23. The closed handler body never
      // reads this parameter.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable eVar2 = varFn4.apply(eCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn8 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound closedArgsCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound14 != null)
        closedArgsCompound = VbUpgradeNameAtoms.CachedCompound14;
      else
      {
        VbUpgradeNameAtoms.CachedCompound14 = closedArgsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripDropDownClosedArgsTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // closedArgs differs from openingArgs only in the second parameter's type,
      // ToolStripDropDownClosedArgsTypeName, from slot 14.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable closedArgs = argsFn2.apply(senderParameter2.crossCons(variableFn4.apply(byValModifier4.crossCons(eVar2.crossCons(userTypeFn8.apply(closedArgsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn4 = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      // A second list declaration with the same structure. Each method body declares its own
      // temporary under the same ListName and with the same ListTypeSymbol type.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listDeclaration2 = env.lookupVariable(WellKnownSymbols.VariableListSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName).crossCons(env.lookupVariable(WellKnownSymbols.InitValueSymbol).apply(env.lookupVariable(WellKnownSymbols.NewSymbol).apply(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.ListTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.UserTypeSymbol).apply(env.lookupVariable(WellKnownSymbols.ListTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable commentBlockFn2 = env.lookupVariable(WellKnownSymbols.CommentBlockSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound restoreCommentCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound13 != null)
        restoreCommentCompound = VbUpgradeNameAtoms.CachedCompound13;
      else
      {
        VbUpgradeNameAtoms.CachedCompound13 = restoreCommentCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ContextMenuRestoreComment,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // A comment block built from ContextMenuRestoreComment. In the sequence it comes after the
      // declaration and before the two loops.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable restoreComment = commentBlockFn2.apply(restoreCommentCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forEachFn3 = env.lookupVariable(WellKnownSymbols.ForEachSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forElemFn3 = env.lookupVariable(WellKnownSymbols.ForElemSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn16 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound5;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound5 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound5 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Loop variable for the save loop, again taken from the shared ItemName slot 19.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemId3 = idFn16.apply(itemCompound5,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn9 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toolStripItemCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound49 != null)
        toolStripItemCompound3 = VbUpgradeNameAtoms.CachedCompound49;
      else
      {
        VbUpgradeNameAtoms.CachedCompound49 = toolStripItemCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Unlike the opening handler, the closed handler does not consult the feature switch for its
      // loop types. Both of its loops use ToolStripItemTypeName from slot 49.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElement3 = forElemFn3.apply(itemId3.crossCons(userTypeFn9.apply(toolStripItemCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn9 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetId3 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn17 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemsCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound57 != null)
        itemsCompound3 = VbUpgradeNameAtoms.CachedCompound57;
      else
      {
        VbUpgradeNameAtoms.CachedCompound57 = itemsCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The save loop enumerates the target's Items. The items move in the opposite direction to
      // the opening handler, from the target back toward OriginalReference.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetItems3 = dotFn9.apply(targetId3.crossCons(idFn17.apply(itemsCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn5 = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn4 = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn10 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn18 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound16 != null)
        listCompound3 = VbUpgradeNameAtoms.CachedCompound16;
      else
      {
        VbUpgradeNameAtoms.CachedCompound16 = listCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // listId3 is the receiver of Add in the save loop.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listId3 = idFn18.apply(listCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn19 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound3;
      if ((object)VbUpgradeNameAtoms.CachedCompound51 != null)
        addCompound3 = VbUpgradeNameAtoms.CachedCompound51;
      else
      {
        VbUpgradeNameAtoms.CachedCompound51 = addCompound3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listAdd2 = dotFn10.apply(listId3.crossCons(idFn19.apply(addCompound3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn3 = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn20 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound6;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound6 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // saveListLoop = ForEach(loopElement3, targetItems3, Seq(Call(Dot(Id(list), Id(Add)),
      // Param(Id(item))))), which adds each of the target's items to the list. Staging the items
      // means the next loop adds to OriginalReference.DropDownItems while it enumerates the list,
      // not target.Items.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable saveListLoop = forEachFn3.apply(loopElement3.crossCons(targetItems3.crossCons(seqFn5.apply(callFn4.apply(listAdd2.crossCons(paramFn3.apply(idFn20.apply(itemCompound6,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forEachFn4 = env.lookupVariable(WellKnownSymbols.ForEachSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forElemFn4 = env.lookupVariable(WellKnownSymbols.ForElemSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn21 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound7;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound7 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound7 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemId4 = idFn21.apply(itemCompound7,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn10 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toolStripItemCompound4;
      if ((object)VbUpgradeNameAtoms.CachedCompound49 != null)
        toolStripItemCompound4 = VbUpgradeNameAtoms.CachedCompound49;
      else
      {
        VbUpgradeNameAtoms.CachedCompound49 = toolStripItemCompound4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripItemTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // loopElement4 types the restore loop's element with ToolStripItemTypeName, matching the
      // save loop.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable loopElement4 = forElemFn4.apply(itemId4.crossCons(userTypeFn10.apply(toolStripItemCompound4,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn22 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound listCompound4;
      if ((object)VbUpgradeNameAtoms.CachedCompound16 != null)
        listCompound4 = VbUpgradeNameAtoms.CachedCompound16;
      else
      {
        VbUpgradeNameAtoms.CachedCompound16 = listCompound4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ListName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // listId4 is the collection the restore loop enumerates.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listId4 = idFn22.apply(listCompound4,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn6 = env.lookupVariable(WellKnownSymbols.SeqSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn5 = env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn11 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn12 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalReference3 = env.lookupVariable(WellKnownSymbols.OriginalReferenceSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn23 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dropDownItemsCompound2;
      if ((object)VbUpgradeNameAtoms.CachedCompound56 != null)
        dropDownItemsCompound2 = VbUpgradeNameAtoms.CachedCompound56;
      else
      {
        VbUpgradeNameAtoms.CachedCompound56 = dropDownItemsCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.DropDownItemsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The destination is always OriginalReference.DropDownItems here. There is no MenuItems
      // alternative as there is in the opening handler.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalItems2 = dotFn12.apply(originalReference3.crossCons(idFn23.apply(dropDownItemsCompound2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn24 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addCompound4;
      if ((object)VbUpgradeNameAtoms.CachedCompound51 != null)
        addCompound4 = VbUpgradeNameAtoms.CachedCompound51;
      else
      {
        VbUpgradeNameAtoms.CachedCompound51 = addCompound4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.AddName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // originalAdd = Dot(OriginalReference.DropDownItems, Id(Add)), the call target inside the
      // restore loop.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable originalAdd = dotFn11.apply(originalItems2.crossCons(idFn24.apply(addCompound4,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn4 = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn25 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound itemCompound8;
      if ((object)VbUpgradeNameAtoms.CachedCompound19 != null)
        itemCompound8 = VbUpgradeNameAtoms.CachedCompound19;
      else
      {
        VbUpgradeNameAtoms.CachedCompound19 = itemCompound8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ItemName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // Final assembly: Segment(openingHandler, Method(closedHandlerName, void, closedArgs,
      // Seq(listDeclaration2, restoreComment, saveListLoop, ForEach(loopElement4, Id(list),
      // Seq(Call(originalAdd, Param(Id(item)))))), modifiers)). The closed handler's modifiers
      // follow the same rule as the opening handler's, but the Handles target uses
      // ClosedEventSuffix, and Private comes last. The segment holds the opening handler first.
      result = segmentFn.apply(openingHandler.crossCons(methodFn2.apply(closedHandlerName.crossCons(voidType2.crossCons(closedArgs.crossCons(seqFn4.apply(listDeclaration2.crossCons(restoreComment.crossCons(saveListLoop.crossCons(forEachFn4.apply(loopElement4.crossCons(listId4.crossCons(seqFn6.apply(callFn5.apply(originalAdd.crossCons(paramFn4.apply(idFn25.apply(itemCompound8,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(((object)env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.HandlesPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ClosedEventSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals) : env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)).crossAppend(env.lookupVariable(WellKnownSymbols.PrivateSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }
    // Both branches assign result, so the return sees either the empty segment or the two-method
    // segment.
    return result;
  }

  /// <summary>
  /// Entry for closure id 2. It works like RunProgram but hands a closure with id 3
  /// (EvaluateConditional) to MapSegment, and it binds nothing first, because that body reads
  /// neither ListTypeSymbol nor OriginalReference.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(WellKnownSymbols.SegmentFlattenSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new ProcedureClosure(3,env,globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupKeysSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
  }

  /// <summary>
  /// Arity check for closure 3, with the same logic as CreateArgumentFrame. One argument gives a
  /// frame binding NameSymbol to it. Nil or two or more arguments give the empty-stream sentinel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return result;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of closure 3: emits the construction and setup statements for one popup key. It redefines
  /// TargetName from Name and the components list in the same way as EvaluateAssignments. It does
  /// not read OriginalReference or ListTypeSymbol, so neither binding has to exist when it runs.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TargetNameSymbol,env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupComponentsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    // Same guard as in EvaluateAssignments. A key for which Null accepts TargetName yields an
    // empty segment, so no construction is emitted for it.
    if ((object)env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    else
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(WellKnownSymbols.SegmentSymbol);
      // CommentLine(TargetName) is the first statement of the segment, ahead of the construction.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable commentLine = env.lookupVariable(WellKnownSymbols.CommentLineSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn = env.lookupVariable(WellKnownSymbols.EqualSymbol);
      // targetReference = Dot(This(), Id(TargetName)). The same this-qualified reference is
      // rebuilt for the Size property and, in C# mode, for each event subscription, instead of one
      // fragment being reused.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetReference = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFn = env.lookupVariable(WellKnownSymbols.NewSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound contextMenuCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound34 != null)
        contextMenuCompound = VbUpgradeNameAtoms.CachedCompound34;
      else
      {
        VbUpgradeNameAtoms.CachedCompound34 = contextMenuCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ContextMenuStripTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable contextMenuType = userTypeFn.apply(contextMenuCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn = env.lookupVariable(WellKnownSymbols.DotSymbol);
      // thisReference is the receiver for Components in the constructor argument.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisReference = env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound componentsCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound33 != null)
        componentsCompound = VbUpgradeNameAtoms.CachedCompound33;
      else
      {
        VbUpgradeNameAtoms.CachedCompound33 = componentsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ComponentsName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // creation = Equal(this.target, New(UserType(ContextMenuStripTypeName), Param(Dot(This(),
      // Id(Components))))). The target is assigned a new instance constructed with this.Components
      // as its only argument. The type comes from slot 34, the same slot EvaluateClauses uses for
      // the declared type.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable creation = equalFn.apply(targetReference.crossCons(newFn.apply(contextMenuType.crossCons(paramFn.apply(dotFn.apply(thisReference.crossCons(idFn.apply(componentsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalFn2 = env.lookupVariable(WellKnownSymbols.EqualSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn2 = env.lookupVariable(WellKnownSymbols.DotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetReference2 = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn2 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sizeCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound32 != null)
        sizeCompound = VbUpgradeNameAtoms.CachedCompound32;
      else
      {
        VbUpgradeNameAtoms.CachedCompound32 = sizeCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.SizeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // sizeProperty = Dot(this.target, Id(Size)), built on a fresh this.target reference, and
      // assigned by sizeAssignment below.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable sizeProperty = dotFn2.apply(targetReference2.crossCons(idFn2.apply(sizeCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFn2 = env.lookupVariable(WellKnownSymbols.NewSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn2 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sizeTypeCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound31 != null)
        sizeTypeCompound = VbUpgradeNameAtoms.CachedCompound31;
      else
      {
        VbUpgradeNameAtoms.CachedCompound31 = sizeTypeCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.SizeTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // The size type comes from the cached SizeTypeName compound in slot 31.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable sizeType = userTypeFn2.apply(sizeTypeCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramFn2 = env.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sizeArgsCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound30 != null)
        sizeArgsCompound = VbUpgradeNameAtoms.CachedCompound30;
      else
      {
        // CachedCompound30 is a two-element cached list: Compound(OneFiftyThreeValue,
        // Compound(TwentySixValue, nil)). It is passed whole as the argument list of ParamPercent,
        // so both atoms become constructor arguments in that order.
        VbUpgradeNameAtoms.CachedCompound30 = sizeArgsCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.OneFiftyThreeValue,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.TwentySixValue,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
      }
      // sizeAssignment = Equal(sizeProperty, New(UserType(SizeTypeName), Param(OneFiftyThreeValue,
      // TwentySixValue))). It is the third statement, after the construction it depends on.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable sizeAssignment = equalFn2.apply(sizeProperty.crossCons(newFn2.apply(sizeType.crossCons(paramFn2.apply(sizeArgsCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable handlers;
      // In C# mode the handler methods are wired here with +=. In VB mode the methods carry
      // Handles clauses instead (see EvaluateAssignments), and handlers is an empty segment.
      if ((object)env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn2 = env.lookupVariable(WellKnownSymbols.SegmentSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable plusAssignFn = env.lookupVariable(WellKnownSymbols.PlusAssignSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn3 = env.lookupVariable(WellKnownSymbols.DotSymbol);
        // targetReference3 is the this-qualified target, used here as the receiver of the Opening
        // event.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetReference3 = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn3 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound openingCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound29 != null)
          openingCompound = VbUpgradeNameAtoms.CachedCompound29;
        else
        {
          VbUpgradeNameAtoms.CachedCompound29 = openingCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.OpeningName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // openingEvent = Dot(this.target, Id(Opening)), built from the cached OpeningName compound
        // in slot 29.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable openingEvent = dotFn3.apply(targetReference3.crossCons(idFn3.apply(openingCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFn3 = env.lookupVariable(WellKnownSymbols.NewSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn3 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cancelHandlerCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound28 != null)
          cancelHandlerCompound = VbUpgradeNameAtoms.CachedCompound28;
        else
        {
          VbUpgradeNameAtoms.CachedCompound28 = cancelHandlerCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.CancelEventHandlerTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // openingSubscription = PlusAssign(openingEvent, New(UserType(CancelEventHandlerTypeName),
        // Param(Dot(This(), Id(TargetName + OpeningHandlerPrefixed))))). The handler identifier is
        // rebuilt with StringAppend from the same pieces EvaluateAssignments uses for the method
        // name, so the two must change together.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable openingSubscription = plusAssignFn.apply(openingEvent.crossCons(newFn3.apply(userTypeFn3.apply(cancelHandlerCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.OpeningHandlerPrefixed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable plusAssignFn2 = env.lookupVariable(WellKnownSymbols.PlusAssignSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn4 = env.lookupVariable(WellKnownSymbols.DotSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetReference4 = env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFn4 = env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound closedCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound27 != null)
          closedCompound = VbUpgradeNameAtoms.CachedCompound27;
        else
        {
          VbUpgradeNameAtoms.CachedCompound27 = closedCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ClosedName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // closedEvent = Dot(this.target, Id(Closed)), from the cached ClosedName compound in slot
        // 27.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable closedEvent = dotFn4.apply(targetReference4.crossCons(idFn4.apply(closedCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newFn4 = env.lookupVariable(WellKnownSymbols.NewSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn4 = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound closedHandlerCompound;
        if ((object)VbUpgradeNameAtoms.CachedCompound26 != null)
          closedHandlerCompound = VbUpgradeNameAtoms.CachedCompound26;
        else
        {
          VbUpgradeNameAtoms.CachedCompound26 = closedHandlerCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ToolStripDropDownClosedHandlerTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        // handlers = Segment(openingSubscription, PlusAssign(closedEvent,
        // New(UserType(ToolStripDropDownClosedHandlerTypeName), Param(this.(TargetName +
        // ClosedHandlerPrefixed))))). The Opening subscription comes first.
        handlers = segmentFn2.apply(openingSubscription.crossCons(plusAssignFn2.apply(closedEvent.crossCons(newFn4.apply(userTypeFn4.apply(closedHandlerCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ClosedHandlerPrefixed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      }
      else
        handlers = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // Segment(commentLine, creation, sizeAssignment, then the elements of handlers). handlers is
      // joined with crossAppend, so its subscriptions become separate statements after the size
      // assignment. In C# mode the segment holds five statements; in VB mode it holds three,
      // because the empty handlers segment adds nothing.
      result = segmentFn.apply(commentLine.crossCons(creation.crossCons(sizeAssignment.crossCons(handlers.crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }
    return result;
  }

  /// <summary>
  /// Entry for closure id 0. It hands a closure with id 1 (EvaluateClauses) and the popup keys to
  /// MapSegment and flattens the result, giving one declaration per key that passes the Null guard.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(WellKnownSymbols.SegmentFlattenSymbol).apply(env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply(new ProcedureClosure(1,env,globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupKeysSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
  }

  /// <summary>
  /// Arity check for closure 1, with the same rule as the other two frame builders: exactly one
  /// argument, bound to NameSymbol. Anything else returns the empty-stream sentinel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreatePredicateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return result;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of closure 1: declares the target variable for one popup key as VariableList(Public,
  /// optional WithEvents, Variable(Var(TargetName), UserType(ContextMenuStripTypeName))). The type
  /// atom comes from CachedCompound34, the same slot EvaluateConditional uses for the constructed
  /// type, so the declaration and the construction name the same type.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.TargetNameSymbol,env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.CurrentFormPopupComponentsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
    if ((object)env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      result = env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    else
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(WellKnownSymbols.SegmentSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableListFn = env.lookupVariable(WellKnownSymbols.VariableListSymbol);
      // Public is applied with no arguments and always leads the modifier list.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable publicModifier = env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // WithEvents is included only when GenerateCSharp's head is FALSE, which is the same
      // condition under which EvaluateAssignments adds Handles clauses. Otherwise an empty segment
      // is appended and contributes nothing. For C# this gives (Public, Variable...); for VB it
      // gives (Public, WithEvents, Variable...).
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable withEventsModifier = (object)env.lookupVariable(WellKnownSymbols.GenerateCSharpSymbol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.WithEventsSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals) : env.lookupVariable(WellKnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableFn = env.lookupVariable(WellKnownSymbols.VariableSymbol);
      // The declared variable is named by Var(TargetName), without IdPercent. The statements in
      // EvaluateConditional refer to the same name through Id(TargetName).
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetVar = env.lookupVariable(WellKnownSymbols.VarSymbol).apply(env.lookupVariable(WellKnownSymbols.TargetNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable userTypeFn = env.lookupVariable(WellKnownSymbols.UserTypeSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound contextMenuCompound;
      if ((object)VbUpgradeNameAtoms.CachedCompound34 != null)
        contextMenuCompound = VbUpgradeNameAtoms.CachedCompound34;
      else
      {
        VbUpgradeNameAtoms.CachedCompound34 = contextMenuCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeNameAtoms.ContextMenuStripTypeName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      }
      // crossAppend splices the elements of the modifier segment between Public and the Variable
      // node, instead of nesting the segment as a single element.
      result = segmentFn.apply(variableListFn.apply(publicModifier.crossCons(withEventsModifier.crossAppend(variableFn.apply(targetVar.crossCons(userTypeFn.apply(contextMenuCompound,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }
    return result;
  }
  /// <summary>
  /// Selects the body that apply runs. Ids 0, 2 and 4 are the zero-argument entries; ids 1, 3 and 5
  /// take one key. Any other value matches no case in apply, so newEnv stays null and no body runs.
  /// </summary>
  public int closureid = 0;

  /// <summary>
  /// globals is accepted but not stored. Only env reaches the base class, and every body later
  /// extends that env with its frame.
  /// </summary>
  public ProcedureClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
  {
    closureid = cid;
  }
  /// <summary>
  /// Dispatches on closureid. The one-argument ids build their frame with the matching Create*Frame
  /// method. The zero-argument ids accept only nil args and use the empty PairFrame. When the arity
  /// check fails, newEnv holds the empty-stream sentinel, and the fallback after the switch decides
  /// the result from exp.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // retObj_Result stays null unless a body or the fallback sets it. newEnv also serves as the
    // arity flag: after the switch it is compared by reference with theEmptyStream.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retObj_Result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
    switch(closureid)
    {
      // Case 5: one key; the body is EvaluateAssignments. RunProgram creates this closure.
      case 5:
        {
          newEnv = CreateArgumentFrame(args, env, globals);
        // A reference comparison with the sentinel. Any other value means CreateArgumentFrame
        // accepted exactly one argument.
        if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // The head of the returned frame is cast to Frame and adjoined to the closure's env.
        // lookupVariable(NameSymbol) inside the body then finds the argument.
        retObj_Result =  (EvaluateAssignments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }}
        break;        
      // Case 3: one key; the body is EvaluateConditional. ContinueEvaluation creates this closure.
      case 3:
        {
          newEnv = CreateOperandFrame(args, env, globals);
        if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // Same adjoin pattern as case 5, using the frame from CreateOperandFrame.
        retObj_Result =  (EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }}
        break;        
      // Case 1: one key; the body is EvaluateClauses. StartEvaluation creates this closure.
      case 1:
        {
          newEnv = CreatePredicateFrame(args, env, globals);
        if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        // Same adjoin pattern, using the frame from CreatePredicateFrame.
        retObj_Result =  (EvaluateClauses(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }}
        break;        
      // Cases 4, 2 and 0 take no arguments. args must be the nil compound, compared by reference.
      // Any argument makes newEnv the sentinel and sends control to the fallback.
      case 4:
        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        newEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // With args nil, the empty PairFrame's head is adjoined, so RunProgram gets an env with
          // the same env-plus-frame shape as the one-argument bodies.
          retObj_Result =  (RunProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }
        else
            {newEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        break;        
      case 2:
        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        newEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // Case 2 runs ContinueEvaluation in the same way as case 4.
          retObj_Result =  (ContinueEvaluation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }
        else
            {newEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        break;        
      case 0:
        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
        newEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // Case 0 runs StartEvaluation in the same way.
          retObj_Result =  (StartEvaluation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals));
        }
        else
            {newEnv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
        break;        
    }
    // Fallback for a failed arity check. It returns the empty stream when exp is
    // CallXOperatorSymbol, returns exp unchanged when it is any other SymbolAtom, and throws
    // OutOfTheLanguageException for anything else. A null exp is not a SymbolAtom under the is
    // test, so it also reaches the throw.
    if (newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // Compared by reference, so only this exact symbol object takes this branch.
      if ((object)exp == (object)WellKnownSymbols.CallXOperatorSymbol)
      {
        retObj_Result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      {
        // The symbol itself becomes the result, in place of a body's output.
        retObj_Result = exp;
      }
      else
      {
        // The exception carries exp, so the caller can see which expression had no matching arity.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    // For a valid call this is the body's result. For an unknown closureid it is still null,
    // because the fallback does not run.
    return retObj_Result;
  }

  /// <summary>
  /// Returns a new closure with the same closureid bound to the given env. globals is passed as
  /// null, and the constructor does not use it.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
  {
    return (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)new ProcedureClosure(closureid,env,null);
  }
}
}

/*
 * Rewrites a matched class declaration into a class term that carries two generated methods and a
 * destructor, and supplies the segment matching that takes the declaration apart.
 * BuildClassDeclaration first runs BindDeclarationSegment, which tries three patterns on the head
 * of S1 in a fixed order, keeps the first solution of the first pattern that yields one, and
 * stores a rebuilt segment into S1 through setVariable. It then reads the pattern variables from
 * env and assembles the result by applying marker callables to lists built with crossCons (adds
 * one element) and crossAppend (splices a list's elements). MatchSegment and its helpers walk a
 * list item by item, record in AKey how far the items matched, bind the next item to IVar and bind
 * the tail after it to B. Small constant argument lists are built once and kept in CompoundCache
 * fields, so later calls reuse them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
  public partial class MatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Builds Class(attributes..., className, members..., firstMethod, secondMethod, destructor,
    /// S2...). Every marker is a callable looked up in env, so each one must be bound before this
    /// runs, or lookupVariable fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Forcing every solution here makes the binding step run before S1 is read below. If no
      // pattern matches, the exception it throws leaves this method before any output is built.
      BindDeclarationSegment(env, globals).forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable classMarker = env.lookupVariable(SymbolRegistry.ClassMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributes = env.lookupVariable(SymbolRegistry.Attributes);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable className = env.lookupVariable(SymbolRegistry.ClassName);
      // S1 is read only after the binding step, so members reflects whatever that step stored. It
      // is spliced into the class with crossAppend, not nested as a single element.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable members = env.lookupVariable(SymbolRegistry.S1);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodMarker = env.lookupVariable(SymbolRegistry.MethodMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom methodName = CompoundCache.z115475;
      // A marker applied to Compound.nil yields a fixed term with no children. The same pattern
      // gives byVal, the Boolean type, Public, Overridable, True, This and False below.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable voidType = env.lookupVariable(SymbolRegistry.VoidMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsMarker = env.lookupVariable(SymbolRegistry.ArgsMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable variableMarker = env.lookupVariable(SymbolRegistry.VariableMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable byVal = env.lookupVariable(SymbolRegistry.ByValMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable varMarker = env.lookupVariable(SymbolRegistry.VarMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound varArgs; if (CompoundCache.z115479 != null) varArgs = CompoundCache.z115479; else { varArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15478, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115479 = varArgs; }
      // argsList is Args(Variable(byVal, Var(varArgs), Boolean())), a single parameter. Each inner
      // list is closed with crossCons(Compound.nil), so every marker receives a proper list.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsList = argsMarker.apply(variableMarker.apply(byVal.crossCons(varMarker.apply(varArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.BooleanMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqMarker = env.lookupVariable(SymbolRegistry.SeqMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifMarker = env.lookupVariable(SymbolRegistry.IfMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolRegistry.IdMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs; if (CompoundCache.z115479 != null) idArgs = CompoundCache.z115479; else { idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15478, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115479 = idArgs; }
      // firstMethod is Method(name, void, argsList, Seq(If(Id(idArgs), Body)), Public(),
      // Overridable()). Body is added with crossCons, so the whole bound value becomes the single
      // second child of If rather than being spliced into it.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMethod = methodMarker.apply(methodName.crossCons(voidType.crossCons(argsList.crossCons(seqMarker.apply(ifMarker.apply(idMarker.apply(idArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.OverridableMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMethodMarker = env.lookupVariable(SymbolRegistry.MethodMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom secondMethodName = CompoundCache.z115475;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondVoid = env.lookupVariable(SymbolRegistry.VoidMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
      // Unlike argsList, this is ArgsMarker applied to nil, so the second method takes no
      // parameters.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyArgs = env.lookupVariable(SymbolRegistry.ArgsMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondSeq = env.lookupVariable(SymbolRegistry.SeqMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(SymbolRegistry.CallMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callIdMarker = env.lookupVariable(SymbolRegistry.IdMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs; if (CompoundCache.m15482 != null) callArgs = CompoundCache.m15482; else { callArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z115475, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.m15482 = callArgs; }
      // trueCall is Call(Id(name), Param(True())), a call to the method name with a single True
      // argument.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable trueCall = callMarker.apply(callIdMarker.apply(callArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarker).apply(env.lookupVariable(SymbolRegistry.TrueMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisCallMarker = env.lookupVariable(SymbolRegistry.CallMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisIdMarker = env.lookupVariable(SymbolRegistry.IdMarker);
      // A separate cached list in z115485, built from m15484. It is the identifier called with the
      // This argument.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thisArgs; if (CompoundCache.z115485 != null) thisArgs = CompoundCache.z115485; else { thisArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15484, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115485 = thisArgs; }
      // secondMethod is Method(name, void, Args(), Seq(trueCall, Call(Id(thisArgs),
      // Param(This()))), Public()). It carries no Overridable term, and the two calls keep this
      // order inside Seq.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMethod = secondMethodMarker.apply(secondMethodName.crossCons(secondVoid.crossCons(emptyArgs.crossCons(secondSeq.apply(trueCall.crossCons(thisCallMarker.apply(thisIdMarker.apply(thisArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarker).apply(env.lookupVariable(SymbolRegistry.ThisMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PublicMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorMarker = env.lookupVariable(SymbolRegistry.ClassDestructorMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorClassName = env.lookupVariable(SymbolRegistry.ClassName);
      // Args here is a pattern variable, not the ArgsMarker, so the destructor keeps whatever
      // argument list the match bound.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorArgs = env.lookupVariable(SymbolRegistry.Args);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorSeq = env.lookupVariable(SymbolRegistry.SeqMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorCall = env.lookupVariable(SymbolRegistry.CallMarker);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable destructorIdMarker = env.lookupVariable(SymbolRegistry.IdMarker);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound destructorIdArgs; if (CompoundCache.m15482 != null) destructorIdArgs = CompoundCache.m15482; else { destructorIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.z115475, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.m15482 = destructorIdArgs; }
      // The destructor is ClassDestructor(className, Args, Seq(Call(Id(name), Param(False())))).
      // attributes, members and S2 are spliced with crossAppend, while className, the two methods
      // and the destructor each add one element.
      return classMarker.apply(attributes.crossAppend(className.crossCons(members.crossAppend(firstMethod.crossCons(secondMethod.crossCons(destructorMarker.apply(destructorClassName.crossCons(destructorArgs.crossCons(destructorSeq.apply(destructorCall.apply(destructorIdMarker.apply(destructorIdArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarker).apply(env.lookupVariable(SymbolRegistry.FalseMarker).apply(/* No args provided, so just nil atom! */ Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
    }
    /// <summary>
    /// Tries EvaluateSegmentExpression, then ResolveSegment, then MatchSegment on the head of S1.
    /// Each starts from an empty frame, and only the first pattern that yields a non-empty stream
    /// is used.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclarationSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Only the first element of the S1 list is examined. The rest of S1 is not consulted by any
      // of the three patterns.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp declaration = env.lookupVariable(SymbolRegistry.S1).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      // Starting from PairFrame.nil means no binding from an earlier match leaks into a pattern.
      // Bindings reach env only through adjoin after a pattern succeeds.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((solutions = EvaluateSegmentExpression(declaration, emptyFrame, env, globals)) != /* empty stream */ Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // Only the head solution is taken, even if the stream holds more. Its frame is adjoined so
        // that Segment, AKey, IVar and B can be looked up by name.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable key = env.lookupVariable(SymbolRegistry.AKey);
        // In this branch IVar is wrapped as Implements(IVar...), with IVar's elements spliced in
        // by crossAppend.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable implementsVar = env.lookupVariable(SymbolRegistry.ImplementsMarker).apply(env.lookupVariable(SymbolRegistry.IVar).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable implementsMarker = env.lookupVariable(SymbolRegistry.ImplementsMarker);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound implementsArgs;
        if (CompoundCache.z115401 != null) implementsArgs = CompoundCache.z115401; else { implementsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15400, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115401 = implementsArgs; }
        // The result is Segment(AKey..., Implements(IVar...), Implements(implementsArgs), B...).
        // For example, with AKey holding k1 k2 and B holding b1, the new S1 is Segment(k1 k2
        // Implements(IVar...) Implements(implementsArgs) b1).
        return env.setVariable(SymbolRegistry.S1, segment.apply(key.crossAppend(implementsVar.crossCons(implementsMarker.apply(implementsArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.B).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
      }
      // Reached only when the first pattern yields the empty stream. Its shape differs from the
      // first branch only by wrapping IVar in Extends instead of Implements.
      if ((solutions = ResolveSegment(declaration, emptyFrame, env, globals)) != /* empty stream */ Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable key = env.lookupVariable(SymbolRegistry.AKey);
        // Extends(IVar...) takes the place of Implements(IVar...) used in the first branch.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendsVar = env.lookupVariable(SymbolRegistry.ExtendsMarker).apply(env.lookupVariable(SymbolRegistry.IVar).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable implementsMarker = env.lookupVariable(SymbolRegistry.ImplementsMarker);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound implementsArgs;
        if (CompoundCache.z115401 != null) implementsArgs = CompoundCache.z115401; else { implementsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15400, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115401 = implementsArgs; }
        return env.setVariable(SymbolRegistry.S1, segment.apply(key.crossAppend(extendsVar.crossCons(implementsMarker.apply(implementsArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.B).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
      }
      // This is the last attempt. MatchSegment returns the empty stream for anything that is not a
      // SegmentAtom, and the method then falls through to the throw.
      if ((solutions = MatchSegment(declaration, emptyFrame, env, globals)) != /* empty stream */ Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable key = env.lookupVariable(SymbolRegistry.AKey);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable implementsMarker = env.lookupVariable(SymbolRegistry.ImplementsMarker);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound implementsArgs;
        if (CompoundCache.z115401 != null) implementsArgs = CompoundCache.z115401; else { implementsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CompoundCache.m15400, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); CompoundCache.z115401 = implementsArgs; }
        // Here the Implements(implementsArgs) term comes before IVar, and IVar is added as one
        // bare element, not wrapped.
        return env.setVariable(SymbolRegistry.S1, segment.apply(key.crossAppend(implementsMarker.apply(implementsArgs, null, globals).crossCons(env.lookupVariable(SymbolRegistry.IVar).crossCons(env.lookupVariable(SymbolRegistry.B).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
      }
      // Raised when none of the three patterns matches the declaration, carrying the cached
      // message in z115227.
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CompoundCache.z115227);
    }
    /// <summary>
    /// Only a SegmentAtom can match. Any other expression yields the empty stream, which callers
    /// treat as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
      return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
      } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Passes the list twice: once as the moving position and once as the fixed start of the
    /// segment recorded in AKey.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return MatchSegmentItems(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks exp while each element matches, then hands the first non-matching position to
    /// MatchRest. Item matching runs in itemFrame, while AKey and the later bindings go into
    /// cframe.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
      // The segment is created with its start and current position both at iseg. setEnd moves its
      // end forward after each item that matches, and because cframe holds this same object, the
      // binding sees those updates.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matched = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // AKey is bound before the loop, so every path that reaches MatchRest carries it.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) matched));
      // Trace for (a b c d) where a and b match and c does not: after a, the end is (b c d); after
      // b, it is (c d); then MatchRest((c d)) sets IVar to c, and BindRemainder binds B to (d).
      while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // An empty stream stops the walk at this element. MatchRest then decides whether the element
      // after the matched run is acceptable.
      if ((solutions = MatchItem(exp.car, itemFrame, env, globals)) == /* empty stream */ Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      return MatchRest(exp, cframe, env, globals);
      }
      exp = exp.cdr;
      // A single solution lets the loop continue in place with that solution's frame as the frame
      // for the next item.
      if (solutions.isSingletonStream()) {
        itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)solutions.getHead();
      } else {
        // With more than one solution, each frame is handed to an internal function with dispatch
        // index 14, together with the remaining list, the start, env and globals. The method
        // returns at once, so setEnd is not run here for this item.
        return solutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp, iseg, env, globals}));
      }
      // Moves the recorded end past the item that just matched, so AKey covers only the matched
      // run.
      matched.setEnd(exp);
      }
      // Reached only when every element matched, so exp is nil here. MatchRest returns the empty
      // stream in that case.
      return MatchRest(exp, cframe, env, globals);
    }
    /// <summary>
    /// Delegates to EvaluateInterleaved with the frame of the items matched so far.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return EvaluateInterleaved(exp, cframe, env, globals);
    }
    /// <summary>
    /// Requires a next element. It binds that element to IVar and accepts only if EvaluateItem
    /// finds no solution for it, so a successful test rejects the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.IVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      // Inverts the result: any solution from EvaluateItem makes the whole match fail with the
      // empty stream.
      if (EvaluateItem(exp.car, cframe, env, globals) != /* empty stream */ Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Skips the element bound to IVar, so B starts after it.
      exp = exp.cdr;
      } else {
      // With no element left after the matched run, there is nothing to bind to IVar, and the
      // match fails.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return BindRemainder(exp, exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Binds B to a SegmentAtom running from exp to the end of the list. The extended frame
      // itself is returned, typed as a Flowable, and BindDeclarationSegment takes its head as the
      // solution frame.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.B, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Combines the solutions of ResolveSixth with a deferred alternative evaluated from the same
    /// expression and frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = ResolveSixth(exp, cframe, env, globals);
      // The GenericPromise with index 13 captures exp and the unchanged frame, so its branch is
      // only computed when interleave needs it.
      return solutions.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, aframe, env, globals}));
    }
    /// <summary>
    /// Delegates directly to ResolveFirst with the same arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return ResolveFirst(exp, cframe, env, globals);
    }
  }
}

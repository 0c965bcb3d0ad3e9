/*
 * Translates expression forms and runs argument-driven translator calls for four rules, chosen by
 * closureid in apply. apply binds the single argument into a fresh frame, adjoins it to the
 * closure's environment and runs the matching rule body; if the argument does not bind, it falls
 * back to the exp it was given. Two bodies (ids 1 and 3) apply a translator between setup calls,
 * with SetContext and SetScope given WebClassAtom, and reset calls, with both given
 * EmptyStringAtom. The other two (ids 0 and 2) test the bound expression against hand-built
 * matchers in a fixed order. Matchers check a functor with WfeHelper, bind parts to SymbolRegistry
 * symbols in a Frame, and continue with the rest of the argument list through flatmap and
 * call(label). One-element argument lists are cached lazily in static WebClassNames fields and
 * shared by every body.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures8  {
  
  /// <summary>
  /// Every rule here takes exactly one argument. closureid fixes which rule runs, and getcopy keeps
  /// that id while swapping the environment.
  /// </summary>
  [Serializable]
  public class RuleQueryClosure  : ClosureAtom  {
    
    /// <summary>
    /// The test reads as "exp is non-empty and its cdr is nil", so only a one-element argument list
    /// binds. For args (a) the new frame maps ArgumentSymbol to a. For () or (a b) the empty stream
    /// is returned, and apply treats that as a failed bind.
    /// </summary>
    public Flowable BindFirstArgument (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgumentSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry for closure id 3. By the time it runs, env already holds ArgumentSymbol from
    /// BindFirstArgument.
    /// </summary>
    public Flowable RunReleaseInstance (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return RunReleaseInstanceBody(env, globals);
    }
    
    /// <summary>
    /// Works as a bracket: context and scope are set to WebClassAtom, the translation runs and is
    /// stored, both are reset with EmptyStringAtom, and the stored value is returned. The
    /// translation has to be forced inside the bracket, because the resets come right after it.
    /// </summary>
    public Flowable RunReleaseInstanceBody (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable setContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      // UnsetCompound44 is a shared, lazily built list holding only WebClassAtom. The null check
      // builds it on first use and stores it back, so this body, the scope call below and the
      // other rule bodies all reuse one instance.
      Compound contextArgs = WebClassNames.UnsetCompound44;
      if ((object) contextArgs == null) {
        contextArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = contextArgs;
      }
      // The result is forced and then dropped. Only the call's effect matters, and it must be
      // complete before the scope and translator calls that follow.
      setContext.apply(contextArgs, null, globals).forceAllSolutions();
      Flowable setScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      // Reads the same cached list as contextArgs, so context and scope both get WebClassAtom.
      // Whichever null check runs first fills the field.
      Compound scopeArgs = WebClassNames.UnsetCompound44;
      if ((object) scopeArgs == null) {
        scopeArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = scopeArgs;
      }
      setScope.apply(scopeArgs, null, globals).forceAllSolutions();
      // The variable under which the translation is kept while the resets run.
      SymbolAtom head = SymbolRegistry.ResultSymbol;
      // The translator is applied in two stages: first to (ReleaseInstanceAtom), then the returned
      // function to (argument). The value goes into env under ResultSymbol and is forced while the
      // web class context and scope are still in place.
      Flowable translator = env.lookupVariable(SymbolRegistry.TranslatorSymbol);
      // UnsetCompound40 caches the one-element list (ReleaseInstanceAtom) in the same build-once
      // way as UnsetCompound44.
      Compound releaseArgs = WebClassNames.UnsetCompound40;
      if ((object) releaseArgs == null) {
        releaseArgs = new Compound(((Sexp)(WebClassNames.ReleaseInstanceAtom)), Compound.nil);
        WebClassNames.UnsetCompound40 = releaseArgs;
      }
      ((Sexp)(env.defineVariable(head, translator.apply(releaseArgs, null, globals).apply(env.lookupVariable(SymbolRegistry.ArgumentSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
      // Teardown runs in reverse order of setup: scope first, then context.
      Flowable resetScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      // UnsetCompound51 caches (EmptyStringAtom), and both reset calls share it.
      Compound resetScopeArgs = WebClassNames.UnsetCompound51;
      if ((object) resetScopeArgs == null) {
        resetScopeArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetScopeArgs;
      }
      // Forced at once, so the scope reset is done before the context reset begins.
      resetScope.apply(resetScopeArgs, null, globals).forceAllSolutions();
      Flowable resetContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      Compound resetContextArgs = WebClassNames.UnsetCompound51;
      if ((object) resetContextArgs == null) {
        resetContextArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetContextArgs;
      }
      resetContext.apply(resetContextArgs, null, globals).forceAllSolutions();
      // Reads back the value defined before the resets, so the resets do not change what this rule
      // returns.
      return env.lookupVariable(SymbolRegistry.ResultSymbol);
    }
    
    /// <summary>
    /// Binder for closure id 2. It follows the same one-element rule as BindFirstArgument but binds
    /// ExpressionSymbol, which RunItemTranslationBody reads.
    /// </summary>
    public Flowable BindItemExpression (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ExpressionSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry for closure id 2. env holds ExpressionSymbol bound to the single argument.
    /// </summary>
    public Flowable RunItemTranslation (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return RunItemTranslationBody(env, globals);
    }
    
    /// <summary>
    /// Tries five shapes in order, and the first match that is not the empty stream decides the
    /// result. The order matters twice. A member form with a qualified first part and
    /// name(NextItemAtom) also has two parts, so it would satisfy MatchMemberPair. A call on a
    /// member of a qualified form would also satisfy MatchCallOfMember, with Target bound to the
    /// whole qualified form.
    /// </summary>
    public Flowable RunItemTranslationBody (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The head of the bound value is the form every matcher below tests.
      Sexp source = env.lookupVariable(SymbolRegistry.ExpressionSymbol).getHead();
      Flowable target = null;
      // Every matcher starts from this same empty frame, so bindings made by a failed case never
      // reach a later one.
      Frame frame = PairFrame.nil;
      // Case 1 matches member(qualified(...), name(NextItemAtom)). It yields
      // memberAccess(makeIdentifier(WebClassAtom), makeIdentifier(NextItemAtom)), and the parts of
      // the qualified form do not affect the output.
      if (! ((object)(target = MatchNextItemOfPath(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        // adjoin returns a new environment that includes the match frame. Reassigning env is what
        // lets the lookups below see the bound symbols.
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound webClassArgs = WebClassNames.UnsetCompound44;
        if ((object) webClassArgs == null) {
          webClassArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
          WebClassNames.UnsetCompound44 = webClassArgs;
        }
        // The identifier built from the cached (WebClassAtom) list becomes the object side of the
        // member access.
        Flowable webClass = makeIdentifier.apply(webClassArgs, null, globals);
        Flowable makeItemIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound nextItemArgs = WebClassNames.UnsetCompound41;
        if ((object) nextItemArgs == null) {
          nextItemArgs = new Compound(((Sexp)(WebClassNames.NextItemAtom)), Compound.nil);
          WebClassNames.UnsetCompound41 = nextItemArgs;
        }
        // crossCons chains build the two-element list (webClass nextItemIdentifier), ending in
        // Compound.nil, as memberAccess's argument list.
        return memberAccess.apply(webClass.crossCons(makeItemIdentifier.apply(nextItemArgs, null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (! ((object)(target = MatchMemberPair(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        // translate receives the one-element list (Target), and Target here is the member form's
        // first part.
        Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Compound.nil), null, globals);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound nextItemArgs = WebClassNames.UnsetCompound41;
        if ((object) nextItemArgs == null) {
          nextItemArgs = new Compound(((Sexp)(WebClassNames.NextItemAtom)), Compound.nil);
          WebClassNames.UnsetCompound41 = nextItemArgs;
        }
        return memberAccess.apply(translated.crossCons(makeIdentifier.apply(nextItemArgs, null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (! ((object)(target = MatchIndexed(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        // The frame adjoined just above supplies Target.
        return env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Compound.nil), null, globals);
      }
      else if (! ((object)(target = MatchCallOfQualifiedMember(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        // Lookups come after adjoin, so Target and Arguments resolve from the match frame.
        Flowable invoke = env.lookupVariable(SymbolRegistry.InvokeSymbol);
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Compound.nil), null, globals);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound nextItemArgs = WebClassNames.UnsetCompound41;
        if ((object) nextItemArgs == null) {
          nextItemArgs = new Compound(((Sexp)(WebClassNames.NextItemAtom)), Compound.nil);
          WebClassNames.UnsetCompound41 = nextItemArgs;
        }
        // Builds invoke(memberAccess(translate(T), makeIdentifier(NextItemAtom)), translate(A)). A
        // is the call's second part, bound by BindCallOfQualifiedMemberArguments.
        return invoke.apply(memberAccess.apply(translated.crossCons(makeIdentifier.apply(nextItemArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.ArgumentsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (! ((object)(target = MatchCallOfMember(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        Flowable invoke = env.lookupVariable(SymbolRegistry.InvokeSymbol);
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        Flowable translated = env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Compound.nil), null, globals);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound nextItemArgs = WebClassNames.UnsetCompound41;
        if ((object) nextItemArgs == null) {
          nextItemArgs = new Compound(((Sexp)(WebClassNames.NextItemAtom)), Compound.nil);
          WebClassNames.UnsetCompound41 = nextItemArgs;
        }
        // The inner memberAccess result becomes invoke's first argument, and translate(Arguments)
        // becomes its second.
        return invoke.apply(memberAccess.apply(translated.crossCons(makeIdentifier.apply(nextItemArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.ArgumentsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else {
        // When no case matches, nil is returned rather than the empty stream. apply's fallback to
        // exp only reacts to a failed argument bind, so it does not run here.
        return Compound.nil;
      }
    }
    
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression counts as a match. That result is cast to
    /// Compound, and its cdr is taken as the call form's parts.
    /// </summary>
    public Flowable MatchCallOfMember (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallFunctor))) != null) {
        return MatchCallOfMemberArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first part must be a two-part member form. For each frame that match yields, flatmap
    /// runs call label 6 with the remaining parts, env and globals packed into state.
    /// </summary>
    public Flowable MatchCallOfMemberArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchMemberInCall(exp.car, cframe, env, globals);
        // State layout is [0] remaining parts, [1] env, [2] globals. call unpacks it in that same
        // order.
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 6, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 6 with the frame from MatchMemberInCall. Exactly one part must
    /// remain. For call(m, a) the tail (a) binds Arguments to a, while call(m) or call(m, a, b)
    /// fail. It extends the incoming frame, so Target and MemberName are kept.
    /// </summary>
    public Flowable BindCallOfMemberArguments (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgumentsSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for MemberFunctor on the first part of a call form.
    /// </summary>
    public Flowable MatchMemberInCall (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchMemberInCallArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchMemberInCallArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Length() must be exactly 2. For (x y), Target is x and, after stepping to the cdr,
      // MemberName is y. Both (x) and (x y z) return the empty stream.
      if (((exp.Length() == 2))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetSymbol, ((Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberNameSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same CallFunctor test as MatchCallOfMember, but the member's first part must itself be a
    /// qualified form.
    /// </summary>
    public Flowable MatchCallOfQualifiedMember (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallFunctor))) != null) {
        return MatchCallOfQualifiedMemberArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first part must be a member form over a qualified form. The remaining parts go to call
    /// label 5 through flatmap.
    /// </summary>
    public Flowable MatchCallOfQualifiedMemberArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchQualifiedMember(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 5, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 5. Exactly one part must remain, and it becomes Arguments. This
    /// makes the whole call form two parts long.
    /// </summary>
    public Flowable BindCallOfQualifiedMemberArguments (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgumentsSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for MemberFunctor, then passes the parts on to the qualified-target check.
    /// </summary>
    public Flowable MatchQualifiedMember (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchQualifiedMemberArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The member's first part must match MatchQualifiedTarget. The rest goes to call label 4,
    /// which requires exactly one more part for MemberName.
    /// </summary>
    public Flowable MatchQualifiedMemberArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchQualifiedTarget(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 4, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 4. Exactly one part must remain, so member(qualified(Q, T), M)
    /// binds M, while a member with zero or two parts after the qualified one fails.
    /// </summary>
    public Flowable BindQualifiedMemberName (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberNameSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for QualifiedFunctor on the member's first part.
    /// </summary>
    public Flowable MatchQualifiedTarget (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.QualifiedFunctor))) != null) {
        return MatchQualifiedTargetArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchQualifiedTargetArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // A qualified form needs exactly two parts: the first binds Qualifier and the second binds
      // Target. For (Q T), Target is T, and that is the value case 4 translates.
      if (((exp.Length() == 2))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.QualifierSymbol, ((Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for IndexFunctor on the whole expression.
    /// </summary>
    public Flowable MatchIndexed (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IndexFunctor))) != null) {
        return MatchIndexedArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Two checks run in sequence. A first part is required and bound to Target, then a second part
    /// must be a list form. For index(t, list(i, j), k), Target is t, IndexList is (i j) and
    /// IndexRest is (k). index(t) fails at the second check.
    /// </summary>
    public Flowable MatchIndexedArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetSymbol, ((Flowable)(exp.car))));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchIndexList(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 3, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 3. Always succeeds, and binds IndexRest even when no parts remain
    /// after the list form.
    /// </summary>
    public Flowable BindIndexRest (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindIndexRestSegment(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindIndexRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // SegmentAtom wraps the remaining parts up to nil, so any count, including zero, is kept as
      // a single binding.
      return cframe.addBinding(new Binding(SymbolRegistry.IndexRestSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
    }
    
    /// <summary>
    /// Tests for ListFunctor on the index form's second part.
    /// </summary>
    public Flowable MatchIndexList (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ListFunctor))) != null) {
        return MatchIndexListArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchIndexListArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Any number of list parts is accepted, and all of them are bound as IndexList.
      return BindIndexListSegment(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindIndexListSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.IndexListSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
    }
    
    /// <summary>
    /// Same functor and two-part shape as MatchMemberInCall, but applied to the top-level
    /// expression for case 2.
    /// </summary>
    public Flowable MatchMemberPair (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchMemberPairArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Length() must be exactly 2; Target is the first part and MemberName the second.
    /// </summary>
    public Flowable MatchMemberPairArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp.Length() == 2))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetSymbol, ((Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberNameSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for MemberFunctor; case 1 needs a qualified first part and a name(NextItemAtom) second
    /// part.
    /// </summary>
    public Flowable MatchNextItemOfPath (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchNextItemOfPathArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first part must be a qualified form, which is bound whole as PathSegment. The rest goes
    /// to call label 2.
    /// </summary>
    public Flowable MatchNextItemOfPathArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchItemPath(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 2, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 2. Exactly one part must follow the qualified form, and it must
    /// be a name form.
    /// </summary>
    public Flowable MatchNextItemTail (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        return MatchNextItemName(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for NameFunctor on the member's second part.
    /// </summary>
    public Flowable MatchNextItemName (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NameFunctor))) != null) {
        return MatchNextItemNameArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchNextItemNameArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Passes only when the name form has one part that equalp NextItemAtom. It returns the frame
      // unchanged and adds no binding. A name form with any other part, or with two parts, yields
      // the empty stream.
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)) || (! exp.car.equalp(((Sexp)(WebClassNames.NextItemAtom)))))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for QualifiedFunctor on the member's first part.
    /// </summary>
    public Flowable MatchItemPath (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.QualifiedFunctor))) != null) {
        return MatchItemPathArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchItemPathArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Accepts any number of parts and binds them all as PathSegment.
      return BindItemPathSegment(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindItemPathSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.PathSegmentSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
    }
    
    /// <summary>
    /// Binder for closure id 1, with the same one-element rule as BindFirstArgument.
    /// </summary>
    public Flowable BindNameInUrlArgument (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgumentSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry for closure id 1.
    /// </summary>
    public Flowable RunNameInUrl (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return RunNameInUrlBody(env, globals);
    }
    
    /// <summary>
    /// The same bracket as RunReleaseInstanceBody. The only difference is that the translator's
    /// first stage gets (NameInUrlAtom) instead of (ReleaseInstanceAtom).
    /// </summary>
    public Flowable RunNameInUrlBody (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable setContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      Compound contextArgs = WebClassNames.UnsetCompound44;
      if ((object) contextArgs == null) {
        contextArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = contextArgs;
      }
      setContext.apply(contextArgs, null, globals).forceAllSolutions();
      Flowable setScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      Compound scopeArgs = WebClassNames.UnsetCompound44;
      if ((object) scopeArgs == null) {
        scopeArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = scopeArgs;
      }
      setScope.apply(scopeArgs, null, globals).forceAllSolutions();
      SymbolAtom head = SymbolRegistry.ResultSymbol;
      Flowable translator = env.lookupVariable(SymbolRegistry.TranslatorSymbol);
      // UnsetCompound42 caches (NameInUrlAtom) in the same build-once way.
      Compound nameInUrlArgs = WebClassNames.UnsetCompound42;
      if ((object) nameInUrlArgs == null) {
        nameInUrlArgs = new Compound(((Sexp)(WebClassNames.NameInUrlAtom)), Compound.nil);
        WebClassNames.UnsetCompound42 = nameInUrlArgs;
      }
      ((Sexp)(env.defineVariable(head, translator.apply(nameInUrlArgs, null, globals).apply(env.lookupVariable(SymbolRegistry.ArgumentSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
      Flowable resetScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      Compound resetScopeArgs = WebClassNames.UnsetCompound51;
      if ((object) resetScopeArgs == null) {
        resetScopeArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetScopeArgs;
      }
      // Teardown again runs scope first, then context, mirroring the setup.
      resetScope.apply(resetScopeArgs, null, globals).forceAllSolutions();
      Flowable resetContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      Compound resetContextArgs = WebClassNames.UnsetCompound51;
      if ((object) resetContextArgs == null) {
        resetContextArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetContextArgs;
      }
      resetContext.apply(resetContextArgs, null, globals).forceAllSolutions();
      // Returns the value stored under ResultSymbol before the resets.
      return env.lookupVariable(SymbolRegistry.ResultSymbol);
    }
    
    /// <summary>
    /// Binder for closure id 0, binding ExpressionSymbol for RunNameTranslationBody.
    /// </summary>
    public Flowable BindNameExpression (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame cframe = PairFrame.nil;
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ExpressionSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry for closure id 0.
    /// </summary>
    public Flowable RunNameTranslation (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return RunNameTranslationBody(env, globals);
    }
    
    /// <summary>
    /// Three cases, tried in order, and the first match wins. Cases 2 and 3 are both member forms,
    /// but they cannot both match, because one needs a name form as the first part and the other a
    /// qualified form.
    /// </summary>
    public Flowable RunNameTranslationBody (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Sexp source = env.lookupVariable(SymbolRegistry.ExpressionSymbol).getHead();
      Flowable target = null;
      Frame frame = PairFrame.nil;
      // Case 1 is a call form with exactly two parts, Callee and Arguments. RunNameCall then runs
      // its own context and scope bracket.
      if (! ((object)(target = MatchNameCall(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        return RunNameCall(env, globals);
      }
      else if (! ((object)(target = MatchNameOfTarget(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        Flowable targetIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Compound.nil), null, globals);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        // UnsetCompound54 caches (NameAtom). Both member cases share it.
        Compound nameArgs = WebClassNames.UnsetCompound54;
        if ((object) nameArgs == null) {
          nameArgs = new Compound(((Sexp)(WebClassNames.NameAtom)), Compound.nil);
          WebClassNames.UnsetCompound54 = nameArgs;
        }
        return memberAccess.apply(targetIdentifier.crossCons(makeIdentifier.apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (! ((object)(target = MatchNameOfPath(source, frame, env, globals)) == (object) KStream.theEmptyStream)) {
        env = env.adjoin(((Frame)((object)(target.getHead()))));
        Flowable memberAccess = env.lookupVariable(SymbolRegistry.MemberAccessSymbol);
        Flowable makeIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound webClassArgs = WebClassNames.UnsetCompound44;
        if ((object) webClassArgs == null) {
          webClassArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
          WebClassNames.UnsetCompound44 = webClassArgs;
        }
        Flowable webClass = makeIdentifier.apply(webClassArgs, null, globals);
        Flowable makeNameIdentifier = env.lookupVariable(SymbolRegistry.MakeIdentifierSymbol);
        Compound nameArgs = WebClassNames.UnsetCompound54;
        if ((object) nameArgs == null) {
          nameArgs = new Compound(((Sexp)(WebClassNames.NameAtom)), Compound.nil);
          WebClassNames.UnsetCompound54 = nameArgs;
        }
        return memberAccess.apply(webClass.crossCons(makeNameIdentifier.apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals);
      }
      else {
        // No case matched, so nil is returned and apply's fallback is not used.
        return Compound.nil;
      }
    }
    
    /// <summary>
    /// Tests for MemberFunctor for case 3.
    /// </summary>
    public Flowable MatchNameOfPath (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchNameOfPathArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first part must be a qualified form. The remaining parts go to call label 1.
    /// </summary>
    public Flowable MatchNameOfPathArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchNamePath(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 1, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 1. Exactly one part must follow, and it must be a name form.
    /// </summary>
    public Flowable MatchNameOfPathTail (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        return MatchNameSuffixOfPath(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for NameFunctor on the member's second part.
    /// </summary>
    public Flowable MatchNameSuffixOfPath (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NameFunctor))) != null) {
        return MatchNameSuffixOfPathArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Passes only when the name form has the single part NameAtom under equalp. The frame is
    /// returned unchanged.
    /// </summary>
    public Flowable MatchNameSuffixOfPathArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)) || (! exp.car.equalp(((Sexp)(WebClassNames.NameAtom)))))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for QualifiedFunctor on the member's first part.
    /// </summary>
    public Flowable MatchNamePath (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.QualifiedFunctor))) != null) {
        return MatchNamePathArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Accepts any number of parts and binds them as PathSegment.
    /// </summary>
    public Flowable MatchNamePathArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindNamePathSegment(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindNamePathSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.PathSegmentSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
    }
    
    /// <summary>
    /// Tests for MemberFunctor for case 2.
    /// </summary>
    public Flowable MatchNameOfTarget (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MemberFunctor))) != null) {
        return MatchNameOfTargetArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first part must be a one-part name form, whose part is bound as Target. The remaining
    /// parts go to call label 0.
    /// </summary>
    public Flowable MatchNameOfTargetArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil)) {
        Flowable matches = MatchNameTarget(exp.car, cframe, env, globals);
        object[] state = new object[3];
        state[0] = exp.cdr;
        state[1] = env;
        state[2] = globals;
        return matches.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, state))));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reached through call label 0. Exactly one part must follow the name form.
    /// </summary>
    public Flowable MatchNameOfTargetTail (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        return MatchNameSuffixOfTarget(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for NameFunctor on the member's second part.
    /// </summary>
    public Flowable MatchNameSuffixOfTarget (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NameFunctor))) != null) {
        return MatchNameSuffixOfTargetArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Passes only for a single part equal to NameAtom, so member(name(T), name(other)) fails.
    /// </summary>
    public Flowable MatchNameSuffixOfTargetArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)) || (! exp.car.equalp(((Sexp)(WebClassNames.NameAtom)))))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests for NameFunctor on the member's first part.
    /// </summary>
    public Flowable MatchNameTarget (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NameFunctor))) != null) {
        return MatchNameTargetArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The name form must have exactly one part, which is bound as Target. name() or name(a, b)
    /// fail.
    /// </summary>
    public Flowable MatchNameTargetArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!((object) exp == (object) Compound.nil || (! ((object) exp.cdr == (object) Compound.nil)))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Sets context and scope to WebClassAtom, registers (Owner, NameAtom), resets both, and only
    /// then builds the invocation.
    /// </summary>
    public Flowable RunNameCall (Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable setContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      Compound contextArgs = WebClassNames.UnsetCompound44;
      if ((object) contextArgs == null) {
        contextArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = contextArgs;
      }
      setContext.apply(contextArgs, null, globals).forceAllSolutions();
      Flowable setScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      Compound scopeArgs = WebClassNames.UnsetCompound44;
      if ((object) scopeArgs == null) {
        scopeArgs = new Compound(((Sexp)(WebClassNames.WebClassAtom)), Compound.nil);
        WebClassNames.UnsetCompound44 = scopeArgs;
      }
      setScope.apply(scopeArgs, null, globals).forceAllSolutions();
      // RegisterSymbol is applied to (Owner NameAtom) and forced while the web class context and
      // scope are set. No matcher in this class binds OwnerSymbol, so its value comes from the
      // closure's environment.
      env.lookupVariable(SymbolRegistry.RegisterSymbol).apply(env.lookupVariable(SymbolRegistry.OwnerSymbol).crossCons(((Sexp)(WebClassNames.NameAtom)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
      Flowable resetScope = env.lookupVariable(SymbolRegistry.SetScopeSymbol);
      Compound resetScopeArgs = WebClassNames.UnsetCompound51;
      if ((object) resetScopeArgs == null) {
        resetScopeArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetScopeArgs;
      }
      resetScope.apply(resetScopeArgs, null, globals).forceAllSolutions();
      Flowable resetContext = env.lookupVariable(SymbolRegistry.SetContextSymbol);
      Compound resetContextArgs = WebClassNames.UnsetCompound51;
      if ((object) resetContextArgs == null) {
        resetContextArgs = new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), Compound.nil);
        WebClassNames.UnsetCompound51 = resetContextArgs;
      }
      resetContext.apply(resetContextArgs, null, globals).forceAllSolutions();
      // Runs after the resets. Builds invoke(translate(Callee, currentWebClass),
      // translate(Arguments)), where CurrentWebClass is applied to an empty list. translate gets
      // two parts here but only one in the other cases.
      return env.lookupVariable(SymbolRegistry.InvokeSymbol).apply(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.CalleeSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentWebClassSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TranslateSymbol).apply(env.lookupVariable(SymbolRegistry.ArgumentsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
    }
    
    public Flowable MatchNameCall (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallFunctor))) != null) {
        return MatchNameCallArgs(((Compound)((object)(exp))).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchNameCallArgs (Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Length() must be exactly 2. For (f args), Callee is f and Arguments is args.
      if (((exp.Length() == 2))) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CalleeSymbol, ((Flowable)(exp.car))));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgumentsSymbol, ((Flowable)(exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Dispatches the flatmap continuations. arg is a frame from the first matching stage, and
    /// state is [remaining parts, env, globals]. Labels are 6 call-of-member arguments, 5
    /// qualified-call arguments, 4 qualified member name, 3 index rest, 2 next-item tail, 1
    /// name-of-path tail and 0 name-of-target tail. Any other label returns null.
    /// </summary>
    public override Flowable call (int label, object[] state , Sexp arg) {
      Flowable result = null;
      switch (label) {
        case 6:
        {
          result = BindCallOfMemberArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 5:
        {
          result = BindCallOfQualifiedMemberArguments(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 4:
        {
          result = BindQualifiedMemberName(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 3:
        {
          result = BindIndexRest(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 2:
        {
          result = MatchNextItemTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 1:
        {
          result = MatchNameOfPathTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
        case 0:
        {
          result = MatchNameOfTargetTail(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Picks the rule apply runs: 3 release instance, 2 item translation, 1 name-in-URL, 0 name
    /// translation.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Passes env to ClosureAtom, so apply and getcopy see it as env; cid becomes closureid.
    /// </summary>
    public RuleQueryClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
      closureid = cid;
    }
    
    /// <summary>
    /// Each case binds the single argument, and only if that succeeds does it adjoin the frame and
    /// run the rule body. When binding yields the empty stream, the fallback below decides the
    /// result from exp.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Flowable result = null;
      Flowable frame = null;
      switch (closureid) {
        case 3:
        {
          frame = BindFirstArgument(args, env, globals);
          if (! ((object) frame == (object) KStream.theEmptyStream)) {
            // Only the head of the bind result is adjoined as the new frame.
            result = RunReleaseInstance(env.adjoin(((Frame)((object)(frame.getHead())))), globals);
          }
          break;
        }
        case 2:
        {
          frame = BindItemExpression(args, env, globals);
          if (! ((object) frame == (object) KStream.theEmptyStream)) {
            result = RunItemTranslation(env.adjoin(((Frame)((object)(frame.getHead())))), globals);
          }
          break;
        }
        case 1:
        {
          frame = BindNameInUrlArgument(args, env, globals);
          if (! ((object) frame == (object) KStream.theEmptyStream)) {
            result = RunNameInUrl(env.adjoin(((Frame)((object)(frame.getHead())))), globals);
          }
          break;
        }
        case 0:
        {
          frame = BindNameExpression(args, env, globals);
          if (! ((object) frame == (object) KStream.theEmptyStream)) {
            result = RunNameTranslation(env.adjoin(((Frame)((object)(frame.getHead())))), globals);
          }
          break;
        }
      }
      // Fallback for a failed bind. If exp is FailSymbol, the result is the empty stream. If it is
      // any other SymbolAtom, that symbol is returned. Anything else raises
      // OutOfTheLanguageException carrying exp.
      if ((object) frame == (object) KStream.theEmptyStream) {
        if ((object) exp == (object) SymbolRegistry.FailSymbol) {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) {
          result = exp;
        }
        else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    
    /// <summary>
    /// Builds a new closure with the same closureid over the given environment.
    /// </summary>
    public override ClosureAtom  getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new RuleQueryClosure (closureid, env, null);
    }
  }
}

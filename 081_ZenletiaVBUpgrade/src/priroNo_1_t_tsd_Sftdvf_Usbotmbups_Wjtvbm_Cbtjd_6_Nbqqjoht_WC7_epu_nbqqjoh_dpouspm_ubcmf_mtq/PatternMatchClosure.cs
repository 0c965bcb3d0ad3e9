/*
 * Rewrites four kinds of expression trees by pattern matching, with closureid choosing which kind
 * in apply: reads and writes of a member tied to VbControlAtoms.CursorName, the same for mouse
 * icons, reads and writes of a location member, and three shapes of load call. Each entry point
 * binds its single argument to ExpressionSymbol, and a Match method then tries its patterns in a
 * fixed order. Each pattern is a chain of Match and Bind methods that add bindings to a frame, or
 * return the shared KStream.theEmptyStream on failure. Multi-stage patterns continue through
 * flatmap with GenericInternalFunction labels that correspond to the cases in call. The first
 * successful frame is adjoined to the environment, and the rewrite is built by applying functions
 * looked up there; when no pattern fits, the Match method returns Compound.nil.
 */
using System;
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq { 
  [Serializable]
  public class PatternMatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  {
    /// <summary>
    /// Entry binder for closureid 3. It accepts exactly one argument and binds it to
    /// ExpressionSymbol in a fresh frame that starts from PairFrame.nil. Any other arity returns
    /// the empty stream, which makes apply skip MapMousePointer and fall back to its handling based
    /// on the exp parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMousePointerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The argument list must have exactly one element: nil means no arguments, and a non-nil cdr
      // means more than one. For args (e) the test passes; for () or (e f) the empty stream is
      // returned.
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // apply takes getHead of this result and casts it to Frame, so the returned frame must
      // supply itself as its head for the Expression binding to reach MapMousePointer.
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return frame;
    }
    
    /// <summary>
    /// Passes straight through to MatchMousePointer, with an environment that already holds the
    /// Expression binding made by BindMousePointerArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapMousePointer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return MatchMousePointer(env, globals);
    }
    
    /// <summary>
    /// Tries three patterns against the bound Expression in order and returns the rewrite for the
    /// first one that matches, or Compound.nil when none does. Every pattern starts from the same
    /// empty frame, which is never reassigned, so bindings made during a failed attempt do not
    /// carry into the next one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePointer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // getHead takes the first value of the Expression binding, and that single subject is what
      // all three patterns examine.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Read pattern (&. X Y), a member access with exactly two parts. An assignment has
      // AmpersandEqualsSymbol as its head, so it fails this test and moves on to the patterns
      // below.
      if((Object) (match = MatchMousePointerAccess(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // Only the frame at the head of the match stream is adjoined. The X and Y bindings then
        // become visible to lookupVariable in the extended env used to build the result.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        // The one-element list (CursorName) is built on first use and kept in the static slot
        // VbControlAtoms.CompoundSlot19. AssignMousePointer and both rewrite branches of
        // MatchMouseIcon read the same slot, so all of them pass the same Compound instance to the
        // Id function.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursorName = (VbControlAtoms.CompoundSlot19 == null ? VbControlAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot19);
        // Builds Dot(ArrowRes(X), Id(CursorName)). Each part comes from applying the function
        // bound to that symbol, with null as the expression argument. Example: subject (&. a b)
        // binds X = a and Y = b. The result is the Dot function applied to the ArrowRes form of
        // (a) and the Id form of (CursorName).
        return env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(cursorName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // Design-time assignment must be tried before the general assignment. The general pattern
      // also accepts (&= (&. X Y) Z) for any single Z, so if it ran first, a ChangeEventCode
      // assignment made in design mode would be rewritten as a real assignment instead of a no-op.
      if((Object) (match = MatchDesignTimeAssignment(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        // The matched statement is rewritten to the NopKeyword function applied to the empty list
        // Compound.nil.
        return env.lookupVariable(SymbolAtoms.NopKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // General assignment (&= (&. X Y) Z) with exactly one value. It binds X, Y and Z and hands
      // the extended env to AssignMousePointer.
      if((Object) (match = MatchMousePointerAssignment(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        return AssignMousePointer(env, globals);
      }
      // No pattern matched. Compound.nil is returned as an ordinary result, and apply passes it on
      // unchanged, because apply's own fallback only runs when binding the arguments failed.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// Rewrites a cursor assignment in two steps. First it defines Cur in the environment as
    /// ForceType applied to TypeDot(Id(VbRunName), Id(MousePointerConstantsName)) and Z. Then it
    /// returns Assign(Dot(ArrowRes(X), Id(CursorName)), Cur). The definition has to come first,
    /// because the returned expression reads Cur back through lookupVariable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignMousePointer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // targetEnv is the same Environment object as env, so the definition made through targetEnv
      // is what the later lookup of CurSymbol in env finds.
      Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom curSymbol = SymbolAtoms.CurSymbol;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable forceType = env.lookupVariable(SymbolAtoms.ForceTypeSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeDot = env.lookupVariable(SymbolAtoms.AmpersandTypeDotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampersandId = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol);
      // CompoundSlot12 caches the list (VbRunName), which the AmpersandId function turns into an
      // identifier. The same function is looked up again below as constantsIdBuilder for the
      // second identifier.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vbRunName = (VbControlAtoms.CompoundSlot12 == null ? VbControlAtoms.CompoundSlot12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.VbRunName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot12);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbRunId = ampersandId.apply(vbRunName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constantsIdBuilder = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol);
      // CompoundSlot11 caches (MousePointerConstantsName). In the definition that follows, this
      // list becomes an identifier, TypeDot joins it with vbRunId, and ForceType pairs the
      // resulting type with Z, the value bound by BindMousePointerValue. forceAllSolutions is
      // called on the result of defineVariable, so that stream is driven before the assignment is
      // built.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantsName = (VbControlAtoms.CompoundSlot11 == null ? VbControlAtoms.CompoundSlot11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.MousePointerConstantsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot11);
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) targetEnv.defineVariable(curSymbol, forceType.apply(typeDot.apply(vbRunId.crossCons(constantsIdBuilder.apply(constantsName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      
      // The assignment is built from fresh lookups in env, which now contains Cur. Its target has
      // the same shape as the read rewrite in MatchMousePointer, so reads and writes address the
      // same CursorName member of ArrowRes(X).
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursorName = (VbControlAtoms.CompoundSlot19 == null ? VbControlAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot19);
      // Example: for (&= (&. a b) v), Cur is first defined from v. The result is the Assign
      // function applied to the Dot form for a and CursorName, followed by the value bound to Cur.
      return assign.apply(dot.apply(target.crossCons(idKeyword.apply(cursorName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.CurSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
    }
    
    /// <summary>
    /// Outer stage of the general mouse-pointer assignment. A null from wfeFunctorCheckExpression
    /// ends the match with the empty stream. Otherwise its result is cast to Compound, and the cdr
    /// after the AmpersandEqualsSymbol head is treated as the argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePointerAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandEqualsSymbol)) != (Object) null) {
        return MatchMousePointerAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the first argument as the target, then continues for each frame the target match
    /// yields. flatmap with label 12 runs BindMousePointerValue through call, with the remaining
    /// arguments, env and globals captured in that order as state[0], state[1] and state[2]. An
    /// empty argument list fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePointerAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchMousePointerTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Final stage: exactly one value must follow the target, and it is bound to Z on the frame the
    /// target match produced. Example: arguments (t v) leave (v), so Z = v. Arguments (t) leave nil
    /// and (t v w) leave two values, and both return the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMousePointerValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// The target must be an expression with head AmpersandDotSymbol; its parts go to
    /// BindMousePointerTargetParts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePointerTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindMousePointerTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts exactly two parts and binds the first to X and the second to Y, in that order, on
    /// the frame passed in. Example: (&amp;. a b) gives parts (a b) with Length 2, so X = a and Y =
    /// b. (&amp;. a) and (&amp;. a b c) return the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMousePointerTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Outer stage of the design-time assignment: head AmpersandEqualsSymbol, then a target and
    /// exactly one value. The value must equal VbControlAtoms.ChangeEventCode, and the IsDesignMode
    /// binding must not be FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignTimeAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandEqualsSymbol)) != (Object) null) {
        return MatchDesignTimeAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the target first. flatmap label 11 then runs MatchDesignTimeValue on each target
    /// frame, with the remaining arguments, env and globals captured as state.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignTimeAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchDesignTimeTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly one remaining value. That value is compared with ChangeEventCode, and only
    /// frames that pass go on to the design-mode filter. No binding is added for the value, so a
    /// successful match carries only X and Y.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignTimeValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // MatchChangeEventCode returns either the frame itself or the empty stream. FilterDesignMode
      // tests that result first, so a value mismatch never reaches the IsDesignMode lookup.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = MatchChangeEventCode(exp.car, cframe, env, globals);
      return FilterDesignMode(matchresult, env, globals);
    }
    
    /// <summary>
    /// Keeps the match frame only when the IsDesignMode binding is not FALSE. An empty match, or an
    /// empty flag stream, gives the empty stream. A single flag value is tested directly. A stream
    /// of several values is handled by label 10 in call, which yields the frame for each value
    /// other than FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterDesignMode(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) matchresult == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable designMode = null;
      // The flag is read from env adjoined with the match frame, cast through Object, because
      // matchresult is the frame returned by MatchChangeEventCode.
      designMode = IsDesignMode(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) matchresult), globals);
      if((Object) designMode == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Single-value path: if the flag is Globals.FALSE, compared by reference, the match fails.
      // Any other value returns matchresult as it came in.
      if(designMode.isSingletonStream()) {
        if((Object) designMode == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return matchresult;
      }
      // Several flag values: flatmap label 10 yields matchresult once for each value that is not
      // FALSE. Example: flag values (TRUE FALSE TRUE) produce the match frame twice, and
      // MatchMousePointer then adjoins the head.
      return designMode.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { matchresult }));
    }
    
    /// <summary>
    /// Returns whatever is bound to IsDesignModeSymbol in the given environment, with no further
    /// evaluation; FilterDesignMode reads it as a stream of flag values.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDesignMode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return  env.lookupVariable(SymbolAtoms.IsDesignModeSymbol);
    }
    
    /// <summary>
    /// Literal check on the value: if it equals VbControlAtoms.ChangeEventCode under equalp, the
    /// unchanged frame is returned; otherwise the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChangeEventCode(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.ChangeEventCode)) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    
    /// <summary>
    /// Target test for the design-time pattern. It has the same shape as the general assignment's
    /// target: head AmpersandDotSymbol, with the parts passed on to be bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDesignTimeTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindDesignTimeTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Same two-part rule as BindMousePointerTargetParts: a part list of Length 2 binds X and then
    /// Y, and any other length fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDesignTimeTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Read pattern for MatchMousePointer. Here the subject itself must have head
    /// AmpersandDotSymbol; the assignment patterns check their target only as the first argument of
    /// &amp;=.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMousePointerAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindMousePointerAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; with any other count MatchMousePointer moves on to the
    /// assignment patterns.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMousePointerAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Entry binder for closureid 2, with the same one-argument rule as BindMousePointerArgs: the
    /// single argument is bound to ExpressionSymbol, and any other arity returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseIconArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return frame;
    }
    
    /// <summary>
    /// Passes straight through to MatchMouseIcon with the environment holding the Expression
    /// binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapMouseIcon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return MatchMouseIcon(env, globals);
    }
    
    /// <summary>
    /// Tries three patterns in order: a member read, a copy of MouseIconName from another control,
    /// and any other single-value assignment. The copy must come before the general statement
    /// pattern, because that pattern also accepts (&amp;= (&amp;. X Y) Z) when Z is such a member
    /// access, and would send it to AssignMouseIconPicture instead of producing a direct
    /// member-to-member assignment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIcon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Read (&. X Y) is rewritten into an application of the helper callable to three items:
      // ImagesHelperName, GetImageFromCursorName, and the Dot form for X and CursorName.
      if((Object) (match = MatchMouseIconAccess(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        // MUtils.the_sexecuting is called with ScMethodCallSymbol and the HelpersSymbol binding.
        // It returns the callable that is applied once below.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable helperCall = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursorName = (VbControlAtoms.CompoundSlot19 == null ? VbControlAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot19);
        // The argument list is built with crossCons from the tail up as (ImagesHelperName
        // GetImageFromCursorName Dot(ArrowRes(X), Id(CursorName))). The two VbControlAtoms values
        // are passed as they are, without an Id wrapper.
        return helperCall.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.ImagesHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.GetImageFromCursorName).crossCons(dot.apply(target.crossCons(idKeyword.apply(cursorName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // Copy pattern. MatchControlMouseIconCopy yields frames with X, Y and Control bound, and
      // flatmap label 7 keeps a frame only if IsVbControl, evaluated in env adjoined with that
      // frame, does not return FALSE. env and globals are captured so that label 7 can build that
      // environment.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlCopy = MatchControlMouseIconCopy(subject, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals }));
      // A nonempty result means the value was (&. Control (&id MouseIconName)) and IsVbControl did
      // not reject Control. Only the first surviving frame is adjoined.
      if((Object) (match = controlCopy) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursorName = (VbControlAtoms.CompoundSlot19 == null ? VbControlAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot19);
        // Target side: Dot(ArrowRes(X), Id(CursorName)), the same member the read rewrite uses.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetCursor = dot.apply(target.crossCons(idKeyword.apply(cursorName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sourceDot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
        // Source side uses the Control binding in place of X. The CompoundSlot19 list is fetched
        // again and is the same instance as cursorName, so both sides name the same member.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.ControlSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable sourceIdKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sourceCursorName = (VbControlAtoms.CompoundSlot19 == null ? VbControlAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot19);
        // Example: (&= (&. a b) (&. c (&id m))), with m equal to MouseIconName and c accepted by
        // IsVbControl, becomes Assign(Dot(ArrowRes(a), Id(CursorName)), Dot(ArrowRes(c),
        // Id(CursorName))).
        return assign.apply(targetCursor.crossCons(sourceDot.apply(source.crossCons(sourceIdKeyword.apply(sourceCursorName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // Any remaining (&= (&. X Y) Z) assignment, with the whole statement also bound to Stmt,
      // goes to AssignMouseIconPicture.
      if((Object) (match = MatchMouseIconStatement(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        return AssignMouseIconPicture(env, globals);
      }
      // Nothing matched; Compound.nil is returned as the rewrite.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// Passes the statement through the MapControlPicture function and then post-processes what it
    /// returns. If the mapped result is an AssignKeyword form whose value is not a bare Nothing
    /// keyword, the value is wrapped as New(Constructor(CursorTypeName),
    /// Param(Funcall(Dot(New(Constructor(BitmapTypeName), Param(Value)), Id(GetHiconName))))). In
    /// every other case the mapped expression is returned as is, through BindOther.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignMouseIconPicture(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapControlPicture = env.lookupVariable(SymbolAtoms.MapControlPictureSymbol);
      // CompoundSlot16 caches the four-element list (CursorName CursorName FALSE FALSE), passed to
      // MapControlPicture. Both FALSE entries are the Globals.FALSE object itself.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pictureArgs = (VbControlAtoms.CompoundSlot16 == null ? VbControlAtoms.CompoundSlot16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) : VbControlAtoms.CompoundSlot16);
      // MapControlPicture applied to pictureArgs returns a function, which is then applied to
      // (Stmt). getHead keeps only the first expression produced for the statement.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mapped = mapControlPicture.apply(pictureArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolAtoms.StmtSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Post-processing pattern (AssignKeyword Var Value) on the mapped result, starting from an
      // empty frame. If the value is the Nothing keyword with no arguments, this pattern fails.
      if((Object) (match = MatchPictureAssignment(mapped, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cursorType = (VbControlAtoms.CompoundSlot15 == null ? VbControlAtoms.CompoundSlot15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.CursorTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot15);
        // Constructor form for CursorTypeName; CompoundSlot15 caches the list (CursorTypeName).
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cursorConstructor = env.lookupVariable(SymbolAtoms.ConstructorKeywordSymbol).apply(cursorType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bitmapType = (VbControlAtoms.CompoundSlot14 == null ? VbControlAtoms.CompoundSlot14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.BitmapTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot14);
        // New(Constructor(BitmapTypeName), Param(Value)): the mapped assignment's value becomes
        // the only parameter of a BitmapTypeName construction. CompoundSlot14 caches
        // (BitmapTypeName).
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable newBitmap = env.lookupVariable(SymbolAtoms.NewKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ConstructorKeywordSymbol).apply(bitmapType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getHicon = (VbControlAtoms.CompoundSlot13 == null ? VbControlAtoms.CompoundSlot13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.GetHiconName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot13);
        // Final shape is Assign(Var, New(cursorConstructor, Param(Funcall(Dot(newBitmap,
        // Id(GetHiconName)))))). Example: a mapped (AssignKeyword v e) becomes an assignment to v
        // of a CursorTypeName construction. Its one parameter is the Funcall of the GetHiconName
        // member of a BitmapTypeName object built from e.
        return env.lookupVariable(SymbolAtoms.AssignKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.VarSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewKeywordSymbol).apply(cursorConstructor.crossCons(env.lookupVariable(SymbolAtoms.ParamKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(newBitmap.crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(getHicon, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // BindOther never fails: it binds Other to the mapped expression and returns the frame. So
      // this branch runs whenever the assignment pattern above failed, and it returns the mapped
      // expression unchanged.
      if((Object) (match = BindOther(mapped, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        return  env.lookupVariable(SymbolAtoms.OtherSymbol);
      }
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) VbControlAtoms.MatchCaseLiteral);
      
    }
    
    /// <summary>
    /// Catch-all binder: accepts any expression and binds it whole to OtherSymbol on the given
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOther(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
      return cframe;
    }
    
    /// <summary>
    /// Matches head AssignKeywordSymbol, the keyword this class uses to build assignments in its
    /// output, not the AmpersandEqualsSymbol head matched in input statements.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPictureAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AssignKeywordSymbol)) != (Object) null) {
        return BindPictureAssignmentParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Needs exactly two parts. The first is bound to Var before the value is tested. A value
    /// matching (NothingKeyword) with no arguments then makes the pattern fail, and any other value
    /// is bound to Value. Example: (v e) gives Var = v, Value = e. (v (NothingKeyword)) fails. (v)
    /// and (v e f) fail on Length.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPictureAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.VarSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
        // The test is inverted: a nonempty result means the value is the bare Nothing keyword.
        // That value must not be wrapped, so the empty stream is returned and
        // AssignMouseIconPicture falls through to BindOther.
        if((Object) MatchNothingKeyword(exp.car, cframe, env, globals) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        return cframe;
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Succeeds only for an expression with head NothingKeywordSymbol and no further elements,
    /// returning the frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNothingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.NothingKeywordSymbol)) != (Object) null) {
        return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Returns the frame when the list after the head is nil. So (NothingKeyword) matches and
    /// (NothingKeyword a) does not.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return cframe;
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches (&amp;= (&amp;. X Y) Z) and then binds the whole statement to Stmt through label 9.
    /// exp here still refers to the full statement, because the reassignments of the parameter
    /// inside MatchMouseIconAssignment are local to that method.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignment = null;
      assignment = MatchMouseIconAssignment(exp, cframe, env, globals);
      // state is [statement, env, globals]. BindStatement runs on each frame the assignment match
      // yields; an empty assignment stream gives no frames.
      return assignment.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
    }
    
    /// <summary>
    /// Binds the whole assignment statement to StmtSymbol. AssignMouseIconPicture reads it back and
    /// passes it to the MapControlPicture function.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.StmtSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
      return cframe;
    }
    
    /// <summary>
    /// Outer test of the general mouse-icon assignment: head AmpersandEqualsSymbol, then the target
    /// and a single value through label 8.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandEqualsSymbol)) != (Object) null) {
        return MatchMouseIconAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the target first; flatmap label 8 then binds the single remaining value to Z with
    /// BindMouseIconValue, on each target frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchMouseIconTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one value must follow the target, and it is bound to Z; zero or several values
    /// return the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseIconValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// The target must have head AmpersandDotSymbol; the two parts are bound by
    /// BindMouseIconTargetParts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindMouseIconTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; any other count fails the general mouse-icon
    /// assignment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseIconTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Applies the TypeInheritsPredicate function to two things: the type of Control, and the type
    /// formed by TypeDot(Id(VbPrefix), Id(ControlName)). Label 7 in call inspects the returned
    /// Flowable. An empty result fails, a single non-FALSE value keeps the frame, and several
    /// values are checked one at a time through label 6.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsVbControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeInherits = env.lookupVariable(SymbolAtoms.TypeInheritsPredicateSymbol);
      // The type of Control is obtained by calling the callable that MUtils.the_sexecuting returns
      // for GetTypeSymbol and the SymbolTable binding, applied to (Control). Control was bound by
      // BindSourceControl.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlType = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTableSymbol)).apply(env.lookupVariable(SymbolAtoms.ControlSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeDot = env.lookupVariable(SymbolAtoms.AmpersandTypeDotSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefixIdBuilder = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol);
      // CompoundSlot18 caches (VbPrefix), and CompoundSlot17 below caches (ControlName). Each list
      // is turned into an identifier by the AmpersandId function before TypeDot joins them.
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vbPrefix = (VbControlAtoms.CompoundSlot18 == null ? VbControlAtoms.CompoundSlot18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.VbPrefix, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot18);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefixId = prefixIdBuilder.apply(vbPrefix, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameIdBuilder = env.lookupVariable(SymbolAtoms.AmpersandIdSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlName = (VbControlAtoms.CompoundSlot17 == null ? VbControlAtoms.CompoundSlot17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.ControlName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot17);
      return  typeInherits.apply(controlType.crossCons(typeDot.apply(prefixId.crossCons(nameIdBuilder.apply(controlName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
    }
    
    /// <summary>
    /// Passes straight through to MatchControlMouseIconAssignment. The IsVbControl filter is
    /// applied by MatchMouseIcon through label 7, not here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlMouseIconCopy(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return MatchControlMouseIconAssignment(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Head must be AmpersandEqualsSymbol; MatchControlMouseIconAssignmentArgs then checks the
    /// target and the source.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlMouseIconAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandEqualsSymbol)) != (Object) null) {
        return MatchControlMouseIconAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the target (&amp;. X Y) first; flatmap label 5 then checks the remaining list with
    /// MatchSourceMouseIconValue on each target frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlMouseIconAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchCopyTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one value must remain, and it must be a member access on the source control. The
    /// resulting frame then also carries Control.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSourceMouseIconValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchSourceMouseIcon(exp.car, cframe, env, globals);
    }
    
    /// <summary>
    /// The source must have head AmpersandDotSymbol; its parts go to BindSourceControl.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSourceMouseIcon(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindSourceControl(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds the first part to Control, then requires exactly one more part, which must be an
    /// identifier for MouseIconName. Example: parts (c (&amp;id m)) bind Control = c and pass
    /// (&amp;id m) on. (c) and (c p q) return the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSourceControl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ControlSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
      } else {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // After Control is consumed, the check for exactly one remaining element rejects a missing
      // member as well as extra parts.
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchMouseIconIdentifier(exp.car, cframe, env, globals);
    }
    
    /// <summary>
    /// The member must have head AmpersandIdSymbol; its argument list is checked by
    /// MatchMouseIconName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandIdSymbol)) != (Object) null) {
        return MatchMouseIconName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Accepts exactly one name that is equalp to VbControlAtoms.MouseIconName and adds no binding.
    /// Any other name, or more than one, fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.MouseIconName)) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    
    /// <summary>
    /// Target of the copy pattern, with the same (&amp;. X Y) rule as the other target matchers.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCopyTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindCopyTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; X later becomes the receiver on the left side of the
    /// copy.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCopyTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Read pattern for MatchMouseIcon: the subject itself must have head AmpersandDotSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMouseIconAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindMouseIconAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; with any other count MatchMouseIcon moves on to the
    /// copy and statement patterns.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMouseIconAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Entry binder for closureid 1, with the same one-argument rule: the single argument is bound
    /// to ExpressionSymbol, and any other arity returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLocationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return frame;
    }
    
    /// <summary>
    /// Passes straight through to MatchLocation with the environment holding the Expression
    /// binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapLocation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return MatchLocation(env, globals);
    }
    
    /// <summary>
    /// Two patterns. A read (&amp;. X Y) becomes Dot(ArrowRes(X), Id(LocationName)). An assignment
    /// (&amp;= (&amp;. X Y) Z) becomes Assign of that Dot form with ArrowRes(Z). Unlike
    /// AssignMousePointer, the value goes through ArrowRes directly and no intermediate variable is
    /// defined. Anything else returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // CompoundSlot20 caches (LocationName), and both branches below use it, so they address the
      // same member.
      if((Object) (match = MatchLocationAccess(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound locationName = (VbControlAtoms.CompoundSlot20 == null ? VbControlAtoms.CompoundSlot20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.LocationName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot20);
        return env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(locationName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // Assignment pattern; its single value is bound to Z by BindLocationValue through label 4.
      if((Object) (match = MatchLocationAssignment(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolAtoms.AssignKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound locationName = (VbControlAtoms.CompoundSlot20 == null ? VbControlAtoms.CompoundSlot20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.LocationName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot20);
        // Example: (&= (&. a b) v) becomes Assign(Dot(ArrowRes(a), Id(LocationName)),
        // ArrowRes(v)).
        return assign.apply(dot.apply(target.crossCons(idKeyword.apply(locationName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// Head must be AmpersandEqualsSymbol; the argument list goes to MatchLocationAssignmentArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandEqualsSymbol)) != (Object) null) {
        return MatchLocationAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Matches the target first; flatmap label 4 then binds the remaining value on each target
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchLocationTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one value must follow the target, and it is bound to Z; zero or several values fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLocationValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ZSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// The target must have head AmpersandDotSymbol, with two parts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindLocationTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts, in order; any other count fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLocationTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Read pattern for MatchLocation: the subject itself must have head AmpersandDotSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocationAccess(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindLocationAccessParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; with any other count MatchLocation tries the
    /// assignment pattern.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLocationAccessParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Entry binder for closureid 0, with the same one-argument rule: the single argument is bound
    /// to ExpressionSymbol, and any other arity returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLoadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return frame;
    }
    
    /// <summary>
    /// Passes straight through to MatchLoad with the environment holding the Expression binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapLoad(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      return MatchLoad(env, globals);
    }
    
    /// <summary>
    /// Tries three load-call shapes from most to least specific: a control-array element, a member
    /// call, and a plain call. All three need a trailing TRUE argument. The order matters because
    /// MatchLoadCall binds its first argument to X without examining it and accepts any single
    /// parameter as Form, so it would also accept both earlier shapes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoad(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // (&call X (&paramlist (&call CtrlArray (&paramlist Idx))) TRUE): the only parameter is
      // itself an indexed call on a control array.
      if((Object) (match = MatchControlArrayLoad(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolAtoms.CallKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlArray = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.CtrlArraySymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loadName = (VbControlAtoms.CompoundSlot21 == null ? VbControlAtoms.CompoundSlot21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.LoadName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot21);
        // Becomes Call(Dot(ArrowRes(CtrlArray), Id(LoadName)), ArrowRes(Idx)). Example: CtrlArray
        // = arr and Idx = i give the Call function applied to the LoadName member of ArrowRes(arr)
        // and to ArrowRes(i). CompoundSlot21 caches (LoadName).
        return call.apply(dot.apply(controlArray.crossCons(idKeyword.apply(loadName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.IdxSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      // (&call (&. X Y) (&paramlist Form) TRUE): a member call, rewritten by LoadFormMember.
      if((Object) (match = MatchMemberLoadCall(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        return LoadFormMember(env, globals);
      }
      // (&call X (&paramlist Form) TRUE), with any X: rewritten by LoadForm.
      if((Object) (match = MatchLoadCall(subject, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) match.getHead());
        return LoadForm(env, globals);
      }
      // None of the three load shapes matched; Compound.nil is returned as the rewrite.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// Applies the LogDifferentBehaviorEwi function to (LoadName) and forces its result with
    /// forceAllSolutions; that result is then discarded. It returns Call(Id(LoadName),
    /// ArrowRes(Form, WithoutMap())), so the rewritten call names LoadName directly.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable logDifferentBehavior = env.lookupVariable(SymbolAtoms.LogDifferentBehaviorEwiSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loadName = (VbControlAtoms.CompoundSlot21 == null ? VbControlAtoms.CompoundSlot21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.LoadName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot21);
      logDifferentBehavior.apply(loadName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
      // Here ArrowRes gets two elements, Form and the WithoutMap function applied to the empty
      // list. LoadFormMember does the same; the other ArrowRes uses in this class pass one
      // element.
      return  env.lookupVariable(SymbolAtoms.CallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(loadName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.FormSymbol).crossCons(env.lookupVariable(SymbolAtoms.WithoutMapSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
    }
    
    /// <summary>
    /// Head must be AmpersandCallSymbol; the argument list goes to MatchLoadCallArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoadCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandCallSymbol)) != (Object) null) {
        return MatchLoadCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X to the first argument whatever its shape. The second argument must be a param list,
    /// and label 3 requires a single trailing TRUE. Example: (x (&amp;paramlist f) TRUE) binds X =
    /// x and Form = f. (x (&amp;paramlist f)) fails at the flag, and (x) fails because there is no
    /// second argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoadCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
      } else {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // flatmap label 3 checks the arguments after the param list on each frame that
        // BindLoadForm produced.
        return MatchLoadFormParams(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Flag check: exactly one element must be left, and it must be equalp to Globals.TRUE. FALSE,
    /// a missing flag or extra arguments fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoadTrueFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    
    /// <summary>
    /// The second argument must have head AmpersandParamListSymbol; its list goes to BindLoadForm.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoadFormParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandParamListSymbol)) != (Object) null) {
        return BindLoadForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one parameter, bound to Form; (&amp;paramlist) and (&amp;paramlist f g) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLoadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FormSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Logs the same way as LoadForm, then returns Call(Dot(ArrowRes(X), Id(LoadName)),
    /// ArrowRes(Form, WithoutMap())). Here the member's receiver X carries the LoadName member,
    /// where LoadForm uses a bare identifier.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadFormMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable logDifferentBehavior = env.lookupVariable(SymbolAtoms.LogDifferentBehaviorEwiSymbol);
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound loadName = (VbControlAtoms.CompoundSlot21 == null ? VbControlAtoms.CompoundSlot21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbControlAtoms.LoadName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : VbControlAtoms.CompoundSlot21);
      // The log result is forced and dropped before the Call form is built; only the Call
      // expression is returned.
      logDifferentBehavior.apply(loadName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable call = env.lookupVariable(SymbolAtoms.CallKeywordSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(SymbolAtoms.DotKeywordSymbol);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolAtoms.IdKeywordSymbol);
      return  call.apply(dot.apply(target.crossCons(idKeyword.apply(loadName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.FormSymbol).crossCons(env.lookupVariable(SymbolAtoms.WithoutMapSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
    }
    
    /// <summary>
    /// Head must be AmpersandCallSymbol; the argument list goes to MatchMemberLoadCallArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandCallSymbol)) != (Object) null) {
        return MatchMemberLoadCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The first argument must be (&amp;. X Y). Label 2 then matches the param list and label 1 the
    /// trailing flag, so a full match passes through two flatmap stages.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchMemberLoadTarget(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The remaining arguments start with a param list holding one Form; label 1 then checks the
    /// TRUE flag on what follows.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return MatchMemberLoadFormParams(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one element equalp to Globals.TRUE must remain; anything else drops the member-call
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadTrueFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    
    /// <summary>
    /// Head must be AmpersandParamListSymbol; its single parameter is bound by BindMemberLoadForm.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadFormParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandParamListSymbol)) != (Object) null) {
        return BindMemberLoadForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one parameter, bound to Form; zero or several parameters fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberLoadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FormSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// The callee of a member load call must have head AmpersandDotSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberLoadTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandDotSymbol)) != (Object) null) {
        return BindMemberLoadTargetParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X and Y from exactly two parts; X becomes the receiver of LoadName in LoadFormMember.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMemberLoadTargetParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp.Length() != 2) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Head must be AmpersandCallSymbol; the argument list goes to MatchControlArrayLoadArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayLoad(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandCallSymbol)) != (Object) null) {
        return MatchControlArrayLoadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds X to the first argument without examining it. The second argument must be the param
    /// list holding the element call, and label 0 checks the trailing TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayLoadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
      } else {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // flatmap label 0 applies the TRUE flag check to the arguments after the param list, on
        // each frame that bound CtrlArray and Idx.
        return MatchControlArrayLoadParams(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one element equalp to Globals.TRUE must remain; anything else drops the
    /// control-array frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayLoadTrueFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    
    /// <summary>
    /// Param list of the outer call; its single element must itself be a call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayLoadParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandParamListSymbol)) != (Object) null) {
        return MatchControlArrayElementParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one parameter, which must match MatchControlArrayElement; no binding is made at this
    /// level.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayElementParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchControlArrayElement(exp.car, cframe, env, globals);
    }
    
    /// <summary>
    /// Inner call (&amp;call CtrlArray (&amp;paramlist Idx)), recognised by the same
    /// AmpersandCallSymbol head as the outer call.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandCallSymbol)) != (Object) null) {
        return BindControlArrayElementParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Binds CtrlArray to the inner call's callee, then requires exactly one more element, the
    /// index param list. Example: (arr (&amp;paramlist i)) binds CtrlArray = arr and passes the
    /// param list on, where Idx = i. (arr) and (arr p q) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlArrayElementParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CtrlArraySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        exp = exp.cdr;
      } else {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // After CtrlArray is consumed, exactly one element must remain; a missing or extra element
      // returns the empty stream.
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return MatchControlArrayIndexParams(exp.car, cframe, env, globals);
    }
    
    /// <summary>
    /// The index must be wrapped in a list with head AmpersandParamListSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlArrayIndexParams(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolAtoms.AmpersandParamListSymbol)) != (Object) null) {
        return BindControlArrayIndex(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp)).cdr, cframe, env, globals);
      }
      return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly one index, bound to Idx. (&amp;paramlist) and (&amp;paramlist i j) fail, so only
    /// single-index elements are rewritten.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlArrayIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.IdxSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Continuation dispatcher for every flatmap in this class. arg is one element of the stream
    /// being flatmapped, usually the frame from the previous stage, and state holds values captured
    /// when the continuation was created. Labels 12, 11, 9, 8, 5, 4, 3, 2, 1 and 0 expect state =
    /// [remaining expression, Environment, Globals]. Labels 10 and 6 expect state = [frame to
    /// keep], with arg a flag value. Label 7 expects state = [Environment, Globals].
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable isControl;
      // A label with no case leaves result null, and null is returned.
      switch (label) {
        
        // Value stage of the mouse-pointer assignment: binds Z on the target frame.
        case 12 : 
        result = BindMousePointerValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Value stage of the design-time assignment, including the ChangeEventCode comparison and
        // the design-mode filter.
        case 11 : 
        result = MatchDesignTimeValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Per-value step of FilterDesignMode: returns the captured match frame for any value other
        // than Globals.FALSE, and the empty stream for FALSE.
        case 10 : 
        if((Object) arg != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
        } else {
          return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
        
        // Adds Stmt to the frame produced by MatchMouseIconAssignment; state[0] is the whole
        // statement.
        case 9 : 
        result = BindStatement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Value stage of the general mouse-icon assignment: binds Z.
        case 8 : 
        result = BindMouseIconValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Filter step of the copy pattern. IsVbControl runs in the captured environment adjoined
        // with this frame, so the Control binding from BindSourceControl is visible. A single
        // non-FALSE value returns the frame itself. FALSE or an empty result drops it. Several
        // values are checked one at a time by label 6.
        case 7 : 
        isControl = null;
        isControl = IsVbControl(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
        if((Object) isControl == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else if(isControl.isSingletonStream()) {
          if((Object) isControl != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            return arg;
          }
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          result = isControl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { arg }));
        }
        break;
        
        // Per-value step for label 7, with the same rule as label 10: keep the captured frame
        // unless the value is Globals.FALSE.
        case 6 : 
        if((Object) arg != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
        } else {
          return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
        
        // Source stage of the copy pattern: checks for (&. Control (&id MouseIconName)) and binds
        // Control.
        case 5 : 
        result = MatchSourceMouseIconValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Value stage of the location assignment: binds Z.
        case 4 : 
        result = BindLocationValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Trailing TRUE check of the plain load call.
        case 3 : 
        result = MatchLoadTrueFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Parameter stage of the member load call; it continues to label 1.
        case 2 : 
        result = MatchMemberLoadParams((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Trailing TRUE check of the member load call.
        case 1 : 
        result = MatchMemberLoadTrueFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
        // Trailing TRUE check of the control-array load call.
        case 0 : 
        result = MatchControlArrayLoadTrueFlag((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
        break;
        
      }
      return result;
    }
    
    /// <summary>
    /// Selects the entry point in apply: 3 for mouse pointer, 2 for mouse icon, 1 for location, 0
    /// for load. getcopy carries the value over, so a copy differs only in its environment.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Passes env to the ClosureAtom base and stores cid. globals is not kept; apply receives its
    /// own Globals on each call.
    /// </summary>
    public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
      
      closureid = cid;
    }
    
    /// <summary>
    /// Binds args with the entry binder for closureid. When that succeeds, it runs the matching Map
    /// method in env adjoined with the Expression frame, where env is the environment given to the
    /// base constructor. The exp parameter matters only when binding fails.
    /// </summary>
    public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
      // An id outside 0 to 3 matches no case. bindings keeps its default null, the empty-stream
      // test below does not fire, and null is returned.
      switch (closureid) {
        
        case 3 : 
        bindings = BindMousePointerArgs(args, env, globals);
        if((Object) bindings != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = MapMousePointer(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) bindings.getHead()), globals);
        }
        break;
        
        case 2 : 
        bindings = BindMouseIconArgs(args, env, globals);
        if((Object) bindings != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = MapMouseIcon(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) bindings.getHead()), globals);
        }
        break;
        
        case 1 : 
        bindings = BindLocationArgs(args, env, globals);
        if((Object) bindings != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = MapLocation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) bindings.getHead()), globals);
        }
        break;
        
        case 0 : 
        bindings = BindLoadArgs(args, env, globals);
        if((Object) bindings != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = MapLoad(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Object) bindings.getHead()), globals);
        }
        break;
        
      }
      // Fallback when the arguments could not be bound, for example none or more than one. The
      // result then depends on exp, not on args.
      if((Object) bindings == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // When exp is the CallXOperatorSymbol object, the failure is reported as the empty stream
        // and no exception is raised.
        if((Object) exp == (Object) SymbolAtoms.CallXOperatorSymbol) {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else if((Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
          result = exp;
        } else {
          // Everything else, including a null exp, raises OutOfTheLanguageException carrying exp.
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    
    /// <summary>
    /// Creates a new closure with the same closureid over the given environment. null is passed for
    /// globals, which the constructor does not keep.
    /// </summary>
    public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      
      return new PatternMatchClosure(closureid, env, null);
    }
    
  }
}

/*
 * Implements one closure object that serves four pattern-matching rules over an argument list,
 * with closureid choosing the rule inside apply. Rules 2 and 1 scan the list for the first element
 * shaped as a ParenMarker-wrapped ToMarker form, or as a bare ToMarker form. They bind the prefix
 * before it to Symbol1, its two operands to Ini and End, and the suffix after it to Symbol2. They
 * then run a cascade of NegMarker checks that sets NegBounds or NewRules, and finally apply
 * IdxAnalize to Symbol2. Rule 0 binds the whole list to Symbol1 and may set NewRules; rule 3
 * accepts only an empty list and applies the function bound to Segment. Lazy continuations are
 * GenericPromise and GenericInternalFunction objects carrying a numeric label and a state array,
 * which call routes back to the methods here.
 */
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {

/// <summary>
/// Marks the type for .NET serialization, which covers the public closureid field declared below.
/// </summary>
[System.Serializable]
public class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Rule 3's action once the argument list is known to be empty. It looks up the value bound to
    /// UpgradeSymbols.Segment in env and applies it to an empty argument list with a null
    /// expression, returning whatever stream that call yields. The env passed in is the closure's
    /// environment extended with an empty frame, so no match bindings are added for this rule.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(UpgradeSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
    }

    /// <summary>
    /// Entry point for rule 2. It starts from the empty PairFrame and passes the list twice, once
    /// as the scan position and once as the fixed segment start, so the first candidate prefix
    /// bound to Symbol1 is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return MatchSegmentsFrom(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Searches exp for the first position where MatchSegmentHead succeeds, treating everything
    /// between iseg and that position as the Symbol1 segment. segout is bound into cframe before
    /// the loop and widened in place with setEnd each time a position fails, so the frame already
    /// holds the right prefix when the next head is tried. On success, the result is interleaved
    /// with a label 9 promise that restarts the scan one element further on, which yields later
    /// split points lazily. Example on (a b c) where only b matches: a fails, segout grows to cover
    /// a, b succeeds with Symbol1 = (a), and the promise resumes at (c).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Saved before Symbol1 is added, so the label 9 continuation rebuilds its bindings from
        // the frame as it was on entry rather than stacking a second Symbol1 binding.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // The segment spans from iseg up to the current position exp. On the first call exp is
        // iseg, so the segment starts out covering nothing.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        // The binding is added before any head is tried, because the middle-element matchers and
        // later the prove step read Symbol1 from frames derived from this one.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, segout));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

          // Only a non-empty result stops the scan. The test is a reference comparison against the
          // shared theEmptyStream instance.
          if ((result = MatchSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

              // The state order exp, iseg, startframe, env, globals must match label 9 in call.
              // Label 9 reads state[0].cdr, so the resumed scan begins one element past the
              // position that just matched, with a fresh SegmentAtom.
              return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, startframe, env, globals }));
          }else{
              // Steps past the element that failed to match the middle pattern.
              exp = exp.cdr;
              // Stretches the already-bound segment to include the rejected element. The mutation
              // only happens on the failure path, so no returned frame has captured this segout
              // yet.
              segout.setEnd(exp);
          }
        }

        // Reached only when every position failed and exp is now nil. MatchSegmentHead returns
        // theEmptyStream for nil, so an exhausted list produces no match.
        return MatchSegmentHead(exp, cframe, env, globals);
    }

    /// <summary>
    /// Tries the element at the current position as the middle item. Its car must satisfy
    /// MatchExpressionFunctor, and for each frame that check yields, label 8 binds the remainder
    /// after it to Symbol2. A nil position has no element and fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // The continuation carries exp.cdr, env and globals in that order, which is how label
            // 8 reads state[0], state[1] and state[2]. The frame arrives as arg.
            return MatchExpressionFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Label 8 continuation. It receives the frame from the middle-element match and forwards the
    /// remaining tail as both the segment start and the current position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSegmentFrame(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to a segment running from exp to nil, which is the whole remaining tail, and
    /// returns the extended frame as the result. There is no failure path, so an empty tail after
    /// the middle element still matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Accepts the element only when WfeHelper.wfeFunctorCheckExpression against ParenMarker
    /// returns non-null. The returned value is then cast to Compound, and its cdr (the parts after
    /// the functor) must hold exactly one item, which MatchSingleTail checks.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ParenMarker)) != null) {
            return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires a list of exactly one item; both nil and a list with a second element fail.
    /// Example: (x) passes x on to MatchFunctorOperand, while () and (x y) both give
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else{
            return MatchFunctorOperand(exp.car, cframe, env, globals);
        }
    }

    /// <summary>
    /// The single item inside the ParenMarker form must itself pass the ToMarker check. Its
    /// operands after the functor then go to MatchOperandList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ToMarker)) != null) {
            return MatchOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Binds the first operand to Ini and filters the frame through ResolveMatchResult. For each
    /// surviving frame, label 7 requires exactly one further operand and binds it to End. Example:
    /// operands (p q) give Ini = p and End = q if p passes the test, while (p) or (p q r) fail in
    /// label 7; an empty operand list fails here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // BindTerm runs before the filter because TestNegatedCondition reads Ini from the
            // environment built on that frame. Only after the filter accepts is the End operand
            // examined.
            return ResolveMatchResult(BindTerm(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Label 7 continuation. The operands left after Ini must be exactly one, and that one is bound
    /// to End. Zero or several leftovers give theEmptyStream, which removes the frame from the
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else{
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.End, exp.car));
            return cframe;
        }
    }

    /// <summary>
    /// Keeps the candidate frame only if TestNegatedCondition, evaluated in env extended with that
    /// frame, is not FALSE. A single-valued test is decided here directly. A multi-valued test is
    /// flatmapped through label 6, which re-emits the frame for each non-FALSE value and nothing
    /// for FALSE. An empty candidate or an empty test result gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Casts the candidate to Frame so its Ini binding is visible to the test; the
            // candidates reaching here are the frames BindTerm returns.
            result = TestNegatedCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else {
                // For a single-valued result, the check is a reference comparison with
                // Globals.FALSE, so any value other than FALSE keeps the frame, not just
                // Globals.TRUE.
                if(result.isSingletonStream()) {
                    if(result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        result = matchresult;
                    }else{
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }else{
                    // The state holds only the frame to hand back, which label 6 reads as
                    // state[0].
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult }));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Returns FALSE only when the function bound to IsNumber gives a non-FALSE head for Ini and
    /// the function bound to IsEqual also gives a non-FALSE head for Ini compared with
    /// VbLiteralAtoms.ZeroValue; otherwise it returns TRUE. The IsEqual call is skipped when
    /// IsNumber already yields FALSE. Example: if IsNumber gives FALSE, the inner value is FALSE,
    /// the method returns TRUE, and the frame survives.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNegatedCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (env.lookupVariable(UpgradeSymbols.IsNumber).apply(env.lookupVariable(UpgradeSymbols.Ini).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.Ini).crossCons(VbLiteralAtoms.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Adds the Ini binding for the first operand and returns the frame. It cannot fail, so all
    /// rejection happens in ResolveMatchResult.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ini, exp));
        return cframe;
    }

    /// <summary>
    /// Runs after rule 2 has bound Ini, End, Symbol1 and Symbol2 in env. Three ordered pair tests
    /// classify Ini and End by the NegMarker check. End passing sets NegBounds to OneValue whatever
    /// Ini is; only Ini passing sets it to TwoValue; neither passing writes NewRules instead. The
    /// first true branch wins. The caller receives the result of IdxAnalize on Symbol2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable status;
        // Each condition is a short-circuit AND written as a ternary. If the first prove method
        // returns FALSE, the second is never called; the branch is taken when the combined head is
        // not FALSE.
        if ((ProveHeadTrue(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveSecondRule(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.OneValue);
        } else if ((ProveThirdRule(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveFourthRule(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.OneValue);
        } else if ((ProveFifthRule(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveSixthRule(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.TwoValue);
        } else if (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            // NewRules becomes FALSE when ProcessingTypeDecl is non-FALSE and
            // ProcessingTypeDeclInitialization is FALSE, and TRUE in every other case. Example:
            // ProcessingTypeDecl TRUE with ProcessingTypeDeclInitialization FALSE makes the inner
            // value TRUE, so NewRules is FALSE. ProcessingTypeDecl FALSE makes the inner value
            // FALSE, so NewRules is TRUE whatever the other variable holds.
            status = env.setVariable(UpgradeSymbols.NewRules, (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclInitialization).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        } else {
            status = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        // Forces every solution of the chosen branch's stream before IdxAnalize runs. The status
        // value itself is not returned.
        status.forceAllSolutions();
        // Applies the function bound to IdxAnalize to Symbol2's value appended onto an empty list;
        // Symbol2 holds the suffix that followed the matched element.
        return env.lookupVariable(UpgradeSymbols.IdxAnalize).apply(env.lookupVariable(UpgradeSymbols.Symbol2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }

    /// <summary>
    /// Returns TRUE when the head of Ini passes the NegMarker functor check, and FALSE otherwise.
    /// The frame built by MatchHeadExpression is only compared with theEmptyStream and then
    /// dropped, so its Symbol1 binding never reaches env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveHeadTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchHeadExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Fails with theEmptyStream unless exp passes the NegMarker check. On success, the operands
    /// after the functor go to MatchHeadArgs, which always succeeds, so success depends on the
    /// functor alone.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchHeadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Passes the operand list as both the segment start and the position, following the shared
    /// binder signature.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindHeadSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the segment from exp to nil, which is the full operand list, and returns
    /// the frame. There is no failure path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// The same test as ProveHeadTrue, applied to the head of End. It returns TRUE exactly when End
    /// passes the NegMarker check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchSecondExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks End against NegMarker and hands its operands to MatchSecondArgs; a mismatch gives
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchSecondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operand list to BindSecondSegment as both start and position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSecondSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the whole operand list. Like the other binders here, the frame only signals
    /// success to its prove method and is not kept.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// An inverted test on Ini. MatchThirdExpression returns the start frame when Ini fails the
    /// NegMarker check and theEmptyStream when it passes, so this method returns TRUE exactly when
    /// Ini is not a NegMarker form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveThirdRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchThirdExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Negation by failure: a successful NegMarker match becomes theEmptyStream, and a failed one
    /// becomes the untouched start frame. Bindings made by the inner match are discarded either
    /// way.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(MatchThirdFunctor(expr, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// The same NegMarker check as MatchHeadExpression. MatchThirdExpression only cares whether
    /// this returns theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchThirdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindThirdSegment as both start and position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindThirdSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the operand list so the inner match has a non-empty result to be inverted.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Returns TRUE when End passes the NegMarker check. Paired with ProveThirdRule, it forms the
    /// second branch of ProveFirstRule: Ini not passing while End passes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFourthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchFourthExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks End against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchFourthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindFourthSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFourthSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the full operand list and returns the frame, which only signals success.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Returns TRUE when Ini passes the NegMarker check. Combined with ProveSixthRule, it selects
    /// the TwoValue branch of ProveFirstRule.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFifthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchFifthExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks Ini against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchFifthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindFifthSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFifthSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the full operand list and returns the frame as a success marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// An inverted test on End: returns TRUE exactly when End does not pass the NegMarker check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSixthRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchSixthExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Like MatchThirdExpression, this turns a NegMarker match on End into failure and a mismatch
    /// into the start frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(MatchSixthFunctor(expr, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Checks End against NegMarker. Only whether the result is theEmptyStream matters to
    /// MatchSixthExpression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchSixthArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindSixthSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSixthSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the operand list so the inner match has a non-empty result to be inverted.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// Entry point for rule 1. It has the same shape as MatchSegments, but the middle element is
    /// matched by MatchRestItems, so a bare ToMarker form is accepted without the ParenMarker
    /// wrapper.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return MatchAllSegmentsFrom(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// The same prefix scan as MatchSegmentsFrom. Symbol1 is bound to a segment that is widened in
    /// place at each failing position. The first success is interleaved with a label 4 promise that
    /// resumes one element further on from startframe, and reaching nil yields theEmptyStream.
    /// Example on a three-element list where only the second element matches: the first fails,
    /// Symbol1 grows to cover it, and label 3 later binds Symbol2 to the third.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Saved so label 4 can rebuild the Symbol1 binding from the entry frame instead of from
        // this call's extended frame.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // Covers iseg up to the current position; it starts empty when exp equals iseg.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segout = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, segout));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

          // Stops at the first position whose element matches; failures fall through to the
          // widening step.
          if ((result = MatchRestItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

              // The state order exp, iseg, startframe, env, globals matches what label 4 reads,
              // with state[0].cdr as the resume position.
              return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, startframe, env, globals }));
          }else{
              // Moves past the rejected element.
              exp = exp.cdr;
              // Widens the bound segment to cover the rejected element before the next position is
              // tried.
              segout.setEnd(exp);
          }
        }

        // The final try at nil always gives theEmptyStream, which ends the scan without a match.
        return MatchRestItems(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current element with MatchFirstItem and, through label 3, binds everything after
    /// it to Symbol2. A nil position fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // State holds the tail after this element, then env and globals, in the order label 3
            // reads them.
            return MatchFirstItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Label 3 continuation. It forwards the tail after the matched element and the frame that
    /// arrived as arg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindRestFrame(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the whole remaining tail, empty or not, and returns the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Accepts the element only if it passes the ToMarker check directly. Its operands after the
    /// functor then go to MatchItemList.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ToMarker)) != null) {
            return MatchItemList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The first operand becomes Ini and must survive ResolveItemResult; label 2 then requires
    /// exactly one more operand for End, so two operands are needed in total. An empty operand list
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // Ini is bound before filtering because TestNoFailure reads it from the environment
            // built on that frame.
            return ResolveItemResult(BindItemValue(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Label 2 continuation. Exactly one leftover operand is bound to End; none, or more than one,
    /// gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else{
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.End, exp.car));
            return cframe;
        }
    }

    /// <summary>
    /// The same filter as ResolveMatchResult, but driven by TestNoFailure and using label 1 for a
    /// multi-valued test. The frame is returned unchanged when the test value is not FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveItemResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The test runs in env extended with the candidate frame, so the Ini just bound is
            // visible to the lookups inside TestNoFailure.
            result = TestNoFailure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else {
                // A single-valued test is settled here by reference comparison with Globals.FALSE,
                // without building a continuation.
                if(result.isSingletonStream()) {
                    if(result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        result = matchresult;
                    }else{
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }else{
                    // Label 1 reads the frame back from state[0] and re-emits it for each
                    // non-FALSE value.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { matchresult }));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// The same logic as TestNegatedCondition. It returns FALSE only when IsNumber accepts Ini and
    /// IsEqual finds Ini equal to VbLiteralAtoms.ZeroValue, and TRUE otherwise. Example: a
    /// non-FALSE IsNumber result with a FALSE IsEqual result gives an inner FALSE, so the method
    /// returns TRUE and the frame is kept.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNoFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return (env.lookupVariable(UpgradeSymbols.IsNumber).apply(env.lookupVariable(UpgradeSymbols.Ini).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.Ini).crossCons(VbLiteralAtoms.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Binds Ini to the first operand. It cannot fail, so filtering happens only in
    /// ResolveItemResult.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ini, exp));
        return cframe;
    }

    /// <summary>
    /// Rule 1's counterpart of ProveFirstRule, with the same branch order and outcomes, built from
    /// the Alternative prove methods. In effect, End passing the NegMarker check gives NegBounds
    /// OneValue whatever Ini is, Ini alone passing gives TwoValue, and neither passing updates
    /// NewRules. IdxAnalize is then applied to Symbol2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveTopRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable status;
        // A short-circuit AND: ProveSecondAlternative runs only when ProveFirstAlternative's head
        // is not FALSE.
        if ((ProveFirstAlternative(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveSecondAlternative(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.OneValue);
        } else if ((ProveThirdAlternative(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveFourthAlternative(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.OneValue);
        } else if ((ProveFifthAlternative(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : ProveSixthAlternative(env, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            status = env.setVariable(UpgradeSymbols.NegBounds, VbLiteralAtoms.TwoValue);
        } else if (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            // The same NewRules rule as in ProveFirstRule: FALSE only when ProcessingTypeDecl
            // holds and ProcessingTypeDeclInitialization does not.
            status = env.setVariable(UpgradeSymbols.NewRules, (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclInitialization).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        } else {
            status = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        // Forces the branch's stream to completion before IdxAnalize runs; the status itself is
        // discarded.
        status.forceAllSolutions();
        // The value returned to apply, or to the label 5 stream, is whatever IdxAnalize yields for
        // the Symbol2 suffix.
        return env.lookupVariable(UpgradeSymbols.IdxAnalize).apply(env.lookupVariable(UpgradeSymbols.Symbol2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }

    /// <summary>
    /// Returns TRUE when Ini passes the NegMarker check. The Symbol1 frame built along the way is
    /// discarded.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFirstAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchAlternativeExpression(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks Ini against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindAlternativeSegment as both start and position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the operand list and returns the frame as a success marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// Returns TRUE when End passes the NegMarker check; this is the second test of ProveTopRule's
    /// first branch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSecondAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchSecondAlternative(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks End against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchSecondAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindSecondAlternativeSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSecondAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the operand list; only success or failure reaches ProveSecondAlternative.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// An inverted test on Ini: returns TRUE exactly when Ini does not pass the NegMarker check,
    /// because MatchThirdAlternative turns a match into theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveThirdAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchThirdAlternative(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Negation by failure over MatchThirdAlternativeFunctor: a match gives theEmptyStream, and a
    /// mismatch gives the start frame, which counts as success.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(MatchThirdAlternativeFunctor(expr, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// The same NegMarker check used by the other Alternative matchers; its bindings are never seen
    /// by the caller.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchThirdAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindThirdAlternativeSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindThirdAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the operand list so the inner match has a non-empty result to invert.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Returns TRUE when End passes the NegMarker check; it completes ProveTopRule's second branch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFourthAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchFourthAlternative(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks End against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchFourthAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindFourthAlternativeSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFourthAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the full operand list and returns the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Returns TRUE when Ini passes the NegMarker check; it opens ProveTopRule's TwoValue branch.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFifthAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Ini).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchFifthAlternative(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Checks Ini against NegMarker and forwards its operands; a mismatch gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchFifthAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindFifthAlternativeSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindFifthAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the operand list and returns the frame as a success marker.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// An inverted test on End: returns TRUE exactly when End does not pass the NegMarker check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSixthAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.End).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame start = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if((cframe = MatchSixthAlternative(exp, start, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Turns a NegMarker match on End into theEmptyStream and a mismatch into the start frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if(MatchSixthAlternativeFunctor(expr, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }

    /// <summary>
    /// Checks End against NegMarker; MatchSixthAlternative only tests whether the result is
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NegMarker)) != null) {
            return MatchSixthAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
        }else{
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Forwards the operands to BindSixthAlternativeSegment unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return BindSixthAlternativeSegment(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol2 to the operand list so the inner match has a non-empty result to invert.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }


    /// <summary>
    /// Entry point for rule 0. No element is searched for; the whole argument list, including an
    /// empty one, is bound to Symbol1 on an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return MatchTopSegmentsFrom(exp, exp, cframe, env, globals);
    }


    /// <summary>
    /// Binds Symbol1 to the segment from exp to nil and returns the frame, so rule 0 matching has
    /// no failure path of its own.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Symbol1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Sets NewRules only when IsEqual finds OptionsBase equal to VbLiteralAtoms.OneValue and
    /// IsEmptySegment does not accept Symbol1, and in that case returns the assignment's stream. In
    /// every other case nothing is written and Globals.TRUE is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveTopAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // A short-circuit AND whose second part is inverted: IsEmptySegment is consulted only when
        // the OptionsBase comparison has a non-FALSE head. Example: if OptionsBase equals OneValue
        // and IsEmptySegment returns FALSE for Symbol1, the condition is TRUE. If IsEmptySegment
        // returns anything other than FALSE, the condition is FALSE.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.OptionsBase).crossCons(VbLiteralAtoms.OneValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.Symbol1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        if (condition.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
            // The same NewRules rule as in the other prove steps: FALSE when ProcessingTypeDecl is
            // non-FALSE and ProcessingTypeDeclInitialization is FALSE, and TRUE otherwise.
            return env.setVariable(UpgradeSymbols.NewRules, (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclInitialization).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }
        // When the condition fails, returns TRUE without touching NewRules.
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Dispatch target for every GenericPromise and GenericInternalFunction created in this class.
    /// label picks the continuation, state carries the values captured at creation, and arg is the
    /// frame or value flowing through the stream. Each state layout must stay in step with its
    /// creation site. A label with no case leaves result null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

        switch (label) {
                case 10:
                    // Label 10 runs rule 2's prove step for one match frame when apply streams all
                    // solutions. The extended environment is written to the static
                    // InternalFunction.addjoinresult and read back at once, so that field is
                    // shared with other users of InternalFunction. env here is the closure's own
                    // environment, not one carried in state.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ProveFirstRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 9:
                    // Resumes rule 2's prefix scan one element past the position that last
                    // matched, rebuilding from the saved start frame.
                    result = MatchSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 8:
                    // Binds the tail after the matched element to Symbol2 on the frame that
                    // arrived as arg.
                    result = BindSingleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 7:
                    // Requires exactly one operand after Ini and binds it to End on the incoming
                    // frame.
                    result = BindSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 6:
                    // The filter step for a multi-valued TestNegatedCondition: each non-FALSE
                    // value re-emits the saved frame, and FALSE returns theEmptyStream directly,
                    // bypassing result.
                    if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }else{
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    // Label 5 is rule 1's per-frame prove step, using the same static field to
                    // hold the extended environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ProveTopRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 4:
                    // Resumes rule 1's prefix scan one element past the last matching position,
                    // from the saved start frame.
                    result = MatchAllSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
                case 3:
                    // Binds the tail after the matched bare ToMarker element to Symbol2.
                    result = BindAllSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Binds the single remaining operand to End, or fails if there are none or
                    // more than one.
                    result = BindItemTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // The filter step for a multi-valued TestNoFailure: non-FALSE values keep the
                    // saved frame, and FALSE drops it.
                    if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }else{
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    // Label 0 is rule 0's per-frame step: the frame holding Symbol1 extends the
                    // closure environment before ProveTopAlternatives runs.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ProveTopAlternatives(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }

        return result;
    }

  
  /// <summary>
  /// Selects the rule that apply runs: 0, 1, 2 or 3 as handled in apply's switch, and any other
  /// value matches no case. It is set by the constructor and carried into copies by getcopy.
  /// </summary>
  public int closureid = 0;

    /// <summary>
    /// The environment goes to the base class, which provides the env that apply and call extend.
    /// Only cid is stored here.
    /// </summary>
    public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
  {
        closureid = cid;
  }



    /// <summary>
    /// Runs the rule chosen by closureid against args. When exp is CallXOperator, a successful
    /// match is returned as a lazy stream that applies the rule's prove step to each match frame;
    /// otherwise only the first frame is used and the prove step runs immediately. When matching
    /// yields theEmptyStream, CallXOperator gets theEmptyStream back, a SymbolAtom exp is returned
    /// unchanged, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

        Zenletia.Kablok.Runtime.evaluator.streams.Flowable status = null;



        switch (closureid) {
            case 3:
                  // Rule 3 matches only an empty argument list.
                  if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
                        // Setting status to the empty frame makes the failure check after the
                        // switch see a non-empty status, so res is returned.
                        status = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        res = EvaluateEmptyCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)status.getHead()), globals);

                  }else{
                        // Any argument makes rule 3 fail, sending control to the fallback after
                        // the switch.
                        status = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                  }
                  break;
            case 2:
                  // Rule 2: search args for a ParenMarker-wrapped element with Symbol1, Ini, End
                  // and Symbol2 bound around it.
                  status = MatchSegments(args, env, globals);

                  if(status != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                      // A reference comparison with CallXOperator chooses between streaming every
                      // match and using only the first.
                      if(exp == UpgradeSymbols.CallXOperator){
                        // Label 10 receives each frame as arg, and globals as state[0].
                        return status.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));

                      }else{
                        // Only the head frame, the first split point found, is used; later split
                        // points held by the label 9 promise are not requested on this path.
                        return ProveFirstRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)status.getHead()), globals);

                      }
                  }
                  // Reached only when matching gave theEmptyStream, so the fallback below handles
                  // it.
                  break;
            case 1:
                // Rule 1: the same search, but for a bare ToMarker element.
                status = MatchAllSegments(args, env, globals);

                if(status != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    if(exp == UpgradeSymbols.CallXOperator){
                      // Label 5 applies ProveTopRule to each frame of the stream.
                      return status.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));

                    }else{

                      // Uses only the first match frame and runs ProveTopRule immediately.
                      return ProveTopRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)status.getHead()), globals);

                    }
                }
                break;

            case 0:
                // Rule 0: bind the whole list to Symbol1; this step has no failure path of its
                // own.
                status = MatchTopSegments(args, env, globals);

                if(status != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    if(exp == UpgradeSymbols.CallXOperator){
                      // Label 0 applies ProveTopAlternatives to each frame.
                      return status.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));

                    }else{

                      // Uses the first frame and runs ProveTopAlternatives immediately.
                      return ProveTopAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)status.getHead()), globals);

                    }
                }
                break;

            default:
                // Any other closureid leaves status null. Because null differs from
                // theEmptyStream, the fallback is skipped and the null res is returned.
                break;

        }
        // Shared failure handling for rules 0 to 3 when status is theEmptyStream.
        if(!(status != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if(exp == UpgradeSymbols.CallXOperator){
                // In streaming mode a failed match is simply no solutions.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            }else{
              // A symbol expression is handed back unevaluated as the call's value.
              if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                  return exp;
              } else {
                  // Any other non-CallXOperator expression that fails to match is reported through
                  // OutOfTheLanguageException carrying exp.
                  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
              }

            }
        }
        // Only rule 3 with an empty list, or an unknown closureid, reaches here; rules 0 to 2
        // return inside the switch on success.
        return res;

    }

    /// <summary>
    /// Builds a closure with the same closureid over a different environment, so the rule stays the
    /// same while lookups such as Ini, End and IdxAnalize resolve in the new env. globals is passed
    /// as null because the constructor does not store it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
        return new MatchClosure(closureid,env,null);
    }
}
}

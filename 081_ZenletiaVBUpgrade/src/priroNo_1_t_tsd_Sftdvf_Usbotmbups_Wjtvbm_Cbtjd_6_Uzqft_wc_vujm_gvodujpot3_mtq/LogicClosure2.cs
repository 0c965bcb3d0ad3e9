/*
 * Implements four rewrite functions for one closure type, and closureid picks which body apply
 * runs. Each body first matches the argument list into a frame of bindings. When that match fails,
 * apply returns the empty stream for a CallXOperator caller, returns a symbol argument as it is,
 * or throws OutOfTheLanguageException. Body 3 binds a name, expressions, a version and a trailing
 * segment, derives ExtraParam and AxisLetter, and, when the name is one of four pixel or twips
 * atoms, builds a call whose target is a string appended from a prefix atom, the name and the axis
 * letter. Bodies 2, 1 and 0 are smaller: a null-or-default choice, a RemoveGetConvRec step that
 * keeps its input when the result is nil, and one that unwraps a ParenKeyword form before
 * RemoveGetConvRec. Deferred steps come back through call, whose labels match those passed to
 * GenericPromise and GenericInternalFunction.
 */
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq {

  /// <summary>
  /// State lives only in closureid and in the environment handed to the base class; getcopy rebinds
  /// the same closureid to another environment.
  /// </summary>
  [System.Serializable]
  public class LogicClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    /// <summary>
    /// Matches body 3's arguments by position. The first four elements are bound to FuncName,
    /// ExpOrig, Exp and FuncVer in that order, and whatever follows becomes the segment bound by
    /// BindSegment. A list shorter than four stops at the first missing element and yields the
    /// empty stream, which apply treats as a failed match. For example, (a b c d e f) binds
    /// FuncName=a, ExpOrig=b, Exp=c and FuncVer=d, and leaves (e f) for the segment; (a b c) fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Compound code
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Each step tests for Compound.nil before reading car, so a short list never reaches car
        // or cdr of nil.
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FuncName, exp.car));
            exp = exp.cdr;

        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExpOrig, exp.car));
            exp = exp.cdr;

        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Exp, exp.car));
            exp = exp.cdr;

        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FuncVer, exp.car));
            exp = exp.cdr;

        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // exp now holds the tail after the fourth element. If that tail is Compound.nil, the match
        // still succeeds and the segment is built over nil.
        return BindSegment(exp, exp, cframe, env, globals);

    }

    /// <summary>
    /// Binds ScaleModeParam to a SegmentAtom over the tail exp, ended by Compound.nil, and returns
    /// the extended frame as the match result. There is no failure case, so any tail, including
    /// nil, matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Tail Compound code
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ScaleModeParam, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

    }

    /// <summary>
    /// Does body 3's work after binding. includesFuncName is FALSE when EmptySegmentPredicate finds
    /// the ScaleModeParam segment non-FALSE, and the includes check is then never evaluated.
    /// Otherwise it is SegmentIncludesPredicate applied to FuncName and a segment built from the
    /// list (ToPixelsAtom FromPixelsAtom), which is built once and cached in the static
    /// VbUpgradeAtoms.PendingCompound30 for every call. ExtraParam is Compound.nil when
    /// includesFuncName is FALSE; otherwise it is MapScaleMode of the segment's first element.
    /// AxisLetter is XAtom when EqualPredicate finds FuncVer equal to AxisX, and YAtom otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Application Code Block
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable includesFuncName = env.lookupVariable(SymbolNames.EmptySegmentPredicate).apply(env.lookupVariable(SymbolNames.ScaleModeParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolNames.SegmentIncludesPredicate).apply(env.lookupVariable(SymbolNames.FuncName).crossCons(env.lookupVariable(SymbolNames.Segment).apply((VbUpgradeAtoms.PendingCompound30 != null) ? VbUpgradeAtoms.PendingCompound30 : (VbUpgradeAtoms.PendingCompound30 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeAtoms.ToPixelsAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbUpgradeAtoms.FromPixelsAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.ExtraParam, includesFuncName.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolNames.MapScaleMode).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.ScaleModeParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.AxisLetter, env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.FuncVer).crossCons(env.lookupVariable(SymbolNames.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? VbUpgradeAtoms.YAtom : VbUpgradeAtoms.XAtom)).forceAllSolutions();
        // SolveBranches looks up FuncName, Exp, ExtraParam and AxisLetter in env, so both
        // definitions above, each forced with forceAllSolutions, must come first.
        return SolveBranches(env, globals);

    }

    /// <summary>
    /// Chooses the output by the head of FuncName. The first branch accepts PixelsToTwipsAtom or
    /// TwipsToPixelsAtom, and the second accepts ToPixelsAtom or FromPixelsAtom. Both build a
    /// Funcall form whose target is Id of StringAppend over a prefix atom, FuncName and AxisLetter,
    /// and whose arguments are Exp followed by the elements of ExtraParam. Only the prefix atom
    /// differs between the two branches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Cond Code Block
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.FuncName).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond_part = null;
        // The branch rules start from an empty frame because their patterns bind no variables; a
        // match only shows that the name is one of the accepted atoms.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        cond_part = TryFirstBranch(expr, cframe, env, globals);
        if (cond_part != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // The head of the matching stream is cast to a Frame and adjoined. Since the rules
            // added no bindings, the lookups below resolve as they did in env.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) cond_part.getHead()));
            // crossAppend splices the elements of ExtraParam after Exp, so a nil ExtraParam leaves
            // Exp as the only argument of the built call.
            return env.lookupVariable(SymbolNames.FuncallKeyword).apply(env.lookupVariable(SymbolNames.IdKeyword).apply(env.lookupVariable(SymbolNames.StringAppend).apply(VbUpgradeAtoms.VbTildeAtom.crossCons(env.lookupVariable(SymbolNames.FuncName).crossCons(env.lookupVariable(SymbolNames.AxisLetter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.Exp).crossCons(env.lookupVariable(SymbolNames.ExtraParam).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        } else {
            // Reached only when neither PixelsToTwipsAtom nor TwipsToPixelsAtom matched.
            cond_part = InterleaveSecondBranch(expr, cframe, env, globals);
            if (cond_part != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) cond_part.getHead()));
                // Same shape as the first branch, with Vb6SupportPrefixAtom in place of
                // VbTildeAtom.
                return env.lookupVariable(SymbolNames.FuncallKeyword).apply(env.lookupVariable(SymbolNames.IdKeyword).apply(env.lookupVariable(SymbolNames.StringAppend).apply(VbUpgradeAtoms.Vb6SupportPrefixAtom.crossCons(env.lookupVariable(SymbolNames.FuncName).crossCons(env.lookupVariable(SymbolNames.AxisLetter).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.Exp).crossCons(env.lookupVariable(SymbolNames.ExtraParam).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            } else {
                // A name outside all four atoms produces Compound.nil instead of a call.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
    }

    /// <summary>
    /// Tests the second branch. MatchFirstAtom checks ToPixelsAtom at once, and the GenericPromise
    /// with label 2 makes call run MatchSecondAtom for FromPixelsAtom on the same arguments when
    /// the interleaved stream needs it. The combined stream is non-empty when either atom matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Cond rule parsing
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_prime = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
        // The state array order (expression, frame, env, globals) matches the casts in call's
        // cases 1 and 2.
        return (head = MatchFirstAtom(exp, cframe, env, globals)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {exp, cframe_prime, env, globals, }));

    }

    /// <summary>
    /// Returns the unchanged frame when expr equals FromPixelsAtom under equalp, and the empty
    /// stream otherwise; it is reached only through call label 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule with equal check
        if (expr.equalp(VbUpgradeAtoms.FromPixelsAtom)) {
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Returns the unchanged frame when expr equals ToPixelsAtom under equalp, and the empty stream
    /// otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule with equal check
        if (expr.equalp(VbUpgradeAtoms.ToPixelsAtom)) {
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Tests the first branch and is built like InterleaveSecondBranch. MatchLeadingAtom checks
    /// PixelsToTwipsAtom, and the promise with label 1 runs MatchThirdAtom for TwipsToPixelsAtom.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Cond rule parsing
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_prime = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
        return (head = MatchLeadingAtom(exp, cframe, env, globals)).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, cframe_prime, env, globals, }));

    }

    /// <summary>
    /// Returns the unchanged frame when expr equals TwipsToPixelsAtom under equalp, and the empty
    /// stream otherwise; it is reached only through call label 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule with equal check
        if (expr.equalp(VbUpgradeAtoms.TwipsToPixelsAtom)) {
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Returns the unchanged frame when expr equals PixelsToTwipsAtom under equalp, and the empty
    /// stream otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule with equal check
        if (expr.equalp(VbUpgradeAtoms.PixelsToTwipsAtom)) {
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Matches body 2. The list must have exactly two elements, bound to Exp and Default in order;
    /// any other length, including zero, gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Compound code
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Exp, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Default, exp.car));
            exp = exp.cdr;
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }

    /// <summary>
    /// Returns Exp unless NullPredicate reports it null, in which case Default is returned. For
    /// args (x d), a FALSE result from NullPredicate on x returns x, and any other result returns
    /// d.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBoundValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Application Code Block
        return env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolNames.Exp) : env.lookupVariable(SymbolNames.Default);

    }

    /// <summary>
    /// Matches body 1. The list must hold exactly one element, which is bound to Exp; an empty or
    /// longer list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Compound code
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Exp, exp.car));
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Body 1 passes straight to ResolveAlternatives with the same env and globals.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Call to an internal function
        return ResolveAlternatives(env, globals);

    }

    /// <summary>
    /// Applies RemoveGetConvRec to Exp and takes the head of the result. If that head is
    /// Compound.nil, the original Exp is returned unchanged; otherwise BindFailure binds the head
    /// to Result and that value is returned. An input that reduces to nil therefore keeps its
    /// original form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Cond Code Block
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.RemoveGetConvRec).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable cond_part = null;
        // Each rule gets a fresh empty frame. RequireEmptyExpression is tried first so that nil is
        // caught before BindFailure, which accepts anything.
        cond_part = RequireEmptyExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
        if (cond_part != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) cond_part.getHead()));
            return env.lookupVariable(SymbolNames.Exp);
        } else {
            cond_part = BindFailure(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if (cond_part != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) cond_part.getHead()));
                return env.lookupVariable(SymbolNames.Result);
            } else {
                // Reached only if BindFailure yields the empty stream.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbUpgradeAtoms.MatchCaseAtom);
            }
        }
    }

    /// <summary>
    /// Catch-all rule: binds the whole expression to Result without any test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFailure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule binding the whole expression
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Result, expr));
        return cframe;

    }

    /// <summary>
    /// Succeeds with the given frame only when expr is the Compound.nil instance.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Rule with null check
        if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;

    }

    /// <summary>
    /// Matches body 0. The list must hold exactly one element, and that element must then pass
    /// ParseFunctorExpression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Compound code
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return ParseFunctorExpression(exp.car, cframe, env, globals);
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Calls wfeFunctorCheckExpression with ParenKeyword. A null result gives the empty stream; a
    /// non-null result is cast to Compound, and its cdr must be a single element, which is bound to
    /// Exp. If the check returns (f x), Exp becomes x; if it returns (f x y), the match fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Functor evaluation
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolNames.ParenKeyword)) != null) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound temp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp;
            return BindSingleExpression(temp.cdr, cframe, env, globals);
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Exactly one element is required; an empty list or two or more elements give the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Compound code
        if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Exp, exp.car));
            return cframe;
        } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

    }

    /// <summary>
    /// Body 0's result is the stream returned by RemoveGetConvRec on the unwrapped Exp, passed back
    /// whole and not reduced to its head as in body 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

        // Application Code Block
        return env.lookupVariable(SymbolNames.RemoveGetConvRec).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);

    }

    /// <summary>
    /// Resumes deferred work by label. Labels 2 and 1 come from the promises in
    /// InterleaveSecondBranch and TryFirstBranch and unpack the four-item state. Labels 3 and 0
    /// come from apply's flatmap path: arg is one matched binding frame, adjoined to the closure's
    /// env, and state holds only globals. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label) {
            case 3:
                // The adjoined environment is written to the static InternalFunction.addjoinresult
                // field and read back on the next line, so the field is shared with every other
                // user of it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead()));
                result = ExecuteAssignment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 2:
                result = MatchSecondAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 1:
                result = MatchThirdAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead()));
                result = EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Selects the body that apply runs, 0 to 3. The constructor sets it and getcopy carries it
    /// over.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored; only env is passed to the base class.
    /// </summary>
    public LogicClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// Dispatches on closureid. The body's match routine turns args into a frame, and on success
    /// the body runs in env adjoined with the head of that frame. Bodies 3 and 0 check exp: when it
    /// is CallXOperator, they return a flatmap over the match stream that resumes in call with the
    /// same label, instead of computing the result at once. Bodies 2 and 1 always compute at once.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable __temp = null;

        switch (this.closureid) {
            case 3:
                // frame for variables
                __temp = BindArguments(args, env, globals);
                if (__temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != SymbolNames.CallXOperator) {
                        head = ExecuteAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) __temp.getHead())), globals);
                    } else {
                        // Label 3 selects call's case 3, which adjoins each matched frame and runs
                        // ExecuteAssignment.
                        return ((__temp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals, })));
                    }
                }
                break;
            case 2:
                // frame for variables
                __temp = BindPairArguments(args, env, globals);
                if (__temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    head = SelectBoundValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) __temp.getHead())), globals);
                }
                break;
            case 1:
                // frame for variables
                __temp = BindSingleArgument(args, env, globals);
                if (__temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    head = EvaluateAlternatives(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) __temp.getHead())), globals);
                }
                break;
            case 0:
                // frame for variables
                __temp = ParseSingleElement(args, env, globals);
                if (__temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != SymbolNames.CallXOperator) {
                        head = EvaluateSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) __temp.getHead())), globals);
                    } else {
                        return ((__temp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals, })));
                    }
                }
                break;
            default:
                break;
        }

        // Handles a failed match. For a CallXOperator caller the result is the empty stream,
        // meaning no solution. Otherwise a symbol exp is returned as the result, and any other exp
        // raises OutOfTheLanguageException.
        if (__temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            if (exp == SymbolNames.CallXOperator) {
                head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    head = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return head;
    }

    /// <summary>
    /// Creates a closure with the same body bound to env. Passing null for globals makes no
    /// difference because the constructor does not use it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
        return new LogicClosure2(this.closureid, env, null);
    }

  }
}

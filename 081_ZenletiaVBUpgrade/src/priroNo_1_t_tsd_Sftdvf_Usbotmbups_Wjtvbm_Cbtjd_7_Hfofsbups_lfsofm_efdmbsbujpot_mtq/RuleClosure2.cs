/*
 * Implements a family of rule procedures, one per closure id, that turn declaration lists into
 * result lists. Each procedure first matches its argument list against a fixed pattern, giving
 * theEmptyStream or a frame of bindings. It then runs its body in the closure's environment with
 * that frame adjoined. The bodies build results by calling functions looked up by keyword, such as
 * Segment, ResResult and VariableType. They also share state through variables that one body
 * defines and later closures change with setVariable: Type and Init, or Result, CurrentType and
 * CurrentVariableElements. Closure 3 defines the GetDecl, TypeDecl and GroupVariableDeclarations
 * closures, and closure 10 defines the accumulators and walks the declarations, so those
 * definitions must run before anything looks the names up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// Each instance is one rule procedure chosen by closureid. apply matches the argument Compound
/// against that id's pattern and then runs the id's body. Most helper methods come in chains: a
/// functor check on an element, a body step that passes the same list as both position and segment
/// start, and a segment step that binds a SegmentAtom. When a check yields more than one frame,
/// call resumes the chain by an integer label.
/// </summary>
[System.Serializable]
public class RuleClosure2 : ClosureAtom {
    /// <summary>
    /// Pattern of closure 3: the list must have exactly two elements, bound in order to Modifiers
    /// and Decls. Any other length yields theEmptyStream, which apply treats as a failed match.
    /// Example: args (m d) give a frame with Modifiers=m and Decls=d, while (m) or (m d e) give
    /// theEmptyStream.
    /// </summary>
    public Flowable ParseRuleArgs(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (exp.Length() == 2) {
            frame = frame.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KeywordSymbols.Decls, (Flowable)exp.car));
            return frame;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 3. Type starts as MinusOneAtom, a mark that ApplyIndexRule and
    /// InsertDispatch test so that only the first declaration reaching them sets Type. Init starts
    /// as an empty Segment result. Closures 4 to 10 are built on this same env, so their
    /// setVariable calls change these very variables. GetDecl and TypeDecl are each defined three
    /// times in a row, in id order. Next, when EmptySegmentQuery on Decls answers anything but
    /// FALSE, Modifiers is reset to an empty Segment result; on FALSE the ternary just yields TRUE.
    /// </summary>
    public Flowable InstallBuiltins(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(KeywordSymbols.Type, (Flowable)SexpressionConstants.MinusOneAtom)).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.Init, env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.GetDecl, (Flowable)new RuleClosure2(4, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.GetDecl, (Flowable)new RuleClosure2(5, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.GetDecl, (Flowable)new RuleClosure2(6, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.TypeDecl, (Flowable)new RuleClosure2(7, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.TypeDecl, (Flowable)new RuleClosure2(8, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.TypeDecl, (Flowable)new RuleClosure2(9, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.GroupVariableDeclarations, (Flowable)new RuleClosure2(10, env, globals))).forceAllSolutions();
        ((object)env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : env.setVariable(KeywordSymbols.Modifiers, env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
        // When RemoveDeclQuery on Decls gives FALSE, VariableListType is applied to the
        // concatenation of ResResult(Modifiers), one chosen list and
        // GroupVariableDeclarations(Decls); otherwise SeqType is called with no arguments. The
        // chosen list is PrivateType() when MatchesExistingFact and ProcessingNativeTypeDecl are
        // both non-FALSE. It is PublicType() when GenerateCsharp is non-FALSE and either
        // MatchesExistingFact holds with ProcessingNativeTypeDecl FALSE, or MatchesExistingFact is
        // FALSE and MatchesAnyRule holds. In every other case it is an empty Segment result and
        // adds no element.
        return (object)env.lookupVariable(KeywordSymbols.RemoveDeclQuery).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE
            ? env.lookupVariable(KeywordSymbols.VariableListType).apply(
                env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons((Flowable)Compound.nil), null, globals).crossAppend(
                    ((object)MatchesExistingFact(env, globals).getHead() == (object)Globals.FALSE
                        ? ((object)MatchesAnyRule(env, globals).getHead() == (object)Globals.FALSE
                            ? env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals)
                            : ((object)env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == (object)Globals.FALSE
                                ? env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals)
                                : env.lookupVariable(KeywordSymbols.PublicType).apply((Compound)Compound.nil, null, globals)))
                        : ((object)env.lookupVariable(KeywordSymbols.ProcessingNativeTypeDecl).getHead() == (object)Globals.FALSE
                            ? ((object)env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead() == (object)Globals.FALSE
                                ? env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals)
                                : env.lookupVariable(KeywordSymbols.PublicType).apply((Compound)Compound.nil, null, globals))
                            : env.lookupVariable(KeywordSymbols.PrivateType).apply((Compound)Compound.nil, null, globals)))
                    .crossAppend(env.lookupVariable(KeywordSymbols.GroupVariableDeclarations).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil))),
                null, globals)
            : env.lookupVariable(KeywordSymbols.SeqType).apply((Compound)Compound.nil, null, globals);
    }
    /// <summary>
    /// Yields TRUE when the head of Modifiers passes the VbFixedStringKey functor check in
    /// MatchFactPattern, and FALSE otherwise. Only the head element is examined. The body step only
    /// adds a binding and returns its frame, so the answer rests on the functor check alone.
    /// </summary>
    public Flowable MatchesExistingFact(Environment env, Globals globals) {
        Sexp x = env.lookupVariable(KeywordSymbols.Modifiers).getHead();
        Frame env1 = PairFrame.nil;
        // The comparison is by reference against the single theEmptyStream object, which is how
        // every step here signals "no match".
        if ((object)MatchFactPattern(x, env1, env, globals) != (object)KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression is taken as a Compound, and its cdr (the
    /// arguments after the functor) goes to the body step. A null result means the element has a
    /// different shape, and the match fails.
    /// </summary>
    public Flowable MatchFactPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.VbFixedStringKey)) != null) {
            return MatchFactBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Passes the same list twice, as the current position and as the start of the segment, which
    /// is the calling convention of the segment steps.
    /// </summary>
    public Flowable MatchFactBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchSegmentBody(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Size to a SegmentAtom running from exp to nil, so this step accepts any number of
    /// arguments, including none, and never fails.
    /// </summary>
    public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Size, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Same test as MatchesExistingFact, but against the VbFixedArrayKey functor. InstallBuiltins
    /// consults it only when MatchesExistingFact gave FALSE.
    /// </summary>
    public Flowable MatchesAnyRule(Environment env, Globals globals) {
        Sexp x = env.lookupVariable(KeywordSymbols.Modifiers).getHead();
        Frame env1 = PairFrame.nil;
        if ((object)MatchRulePattern(x, env1, env, globals) != (object)KStream.theEmptyStream) {
            return Globals.TRUE;
        } else {
            return Globals.FALSE;
        }
    }
    /// <summary>
    /// Functor check for VbFixedArrayKey. On success the arguments after the functor go to
    /// MatchRuleBody; otherwise the result is theEmptyStream.
    /// </summary>
    public Flowable MatchRulePattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.VbFixedArrayKey)) != null) {
            return MatchRuleBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchRuleSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Like MatchSegmentBody: binds Size to the whole argument list as one segment, so any argument
    /// count passes.
    /// </summary>
    public Flowable MatchRuleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Size, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Pattern of closure 10: the negated test accepts only a one-element list, failing on nil and
    /// on any list whose cdr is not nil. Example: (d) binds Decls=d, while () and (d e) give
    /// theEmptyStream.
    /// </summary>
    public Flowable ParseSingleQuery(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        // Reads as: reject when exp is nil or has a second cell, so exactly one element passes.
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            frame = frame.addBinding(new Binding(KeywordSymbols.Decls, (Flowable)exp.car));
            return frame;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 10 (GroupVariableDeclarations). It normalises Decls, sets up the accumulator
    /// state and closures, walks every declaration with closure 17, flushes the last pending group
    /// and returns Result. Result, CurrentType and CurrentVariableElements are defined in this env,
    /// and closures 11 to 17 capture it. Their setVariable calls therefore update the same
    /// variables this method reads at the end.
    /// </summary>
    public Flowable ExecuteAssertion(Environment env, Globals globals) {
        Flowable alt0;
        Flowable alt1;
        // When SegmentQuery on Decls gives FALSE, alt1 becomes TRUE, and the following statement
        // replaces Decls with Segment(Decls), so a lone value is wrapped before IterSegment walks
        // it. Any other answer leaves Decls unchanged. alt0 and alt1 only invert the test.
        if ((object)env.lookupVariable(KeywordSymbols.SegmentQuery).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
            alt0 = Globals.FALSE;
            alt1 = alt0;
        } else alt1 = Globals.TRUE;
        ((object)alt1.getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : env.setVariable(KeywordSymbols.Decls, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.CurrentType, (Flowable)Compound.nil)).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.CurrentVariableElements, env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateCurrentDeclaration, (Flowable)new RuleClosure2(11, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateCurrentDeclaration, (Flowable)new RuleClosure2(12, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateVariable, (Flowable)new RuleClosure2(13, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateVariable, (Flowable)new RuleClosure2(14, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateVariableRedim, (Flowable)new RuleClosure2(15, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KeywordSymbols.AccumulateVariableRedim, (Flowable)new RuleClosure2(16, env, globals))).forceAllSolutions();
        // Runs closure 17 through IterSegment over Decls; closure 17 matches one declaration and
        // runs ExecuteQueryStep. CurrentType starts as nil here, so NullQuery in ApplyRuleTail
        // fires on the first typed declaration. The accumulator closures must already be defined,
        // because ExecuteQueryStep and ApplyRuleTail look them up by name.
        env.lookupVariable(KeywordSymbols.IterSegment).apply(new RuleClosure2(17, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Decls).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
        Flowable alt2;
        // Final flush: when CurrentVariableElements is not empty, EmptySegmentQuery gives FALSE
        // and alt2 becomes TRUE. AccumulateVariable then receives CurrentVariableElements,
        // CurrentType and nil, so the last group, which no later type change flushed, still
        // reaches Result. Example: for declarations typed T, T, U, the single U entry is still
        // pending at this point.
        if ((object)env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.CurrentVariableElements).crossCons((Flowable)Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
            alt0 = Globals.FALSE;
            alt2 = alt0;
        } else alt2 = Globals.TRUE;
        ((object)alt2.getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : env.lookupVariable(KeywordSymbols.AccumulateVariable).apply(env.lookupVariable(KeywordSymbols.CurrentVariableElements).crossCons(env.lookupVariable(KeywordSymbols.CurrentType).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
        // Result now holds every flushed group record and every entry appended by
        // AppendToRuleBase, in the order they were added.
        return env.lookupVariable(KeywordSymbols.Result);
    }
    /// <summary>
    /// Pattern of closure 17: exactly one element, bound to Declaration. Any other length gives
    /// theEmptyStream.
    /// </summary>
    public Flowable ParseOneArgument(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            frame = frame.addBinding(new Binding(KeywordSymbols.Declaration, (Flowable)exp.car));
            return frame;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExecuteQueryTop(Environment env, Globals globals) {
        return ExecuteQueryStep(env, globals);
    }
    /// <summary>
    /// Tries the DefKey shape first and the VbRedimArrayKey shape second; a declaration matching
    /// neither returns nil and adds nothing. Only the first frame of a match is used (getHead).
    /// When the optional initial value makes two frames possible, the one placed second by
    /// interleave is dropped.
    /// </summary>
    public Flowable ExecuteQueryStep(Environment env, Globals globals) {
        Sexp x = env.lookupVariable(KeywordSymbols.Declaration).getHead();
        Flowable result = null;
        Frame env1 = PairFrame.nil;
        if ((object)(result = TryPatternMatch(x, env1, env, globals)) != (object)KStream.theEmptyStream) {
            // Adjoining makes Ident, Tipo, InitValue, InitValueQuery and the segments from the
            // match visible to ApplyRuleTail and to the accumulator closures it calls.
            env = env.adjoin((Frame)(object)result.getHead());
            return ApplyRuleTail(env, globals);
        } else if ((object)(result = MatchBoundPattern(x, env1, env, globals)) != (object)KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)result.getHead());
            // AccumulateVariableRedim gets the whole Declaration and matches it again itself; when
            // closure 16 handles it, the entry goes straight into Result. CurrentVariableElements
            // and CurrentType are not touched, so this entry lands in Result ahead of any typed
            // group that is still pending.
            return env.lookupVariable(KeywordSymbols.AccumulateVariableRedim).apply(env.lookupVariable(KeywordSymbols.Declaration).crossCons((Flowable)Compound.nil), null, globals);
        } else {
            return Compound.nil;
        }
    }
    /// <summary>
    /// Shape checked: VbRedimArrayKey functor, then RPreserve elements (Pres), one VarRef, one
    /// Type, then VbModifier elements (Modifiers) up to the end.
    /// </summary>
    public Flowable MatchBoundPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.VbRedimArrayKey)) != null) {
            return MatchBoundBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable MatchBoundBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MatchBoundSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy segment match. A SegmentAtom from iseg to exp starts empty and is bound to Pres
    /// before the loop. Each element passing CheckRuleHead moves exp on and stretches the segment
    /// with setEnd. At the first failing element, the rest goes to ParseRuleBody. The loop never
    /// retries a shorter segment. Example: for (p q v T) with p and q passing RPreserve and v not,
    /// Pres=(p q) and ParseRuleBody receives (v T). If v also passed RPreserve, it would be taken,
    /// and ParseRuleBody would then fail for want of two elements.
    /// </summary>
    public Flowable MatchBoundSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Pres, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            // The check receives cframe_0, the frame before Pres was added, while the continuation
            // uses cframe, which carries Pres.
            if ((object)(flag_0 = CheckRuleHead(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return ParseRuleBody(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            // A check returning several frames can't be followed in this loop. The rest of the
            // match goes through flatmap to label 27, which calls this method again for each frame
            // with exp already past the accepted element. That call starts a fresh segment at
            // iseg, so Pres still begins at the list's start.
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 27, new object[] { exp, iseg, env, globals }));
            }
            // setEnd changes the segment object that cframe already binds, so the Pres binding
            // grows without being added again.
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return ParseRuleBody(exp, cframe, env, globals);
    }
    /// <summary>
    /// Passes cframe through unchanged when the element satisfies isType RPreserve in env, and
    /// returns theEmptyStream otherwise. Every Check* method here follows this pattern.
    /// </summary>
    public Flowable CheckRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RPreserve, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Takes exactly two fixed elements, VarRef and then Type, with no type test on either. If
    /// fewer than two remain, it fails. Whatever follows goes to the VbModifier segment.
    /// </summary>
    public Flowable ParseRuleBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.VarRef, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseRuleSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same greedy loop as MatchBoundSegments, but it accepts VbModifier elements into Modifiers
    /// and resumes through label 26.
    /// </summary>
    public Flowable ParseRuleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckClauseType(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return FinishRuleParse(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 26, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return FinishRuleParse(exp, cframe, env, globals);
    }
    public Flowable CheckClauseType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.VbModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Succeeds only when the modifier segment used up the whole list. Example: in (p v T m x),
    /// where x is not a VbModifier, x is left over and the match fails.
    /// </summary>
    public Flowable FinishRuleParse(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp == (object)Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Groups consecutive declarations by type. On the first typed declaration, CurrentType is nil,
    /// so it is set to Tipo. A later Tipo that differs makes ReplaceQueryFrame close the pending
    /// group first. Trace for x:T, y:T, z:U: x sets CurrentType=T and is appended; y matches T and
    /// is appended; z differs, so the group [x y] is flushed with T, CurrentType becomes U, and z
    /// starts a new group.
    /// </summary>
    public Flowable ApplyRuleTail(Environment env, Globals globals) {
        ((object)env.lookupVariable(KeywordSymbols.NullQuery).apply(env.lookupVariable(KeywordSymbols.CurrentType).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : env.setVariable(KeywordSymbols.CurrentType, env.lookupVariable(KeywordSymbols.Tipo))).forceAllSolutions();
        Flowable alt1;
        // When EqualQuery gives FALSE, the types differ, alt1 becomes TRUE, and the next statement
        // calls ReplaceQueryFrame.
        if ((object)env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.CurrentType).crossCons(env.lookupVariable(KeywordSymbols.Tipo).crossCons((Flowable)Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
            Flowable alt0 = Globals.FALSE;
            alt1 = alt0;
        } else alt1 = Globals.TRUE;
        ((object)alt1.getHead() == (object)Globals.FALSE ? Globals.TRUE : ReplaceQueryFrame(env, globals)).forceAllSolutions();
        // Runs after any flush, so the current declaration opens the new group instead of being
        // added to the one just closed.
        return env.lookupVariable(KeywordSymbols.AccumulateCurrentDeclaration).apply(env.lookupVariable(KeywordSymbols.Declaration).crossCons((Flowable)Compound.nil), null, globals);
    }
    /// <summary>
    /// The order matters. The flush must read CurrentVariableElements and CurrentType before they
    /// are overwritten. Tipo is also passed as a third argument. The elements are then reset to an
    /// empty Segment result for the new group.
    /// </summary>
    public Flowable ReplaceQueryFrame(Environment env, Globals globals) {
        env.lookupVariable(KeywordSymbols.AccumulateVariable).apply(env.lookupVariable(KeywordSymbols.CurrentVariableElements).crossCons(env.lookupVariable(KeywordSymbols.CurrentType).crossCons(env.lookupVariable(KeywordSymbols.Tipo).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
        env.setVariable(KeywordSymbols.CurrentType, env.lookupVariable(KeywordSymbols.Tipo)).forceAllSolutions();
        return env.setVariable(KeywordSymbols.CurrentVariableElements, env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals));
    }
    /// <summary>
    /// Shape checked: DefKey functor, then RSpecialModifier elements (FixedStringQuery), one Ident,
    /// one RType element (Tipo), an optional RExpression (InitValue, with InitValueQuery TRUE or
    /// FALSE), then RModifier elements (Modifiers) up to the end.
    /// </summary>
    public Flowable TryPatternMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DefKey)) != null) {
            return TryPatternBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable TryPatternBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return TryPatternSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy loop over RSpecialModifier elements, bound as FixedStringQuery; it resumes through
    /// label 25 when a check yields several frames.
    /// </summary>
    public Flowable TryPatternSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.FixedStringQuery, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckPatternType(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return ParseTypedPattern(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 25, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return ParseTypedPattern(exp, cframe, env, globals);
    }
    public Flowable CheckPatternType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RSpecialModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Unlike ParseRuleBody, the second element must pass isType RType before it is bound to Tipo;
    /// otherwise the whole match fails.
    /// </summary>
    public Flowable ParseTypedPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Ident, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if ((object)exp != (object)Compound.nil) {
            if (AMHelper.isType(KeywordSymbols.RType, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Tipo, (Flowable)exp.car));
            } else {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseAlternatives(exp, cframe, env, globals);
    }
    /// <summary>
    /// Handles the optional RExpression. With nothing left, only the "absent" branch exists:
    /// (FALSE) goes to ParseAlternativeList. When the next element passes, two branches are
    /// interleaved. In the first, the element is consumed with TRUE and its frame holds InitValue;
    /// in the second, it is kept with FALSE and the original frame is used. Example: for (e m), the
    /// first branch tries (TRUE m) and the second tries (FALSE e m), which succeeds only if e is
    /// also an RModifier.
    /// </summary>
    public Flowable ParseAlternatives(Compound exp, Frame cframe, Environment env, Globals globals) {
        Flowable target;
        if ((object)Compound.nil == (object)exp) {
            return ParseAlternativeList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
        } else {
            target = ParseAlternativeHead(exp.car, cframe, env, globals);
            if ((object)target != (object)KStream.theEmptyStream) {
                return ParseAlternativeList(new Compound((Sexp)Globals.TRUE, exp.cdr), (Frame)(object)target, env, globals).interleave((Forzable)(object)ParseAlternativeList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
            } else {
                return ParseAlternativeList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
            }
        }
    }
    /// <summary>
    /// Binds InitValue when the element passes isType RExpression, and gives theEmptyStream
    /// otherwise.
    /// </summary>
    public Flowable ParseAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (AMHelper.isType(KeywordSymbols.RExpression, exp, env, globals)) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.InitValue, (Flowable)exp));
        } else {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// The leading TRUE or FALSE added by ParseAlternatives becomes InitValueQuery, and the
    /// remaining elements go to the RModifier segment.
    /// </summary>
    public Flowable ParseAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.InitValueQuery, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseAlternativeSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy loop over RModifier elements into Modifiers; it resumes through label 24.
    /// </summary>
    public Flowable ParseAlternativeSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckAlternativeType(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return FinishAlternativeParse(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 24, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return FinishAlternativeParse(exp, cframe, env, globals);
    }
    public Flowable CheckAlternativeType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Succeeds only when no element is left after the modifiers.
    /// </summary>
    public Flowable FinishAlternativeParse(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp == (object)Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Pattern of closure 16: exactly one argument, which must have the VbRedimArrayKey shape
    /// checked by ParseRuleBlock.
    /// </summary>
    public Flowable ParseDisjunction(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            return ParseRuleBlock(exp.car, frame, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Matches the shape, then adds Declaration to every resulting frame through flatmap label 22.
    /// exp here is still the whole argument, because the reassignment inside ParseFactExpression is
    /// local to that method.
    /// </summary>
    public Flowable ParseRuleBlock(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable target = null;
        target = ParseFactExpression(exp, cframe, env, globals);
        return target.flatmap(new GenericInternalFunction(this, 22, new object[] { exp, env, globals }));
    }
    public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Declaration, (Flowable)exp));
        return cframe;
    }
    /// <summary>
    /// Same shape as MatchBoundPattern: VbRedimArrayKey functor, RPreserve elements, VarRef, Type,
    /// then VbModifier elements.
    /// </summary>
    public Flowable ParseFactExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.VbRedimArrayKey)) != null) {
            return ParseFactBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseFactBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return ParseFactSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy RPreserve loop binding Pres; it resumes through label 21. Its behaviour matches
    /// MatchBoundSegments.
    /// </summary>
    public Flowable ParseFactSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Pres, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckFactHead(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return ParseFactTail(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 21, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return ParseFactTail(exp, cframe, env, globals);
    }
    public Flowable CheckFactHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RPreserve, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Takes VarRef and Type as the next two elements, and fails if fewer than two remain.
    /// </summary>
    public Flowable ParseFactTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.VarRef, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseFactRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy VbModifier loop binding Modifiers; it resumes through label 20.
    /// </summary>
    public Flowable ParseFactRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckFactRest(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return FinishFactRest(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 20, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return FinishFactRest(exp, cframe, env, globals);
    }
    public Flowable CheckFactRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.VbModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Accepts only when the modifier segment reached the end of the list.
    /// </summary>
    public Flowable FinishFactRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp == (object)Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Sets Result to Segment applied to the elements of Result followed by ResResult(Declaration).
    /// Example: if Result holds (r1) and ResResult gives R, Result becomes the Segment result of
    /// (r1 R).
    /// </summary>
    public Flowable AppendToRuleBase(Environment env, Globals globals) {
        return env.setVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Result).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Declaration).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
    }
    /// <summary>
    /// Pattern of closure 15: accepts any argument list, binding it whole to Rest, so it can't
    /// fail.
    /// </summary>
    public Flowable ParseQueryFrame(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        return MakeSegmentFrame(exp, exp, frame, env, globals);
    }
    public Flowable MakeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Body of closure 15: returns nil whatever the arguments were.
    /// </summary>
    public Flowable EmptyStreamResult(Environment env, Globals globals) {
        return Compound.nil;
    }
    /// <summary>
    /// Pattern of closure 14: exactly three arguments, bound to CurrentVariableElements,
    /// CurrentType and Tipo. Because these are frame bindings, they shadow the same-named env
    /// variables inside the body.
    /// </summary>
    public Flowable ParseThreePart(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (exp.Length() == 3) {
            frame = frame.addBinding(new Binding(KeywordSymbols.CurrentVariableElements, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KeywordSymbols.CurrentType, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KeywordSymbols.Tipo, (Flowable)exp.car));
            return frame;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Sets Result to Segment applied to the elements of Result followed by one record:
    /// VariableType applied to the group's elements and then ResResult(CurrentType). Example:
    /// elements (a b) with type T give VariableType(a, b, ResResult(T)) appended to Result.
    /// </summary>
    public Flowable AddRuleWithIndex(Environment env, Globals globals) {
        return env.setVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Result).crossAppend(env.lookupVariable(KeywordSymbols.VariableType).apply(env.lookupVariable(KeywordSymbols.CurrentVariableElements).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.CurrentType).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
    }
    /// <summary>
    /// Pattern of closure 13: accepts any arguments into Rest.
    /// </summary>
    public Flowable ParseSinglePart(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        return MakeSegmentBinding(exp, exp, frame, env, globals);
    }
    public Flowable MakeSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Body of closure 13: returns nil.
    /// </summary>
    public Flowable EmptyList(Environment env, Globals globals) {
        return Compound.nil;
    }
    /// <summary>
    /// Pattern of closure 12: exactly one argument, which must have the DefKey shape described at
    /// TryPatternMatch.
    /// </summary>
    public Flowable ParseSingleGoal(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            return ParseGoalHead(exp.car, frame, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// DefKey functor check; the arguments after it go to ParseGoalBody.
    /// </summary>
    public Flowable ParseGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DefKey)) != null) {
            return ParseGoalBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseGoalBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return ParseGoalSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy RSpecialModifier loop into FixedStringQuery; it resumes through label 16.
    /// </summary>
    public Flowable ParseGoalSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.FixedStringQuery, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckGoalType(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return ParseGoalTail(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return ParseGoalTail(exp, cframe, env, globals);
    }
    public Flowable CheckGoalType(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RSpecialModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Ident, then an element that must pass isType RType, bound to Tipo.
    /// </summary>
    public Flowable ParseGoalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Ident, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        if ((object)exp != (object)Compound.nil) {
            if (AMHelper.isType(KeywordSymbols.RType, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Tipo, (Flowable)exp.car));
            } else {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseGoalAlternatives(exp, cframe, env, globals);
    }
    /// <summary>
    /// Optional RExpression, handled the same way as ParseAlternatives: a consumed branch with TRUE
    /// interleaved with a kept branch with FALSE.
    /// </summary>
    public Flowable ParseGoalAlternatives(Compound exp, Frame cframe, Environment env, Globals globals) {
        Flowable target;
        if ((object)Compound.nil == (object)exp) {
            return ParseGoalList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
        } else {
            target = ParseGoalFirst(exp.car, cframe, env, globals);
            if ((object)target != (object)KStream.theEmptyStream) {
                return ParseGoalList(new Compound((Sexp)Globals.TRUE, exp.cdr), (Frame)(object)target, env, globals).interleave((Forzable)(object)ParseGoalList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
            } else {
                return ParseGoalList(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);
            }
        }
    }
    /// <summary>
    /// Binds InitValue only for an RExpression element.
    /// </summary>
    public Flowable ParseGoalFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (AMHelper.isType(KeywordSymbols.RExpression, exp, env, globals)) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.InitValue, (Flowable)exp));
        } else {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Binds the TRUE or FALSE flag to InitValueQuery before the modifier segment.
    /// </summary>
    public Flowable ParseGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.InitValueQuery, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return ParseGoalRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Greedy RModifier loop into Modifiers; it resumes through label 15.
    /// </summary>
    public Flowable ParseGoalRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable flag_0 = null;
        Frame cframe_0 = cframe;
        SegmentAtom new_iseg_0 = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, (Flowable)new_iseg_0));
        while ((object)exp != (object)Compound.nil) {
            if ((object)(flag_0 = CheckGoalSequence(exp.car, cframe_0, env, globals)) == (object)KStream.theEmptyStream) {
                return FinishGoalRest(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (!flag_0.isSingletonStream()) {
                return flag_0.flatmap(new GenericInternalFunction(this, 15, new object[] { exp, iseg, env, globals }));
            }
            cframe_0 = (Frame)(object)flag_0.getHead();
            new_iseg_0.setEnd(exp);
        }
        return FinishGoalRest(exp, cframe, env, globals);
    }
    public Flowable CheckGoalSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
        } else return cframe;
    }
    /// <summary>
    /// Accepts only when the modifiers ended the list.
    /// </summary>
    public Flowable FinishGoalRest(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp == (object)Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Appends one record to CurrentVariableElements: VarType applied to ResResult(Ident), followed
    /// by InitValueType(ResResult(InitValue)) when InitValueQuery is not FALSE. When the flag is
    /// FALSE, the empty Segment result is appended in its place and adds no element, so VarType
    /// gets one argument instead of two. Example: a declaration with name n and value v adds
    /// VarType(ResResult(n), InitValueType(ResResult(v))).
    /// </summary>
    public Flowable AddIndexedRule(Environment env, Globals globals) {
        return env.setVariable(KeywordSymbols.CurrentVariableElements, env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.CurrentVariableElements).crossAppend(
            env.lookupVariable(KeywordSymbols.VarType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Ident).crossCons((Flowable)Compound.nil), null, globals).crossCons(
                ((object)env.lookupVariable(KeywordSymbols.InitValueQuery).getHead() == (object)Globals.FALSE
                    ? env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals)
                    : env.lookupVariable(KeywordSymbols.InitValueType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.InitValue).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))
                .crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals));
    }
    /// <summary>
    /// Pattern of closure 11: accepts any arguments into Rest.
    /// </summary>
    public Flowable ParseIndexedClause(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        return MakeIndexedSegment(exp, exp, frame, env, globals);
    }
    public Flowable MakeIndexedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Body of closure 11: returns nil.
    /// </summary>
    public Flowable EmptyIndexedList(Environment env, Globals globals) {
        return Compound.nil;
    }
    /// <summary>
    /// Pattern of closure 9: the first argument must pass the VbRedimArrayKey functor check, and
    /// its arguments are bound as S1. The remaining arguments become Rest through flatmap label 12.
    /// An empty list fails.
    /// </summary>
    public Flowable ParseRuleDispatch(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return ParseRuleHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeRuleSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// VbRedimArrayKey functor check on the first argument; its arguments become the S1 segment.
    /// </summary>
    public Flowable ParseRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.VbRedimArrayKey)) != null) {
            return ParseRuleHeadBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseRuleHeadBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeRuleHeadSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeRuleHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.S1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Calls the function stored under VbRedimArrayKey with the elements of S1.
    /// </summary>
    public Flowable ReadRuleStore(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.VbRedimArrayKey).apply(env.lookupVariable(KeywordSymbols.S1).crossAppend((Flowable)Compound.nil), null, globals);
    }
    /// <summary>
    /// Pattern of closure 8: the first argument must pass the DefKey functor check, with its
    /// arguments as S1. The rest become Rest through label 10.
    /// </summary>
    public Flowable ParseStoreDispatch(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return CheckStoreHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseStoreSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeStoreSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeStoreSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    public Flowable CheckStoreHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DefKey)) != null) {
            return ParseStoreHeadBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseStoreHeadBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeStoreHeadSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeStoreHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.S1, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// The argument list is GetDecl(elements of Decls), then Type, then the elements of Init. C#
    /// evaluates the receiver before its argument, so GetDecl runs before Type and Init are looked
    /// up, and its setVariable changes are already visible. Decls is not bound by this closure's
    /// own frame, so it is found through the env the closure was built in.
    /// </summary>
    public Flowable ResolveRuleLookup(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.DefKey).apply(env.lookupVariable(KeywordSymbols.GetDecl).apply(env.lookupVariable(KeywordSymbols.Decls).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.Type).crossCons(env.lookupVariable(KeywordSymbols.Init).crossAppend((Flowable)Compound.nil))), null, globals);
    }
    /// <summary>
    /// Body of closure 7: an empty Segment result.
    /// </summary>
    public Flowable EmptyRuleFrame(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals);
    }
    /// <summary>
    /// Pattern of closure 6: a first argument of DefKey shape with three parts, and the remaining
    /// arguments as Rest through label 8.
    /// </summary>
    public Flowable ParseDispatchMany(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return CheckDispatchHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseDispatch(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeDispatchSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeDispatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    public Flowable CheckDispatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DefKey)) != null) {
            return ParseDispatchThree(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly three parts, bound to Name, TypeVar and InitVar. Any other length fails.
    /// </summary>
    public Flowable ParseDispatchThree(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 3) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.TypeVar, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.InitVar, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// When Type still equals MinusOneAtom, SetDispatchResult records this declaration's Init and
    /// Type, so only the first declaration to get here sets them. Every call returns Segment
    /// applied to Name followed by the elements of GetDecl(Rest). The recursion over Rest therefore
    /// collects all the names in order.
    /// </summary>
    public Flowable InsertDispatch(Environment env, Globals globals) {
        ((object)env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(((Sexp)SexpressionConstants.MinusOneAtom).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : SetDispatchResult(env, globals)).forceAllSolutions();
        return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Name).crossCons(env.lookupVariable(KeywordSymbols.GetDecl).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
    }
    /// <summary>
    /// Init becomes an empty Segment result when InitVar equals WithEventsKey, and Segment(InitVar)
    /// otherwise. Type becomes TypeVar, which clears the MinusOneAtom mark.
    /// </summary>
    public Flowable SetDispatchResult(Environment env, Globals globals) {
        env.setVariable(KeywordSymbols.Init, (object)env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.InitVar).crossCons(env.lookupVariable(KeywordSymbols.WithEventsKey).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE
            ? env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.InitVar).crossCons((Flowable)Compound.nil), null, globals)
            : env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
        return env.setVariable(KeywordSymbols.Type, env.lookupVariable(KeywordSymbols.TypeVar));
    }
    /// <summary>
    /// Pattern of closure 5: a first argument of DefKey shape with two parts, and the remaining
    /// arguments as Rest through label 6.
    /// </summary>
    public Flowable ParseIndexRules(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return CheckIndexHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseIndexBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        return MakeIndexSegment(exp, exp, cframe, env, globals);
    }
    public Flowable MakeIndexSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    public Flowable CheckIndexHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DefKey)) != null) {
            return ParseIndexTwo(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly two parts, bound to Name and TypeVar.
    /// </summary>
    public Flowable ParseIndexTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Name, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.TypeVar, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Like InsertDispatch, but with no Init change. Trace for ((DefKey a T1) (DefKey b T2)): Type
    /// equals MinusOneAtom, so it becomes T1, and the result is Segment(a, elements of
    /// GetDecl((DefKey b T2))). In the recursive call, Type is already T1 and stays so; that call
    /// gives Segment(b, ...).
    /// </summary>
    public Flowable ApplyIndexRule(Environment env, Globals globals) {
        ((object)env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(((Sexp)SexpressionConstants.MinusOneAtom).crossCons((Flowable)Compound.nil)), null, globals).getHead() == (object)Globals.FALSE
            ? Globals.TRUE
            : env.setVariable(KeywordSymbols.Type, env.lookupVariable(KeywordSymbols.TypeVar))).forceAllSolutions();
        return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.Name).crossCons(env.lookupVariable(KeywordSymbols.GetDecl).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
    }
    /// <summary>
    /// Pattern of closure 4: accepts any arguments into Rest.
    /// </summary>
    public Flowable ParseIndexSegments(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        return MakeIndexSegments(exp, exp, frame, env, globals);
    }
    public Flowable MakeIndexSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Body of closure 4: an empty Segment result, which ends the name list built by ApplyIndexRule
    /// and InsertDispatch.
    /// </summary>
    public Flowable EmptyStreamList(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals);
    }
    /// <summary>
    /// Pattern of closure 2: a first argument of ArrayKey shape, followed by exactly one more
    /// argument bound to Identifier through label 3.
    /// </summary>
    public Flowable ParseFrameList(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return CheckFrameHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly one remaining argument, bound to Identifier.
    /// </summary>
    public Flowable ParseFrameSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Identifier, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// ArrayKey functor check; the parts after it go to ParseFrameBody.
    /// </summary>
    public Flowable CheckFrameHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.ArrayKey)) != null) {
            return ParseFrameBody(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first part must be a DimensionsKey form with no arguments, and through label 2 exactly
    /// one more part is bound to Type.
    /// </summary>
    public Flowable ParseFrameBody(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            return CheckFrameOne(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly one part after the dimensions form, bound to Type.
    /// </summary>
    public Flowable ParseFrameOne(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// DimensionsKey functor check on the first part of the array form.
    /// </summary>
    public Flowable CheckFrameOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.DimensionsKey)) != null) {
            return ParseFrameEnd(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The dimensions form must have no arguments at all.
    /// </summary>
    public Flowable ParseFrameEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp == (object)Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 2: an empty Segment result.
    /// </summary>
    public Flowable EmptyFrameList(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals);
    }
    /// <summary>
    /// Pattern of closure 1: a first argument of ArrayKey shape with two parts, then exactly one
    /// argument bound to Identifier through label 0.
    /// </summary>
    public Flowable ParseTwoPart(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if ((object)exp != (object)Compound.nil) {
            return CheckTwoPartHead(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ParseTwoPartHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Identifier, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable CheckTwoPartHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KeywordSymbols.ArrayKey)) != null) {
            return ParseTwoPartTail(((Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly two parts, bound to Dimensions and Type.
    /// </summary>
    public Flowable ParseTwoPartTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Dimensions, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, (Flowable)exp.car));
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 1. It defines NewItem as CallType applied to IdType(NullInitializeName) and
    /// ParamType(IdType(Identifier), elements of N). N comes from ResolveQueryRule, which splits
    /// Type. It then returns a one-element Segment result: InitValueType of NewType, where NewType
    /// gets the elements of ResResult(Type) followed by those of ResResult(Dimensions).
    /// </summary>
    public Flowable DefineQueryRule(Environment env, Globals globals) {
        Compound cached;
        // The one-element argument list for IdType is built on the first call and stored in
        // CachedCompound28, and later calls reuse it.
        if ((object)SexpressionConstants.CachedCompound28 != null) cached = SexpressionConstants.CachedCompound28; else {
            cached = new Compound((Sexp)SexpressionConstants.NullInitializeName, (Compound)Compound.nil);
            SexpressionConstants.CachedCompound28 = cached;
        }
        ((Sexp)env.defineVariable(KeywordSymbols.NewItem, env.lookupVariable(KeywordSymbols.CallType).apply(env.lookupVariable(KeywordSymbols.IdType).apply(cached, null, globals).crossCons(env.lookupVariable(KeywordSymbols.ParamType).apply(env.lookupVariable(KeywordSymbols.IdType).apply(env.lookupVariable(KeywordSymbols.Identifier).crossCons((Flowable)Compound.nil), null, globals).crossCons(ResolveQueryRule(env, globals).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
        return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.InitValueType).apply(env.lookupVariable(KeywordSymbols.NewType).apply(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons((Flowable)Compound.nil), null, globals).crossAppend(env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Dimensions).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
    }
    /// <summary>
    /// Splits Type into its first element (TypeFunctor) and the rest (N), and returns N. When Type
    /// fails wfeCheckExpression or is an empty list, the match gives theEmptyStream, and
    /// OutOfTheLanguageException is thrown with MatchCaseKeyword instead of a value being returned.
    /// </summary>
    public Flowable ResolveQueryRule(Environment env, Globals globals) {
        Sexp x = env.lookupVariable(KeywordSymbols.Type).getHead();
        Flowable result = null;
        Frame env1 = PairFrame.nil;
        if ((object)(result = CheckResolveHead(x, env1, env, globals)) != (object)KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)result.getHead());
            return env.lookupVariable(KeywordSymbols.N);
        } else {
            throw new OutOfTheLanguageException((Flowable)SexpressionConstants.MatchCaseKeyword);
        }
    }
    public Flowable CheckResolveHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            return ParseResolveArgs((Compound)(object)exp, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Takes the first element as TypeFunctor and fails on an empty list.
    /// </summary>
    public Flowable ParseResolveArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((object)exp != (object)Compound.nil) {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.TypeFunctor, (Flowable)exp.car));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return MakeResolveSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds every remaining element as the segment N, which may be empty.
    /// </summary>
    public Flowable MakeResolveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KeywordSymbols.N, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        return cframe;
    }
    /// <summary>
    /// Pattern of closure 0: exactly two arguments, bound to Type and Identifier.
    /// </summary>
    public Flowable ParseCounterPair(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (exp.Length() == 2) {
            frame = frame.addBinding(new Binding(KeywordSymbols.Type, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KeywordSymbols.Identifier, (Flowable)exp.car));
            return frame;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Body of closure 0: an empty Segment result.
    /// </summary>
    public Flowable EmptyCounterResult(Environment env, Globals globals) {
        return env.lookupVariable(KeywordSymbols.Segment).apply((Compound)Compound.nil, null, globals);
    }
    /// <summary>
    /// Resumes work for one frame given by flatmap. Labels 0, 2, 3, 6, 8, 10, 12, 15, 16, 20, 21,
    /// 22 and 24 to 27 continue a matching chain: state holds the remaining list, the segment start
    /// where one is needed, env and globals, and arg is the frame reached so far. The other labels
    /// run a body for one match found on apply's CallXOperator path.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable result = null;
        switch (label) {
        case 27:
            result = MatchBoundSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 26:
            result = ParseRuleSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 25:
            result = TryPatternSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 24:
            result = ParseAlternativeSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 23:
            // Body labels adjoin arg's head to this closure's own env field, and take globals from
            // state[0]. The adjoined env goes through the static InternalFunction.addjoinresult
            // before it is passed on.
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = AppendToRuleBase(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 22:
            result = AddSingleBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 21:
            result = ParseFactSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 20:
            result = ParseFactRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 19:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = EmptyStreamResult(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 18:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = EmptyList(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 17:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = AddIndexedRule(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 16:
            result = ParseGoalSegments((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 15:
            result = ParseGoalRest((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
            break;
        case 14:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = EmptyIndexedList(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 13:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = ReadRuleStore(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 12:
            result = ParseRuleSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 11:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = ResolveRuleLookup(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 10:
            result = ParseStoreSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 9:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = InsertDispatch(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 8:
            result = ParseDispatch((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 7:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = ApplyIndexRule(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 6:
            result = ParseIndexBody((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 5:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = EmptyStreamList(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 4:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = EmptyFrameList(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 3:
            result = ParseFrameSingle((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 2:
            result = ParseFrameOne((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        case 1:
            InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
            result = DefineQueryRule(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 0:
            result = ParseTwoPartHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return result;
    }
    /// <summary>
    /// Selects which pattern and body apply runs, and which labels its flatmap steps use.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored, so getcopy can pass null for it.
    /// </summary>
    public RuleClosure2(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }
    /// <summary>
    /// Each case matches args with its pattern method. On a match, the body runs with the first
    /// frame adjoined to env; when exp is CallXOperator, it runs instead for every frame through
    /// flatmap with a body label. Cases 0, 3, 10, 14 and 17 have no CallXOperator branch and use
    /// the first frame in both cases.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable frames = null;
        switch (closureid) {
        case 17:
            frames = ParseOneArgument(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                result = ExecuteQueryTop(env.adjoin((Frame)(object)frames.getHead()), globals);
            }
            break;
        case 16:
            frames = ParseDisjunction(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = AppendToRuleBase(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
                }
            }
            break;
        case 15:
            frames = ParseQueryFrame(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = EmptyStreamResult(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 19, new object[] { globals }));
                }
            }
            break;
        case 14:
            frames = ParseThreePart(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                result = AddRuleWithIndex(env.adjoin((Frame)(object)frames.getHead()), globals);
            }
            break;
        case 13:
            frames = ParseSinglePart(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = EmptyList(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 18, new object[] { globals }));
                }
            }
            break;
        case 12:
            frames = ParseSingleGoal(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = AddIndexedRule(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                }
            }
            break;
        case 11:
            frames = ParseIndexedClause(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = EmptyIndexedList(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 14, new object[] { globals }));
                }
            }
            break;
        case 10:
            frames = ParseSingleQuery(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                result = ExecuteAssertion(env.adjoin((Frame)(object)frames.getHead()), globals);
            }
            break;
        case 9:
            frames = ParseRuleDispatch(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = ReadRuleStore(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
                }
            }
            break;
        case 8:
            frames = ParseStoreDispatch(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = ResolveRuleLookup(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                }
            }
            break;
        case 7:
            // Closure 7 accepts only an empty argument list and needs no pattern method;
            // PairFrame.nil serves as the frame.
            if ((object)args == (object)Compound.nil) {
                frames = PairFrame.nil;
                result = EmptyRuleFrame(env.adjoin((Frame)(object)frames.getHead()), globals);
            } else {
                frames = KStream.theEmptyStream;
            }
            break;
        case 6:
            frames = ParseDispatchMany(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = InsertDispatch(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                }
            }
            break;
        case 5:
            frames = ParseIndexRules(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = ApplyIndexRule(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                }
            }
            break;
        case 4:
            frames = ParseIndexSegments(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = EmptyStreamList(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                }
            }
            break;
        case 3:
            frames = ParseRuleArgs(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                result = InstallBuiltins(env.adjoin((Frame)(object)frames.getHead()), globals);
            }
            break;
        case 2:
            frames = ParseFrameList(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = EmptyFrameList(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                }
            }
            break;
        case 1:
            frames = ParseTwoPart(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                if ((object)exp != (object)KeywordSymbols.CallXOperator) {
                    result = DefineQueryRule(env.adjoin((Frame)(object)frames.getHead()), globals);
                } else {
                    result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                }
            }
            break;
        case 0:
            frames = ParseCounterPair(args, env, globals);
            if ((object)frames != (object)KStream.theEmptyStream) {
                result = EmptyCounterResult(env.adjoin((Frame)(object)frames.getHead()), globals);
            }
            break;
        }
        // Failed match: with CallXOperator the result is theEmptyStream, meaning no solutions; a
        // SymbolAtom exp is returned as the result; anything else throws OutOfTheLanguageException
        // carrying exp. The apply calls made in this file pass null for exp, and null is not a
        // SymbolAtom, so for them a failed match throws.
        if ((object)frames == (object)KStream.theEmptyStream) {
            if ((object)exp == (object)KeywordSymbols.CallXOperator) {
                result = KStream.theEmptyStream;
            } else if ((object)exp is SymbolAtom) {
                result = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return result;
    }
    /// <summary>
    /// Makes a closure with the same id bound to the given env, so its bodies read and set
    /// variables there rather than in this closure's env.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new RuleClosure2(closureid, env, null);
    }
}
}

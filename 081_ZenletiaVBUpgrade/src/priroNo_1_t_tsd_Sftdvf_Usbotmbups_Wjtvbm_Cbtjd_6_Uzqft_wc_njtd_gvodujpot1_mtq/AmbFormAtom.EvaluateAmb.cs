/*
 * Classifies the head of the value bound to ParamSymbol as a text-alignment result by trying three
 * alternatives in a fixed order, with a constant-evaluation path as the fallback. EvaluateAmb
 * calls TryFirstAlternative, TrySecondAlternative and TryThirdAlternative in turn. Each of these
 * interleaves a direct keyword comparison (ZeroValue, OneValue, TwoValue) with a deferred promise
 * over the same expression and frame. The Process/Check pairs recognise an IdSymbol form carrying
 * exactly one operand (VbLeftJustify, VbRightJustify, VbCenter). When no alternative hits,
 * EvaluateAmbIf binds predicate results into env, and EvaluateRequire reads them back, so those
 * bindings must exist first.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    #region Types

    public partial class AmbFormAtom : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

	    #region Methods

	    /// <summary>
	    /// Returns MarkConstant over an IdKeyword of Left, Right or Center for the first
	    /// alternative that matches, otherwise the result of EvaluateAmbIf; env is rebound locally,
	    /// so the caller's reference is not replaced.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmb(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Only the head of the ParamSymbol value is matched, and matching starts from the
	        // empty PairFrame so that no earlier bindings take part.
	        global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(RuleSymbols.ParamSymbol).getHead();
	        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
	        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	        // The cast to object makes this a reference test against the theEmptyStream singleton.
	        // The order fixes priority: once one alternative produces anything, the later ones are
	        // never evaluated.
	        if ((object)(result = TryFirstAlternative(exp, cframe, env, globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	        {
	            // Extends env with the first frame of the successful stream, so the MarkConstant
	            // and IdKeyword lookups below go through the extended environment.
	            env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
	            // Builds the one-element list (IdKeyword applied to the Left compound) and passes
	            // it to MarkConstant. CompoundRule183 is created on first use and stored back into
	            // the static field, so later calls reuse the same Compound instance.
	            return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbConstantMappings.CompoundRule183 ?? (VbConstantMappings.CompoundRule183 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.HorizontalAlignmentLeft, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	        }
	        else
	        {
	            // Reached only when the first alternative produced the empty stream; the same exp
	            // and starting frame are reused.
	            if ((object)(result = TrySecondAlternative(exp, cframe, env, globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	            {
	                env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
	                // Same shape as the first branch, with the cached HorizontalAlignmentRight
	                // compound in CompoundRule182.
	                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbConstantMappings.CompoundRule182 ?? (VbConstantMappings.CompoundRule182 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.HorizontalAlignmentRight, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	            }
	            else
	            {
	                // Last pattern alternative before the fallback.
	                if ((object)(result = TryThirdAlternative(exp, cframe, env, globals)) != (object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	                {
	                    env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
	                    // Same shape again, with HorizontalAlignmentCenter cached in
	                    // CompoundRule181.
	                    return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbConstantMappings.CompoundRule181 ?? (VbConstantMappings.CompoundRule181 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.HorizontalAlignmentCenter, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	                }
	                else
	                {
	                    // No alternative matched, so the empty PairFrame stands in as the result.
	                    // Its head is adjoined exactly as in the matching branches, so that
	                    // EvaluateAmbIf sees an env of the same depth.
	                    result = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	                    env = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
	                    return EvaluateAmbIf(env, globals);
	                }
	            }
	        }
	    }

	    /// <summary>
	    /// Fallback path. It binds ConstPredicateSymbol and EnumPredicateSymbol, then either
	    /// continues to EvaluateRequire or returns ForceType over the AlignmentConstants type and
	    /// the parameter.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbIf(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Applies IsConst to the one-element list (Param) and stores the result under
	        // ConstPredicateSymbol, calling forceAllSolutions on what defineVariable returns. The
	        // test below and EvaluateRequire both look this binding up, so it must be defined
	        // first.
	        env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
	        // Bound here although this method reads only ConstPredicateSymbol directly.
	        // SelectAmbBranch looks up EnumPredicateSymbol from env, so the binding has to exist
	        // before any such lookup.
	        env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
	        // Flatmaps the const-predicate stream through internal function 16 and compares its
	        // head by reference with Globals.FALSE. Any other head, whether true or any non-FALSE
	        // object, goes to EvaluateRequire. FALSE ends in ForceType applied to (Type of the
	        // cached AlignmentConstants compound, Param).
	        return env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {
	                    env, 
	                    globals})).getHead() != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? EvaluateRequire(env, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbConstantMappings.CompoundRule170 ?? (VbConstantMappings.CompoundRule170 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AlignmentConstants, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	    }

	    
	    /// <summary>
	    /// Takes one stream element: a non-FALSE symbolic value passes through unchanged, and FALSE
	    /// defers to the enum predicate, so the outcome is true if either predicate holds.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectAmbBranch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Any element that is not symbolic, for example a compound, aborts evaluation with
	        // UnknownErrorException instead of producing a result.
	        if (!arg.symbolicP())
	            throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
	        // The test is by reference identity with the Globals.FALSE singleton; a value that is
	        // merely equal to FALSE would be passed through.
	        if (!((object)arg == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
	            return arg;
	        // Flatmaps the EnumPredicateSymbol stream through internal function 15 with the same
	        // env and globals, so the enum answer replaces the FALSE.
	        return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
	                        env, 
	                        globals}));
	    }

	    /// <summary>
	    /// Applies the same symbolic check as SelectAmbBranch but has no second predicate to
	    /// consult.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectConstantBranch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (!arg.symbolicP())
	            throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
	        // Both exits return an object identical to arg, since arg is returned here when it is
	        // not FALSE and below FALSE is returned only when arg is FALSE. The method's only
	        // other effect is the exception for non-symbolic input.
	        if (!((object)arg == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
	            return arg;
	        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	    }

	    /// <summary>
	    /// Computes the parameter's constant value and, when it is an integer, maps it to a text
	    /// alignment for ControlSymbol; otherwise it ends in the same ForceType fallback as
	    /// EvaluateAmbIf.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRequire(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // ConstPredicateSymbol selects the source. A FALSE head means the parameter was not a
	        // constant, so its value comes from GetValueFromEnumMember; any other head uses
	        // GetConstValue. The result is stored under ConstValueSymbol for the next line.
	        env.defineVariable(RuleSymbols.ConstValueSymbol, (object)env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
	        // IntegerPredicate is applied to (ConstValue). A non-FALSE head calls GetTextAlignment
	        // with the two-element list (Control, ConstValue); otherwise ForceType receives the
	        // AlignmentConstants type and Param, sharing cached CompoundRule170 with
	        // EvaluateAmbIf.
	        return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.GetTextAlignmentSymbol).apply(env.lookupVariable(RuleSymbols.ControlSymbol).crossCons(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(VbConstantMappings.CompoundRule170 ?? (VbConstantMappings.CompoundRule170 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbConstantMappings.AlignmentConstants, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.ParamSymbol).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	    }

	    /// <summary>
	    /// Combines the TwoValue keyword test with promise 14 by interleaving. The promise captures
	    /// exp, the starting frame, env and globals in that order.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryThirdAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // The starting frame is copied into c before the match runs, and c is what the promise
	        // captures.
	        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
	        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
	        a = MatchThirdKeyword(exp, cframe, env, globals);
	        // The result is not the empty stream whenever either side yields a frame, which is all
	        // that EvaluateAmb checks.
	        return a.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] {
	                    exp, 
	                    c, 
	                    env, 
	                    globals}));
	    }

	    /// <summary>
	    /// Delegates unchanged to ProcessThirdAlternative; it takes the same four arguments that
	    /// the promise in TryThirdAlternative captures.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardThirdAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return ProcessThirdAlternative(exp, cframe, env, globals);
	    }

	    /// <summary>
	    /// Succeeds with the unchanged frame as a one-frame result only when exp is structurally
	    /// equal to TwoValue.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // equalp is a structural comparison, unlike the reference tests used for
	        // theEmptyStream and FALSE.
	        if (!exp.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.TwoValue))
	            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	        return cframe;
	    }

	    /// <summary>
	    /// Recognises a compound headed by IdSymbol and hands its operand list to
	    /// CheckThirdOperands.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThirdAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // wfeFunctorCheckExpression yields null when exp is not headed by IdSymbol. The
	        // non-null result is reassigned to exp and cast to Compound so that its cdr, the
	        // operand list, can be taken.
	        if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != (object)null)
	            return CheckThirdOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Passes only when the list has exactly one element equal to VbCenter. For (VbCenter)
	        // the list is not nil, its cdr is nil and its car matches, so the inner test is false
	        // and the frame is returned. An empty list, a second operand or any other value gives
	        // the empty stream.
	        if (!((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbCenter)))
	            return cframe;
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    /// <summary>
	    /// Same construction as TryThirdAlternative, using the OneValue keyword and promise 13.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySecondAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
	        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
	        a = MatchSecondKeyword(exp, cframe, env, globals);
	        return a.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {
	                    exp, 
	                    c, 
	                    env, 
	                    globals}));
	    }

	    /// <summary>
	    /// Delegates unchanged to ProcessSecondAlternative with the arguments captured by promise
	    /// 13's shape.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSecondAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return ProcessSecondAlternative(exp, cframe, env, globals);
	    }

	    /// <summary>
	    /// Matches only an exp structurally equal to OneValue.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (!exp.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.OneValue))
	            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	        return cframe;
	    }

	    /// <summary>
	    /// Same IdSymbol recognition as ProcessThirdAlternative, leading to CheckSecondOperands.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != (object)null)
	            return CheckSecondOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Accepts exactly one operand equal to VbRightJustify; the rule is the same as in
	        // CheckThirdOperands.
	        if (!((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbRightJustify)))
	            return cframe;
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    /// <summary>
	    /// Same construction using the ZeroValue keyword and promise 12; this pair decides the Left
	    /// result in EvaluateAmb.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        global::Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
	        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
	        a = MatchFirstKeyword(exp, cframe, env, globals);
	        return a.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] {
	                    exp, 
	                    c, 
	                    env, 
	                    globals}));
	    }

	    /// <summary>
	    /// Delegates unchanged to ProcessFirstAlternative.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFirstAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        return ProcessFirstAlternative(exp, cframe, env, globals);
	    }

	    /// <summary>
	    /// Matches only an exp structurally equal to ZeroValue.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if (!exp.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.ZeroValue))
	            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	        return cframe;
	    }

	    /// <summary>
	    /// Recognises an IdSymbol-headed compound and checks its operands with CheckFirstOperands.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != (object)null)
	            return CheckFirstOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        // Accepts exactly one operand equal to VbLeftJustify; (VbLeftJustify VbCenter) fails
	        // because its cdr is not nil.
	        if (!((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.VbLeftJustify)))
	            return cframe;
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    /// <summary>
	    /// Recognises a compound headed by ArrowTextboxSymbol rather than IdSymbol, and checks its
	    /// operands with CheckFinalOperands.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFinalAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ArrowTextboxSymbol)) != (object)null)
	            return CheckFinalOperands(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    /// <summary>
	    /// Unlike the other Check methods, it accepts only an empty operand list:
	    /// ArrowTextboxSymbol with no arguments yields the frame, and any argument gives the empty
	    /// stream.
	    /// </summary>
	    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFinalOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
	        if ((object)exp == (object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	            return cframe;
	        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }

	    #endregion

    }

    #endregion

}

/*
 * Recognizes a parameter segment of two operands, each either a field attribute access or a
 * comparison expression that GetEnumValForAdoFieldAttributeComparisonRes maps to a non-null value,
 * and rewrites a match as a Dot expression built from the field and that enum value. apply
 * dispatches on closureid to the cached check (0) or to the translation (1). The check runs a
 * backtracking matcher over Params in which every alternative is a stream of binding frames, and
 * the second operand must agree with bindings the first one made. Steps that run once per frame,
 * or that are deferred, are wrapped in GenericInternalFunction or GenericPromise objects holding a
 * label and a state array, and call routes those labels back to the matching methods. A successful
 * match copies CompareExp and TheField into AdocommonCompareExp and AdocommonTheField, which the
 * translation then reads.
 */
namespace Zenletia.VBUpgrade.Rules {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    [Serializable()]
    public class AdocommonFieldAttributeClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the body that apply runs: 0 runs EvaluateIsAdocommonFieldAttributeAndExpression
        /// and 1 runs Translate. Any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the base closure. The globals argument is not stored, so getcopy
        /// can pass null.
        /// </summary>
        public AdocommonFieldAttributeClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// The body runs only when the closure is called with no arguments. With arguments, cframe
        /// becomes the empty stream and the fallback at the end decides the result. An unknown
        /// closureid leaves both cframe and result null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable cframe = null;
            switch (closureid) {
                case 1:
                    if ((args == Compound.nil)) {
                        cframe = PairFrame.nil;
                        // The body runs in a fresh environment level built from the empty frame
                        // over the captured env.
                        result = this.Translate(env.adjoin(cframe.getHead()), globals);
                    }
                    else {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil)) {
                        cframe = PairFrame.nil;
                        result = this.EvaluateIsAdocommonFieldAttributeAndExpression(env.adjoin(cframe.getHead()), globals);
                    }
                    else {
                        cframe = KStream.theEmptyStream;
                    }
                    break;
            }
            // Handles a call that had arguments. For the Callxoperator symbol the call yields no
            // solutions, any other SymbolAtom is returned unchanged, and every other expression
            // throws OutOfTheLanguageException.
            if ((cframe == KStream.theEmptyStream)) {
                if ((exp == CommonSymbols.Callxoperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Binds the same body, chosen by closureid, to another environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AdocommonFieldAttributeClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher for the matcher. Each label matches the number given to a
        /// GenericInternalFunction or GenericPromise created below. state holds what was captured
        /// when that object was built, and arg is the current stream element, usually a binding
        /// frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            Flowable test = null;
            switch (label) {
                // Runs after the first operand has produced a frame. It continues matching the
                // rest of the parameter list (state[0]) from that frame.
                case 10:
                    result = this.MatchSecondOperandList(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Deferred alternative of MatchSecondOperand, which tries the second operand as an
                // attribute pattern from the frame saved before the comparison branch.
                case 9:
                    result = this.MatchSecondAttrOperand(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                // Keeps an attribute-pattern frame only if the field's type passes the check. An
                // empty test drops the frame, and a single value keeps it unless it is FALSE. A
                // multi-valued test is flatmapped through label 7, so the frame comes out once for
                // each non-FALSE value.
                case 8:
                    test = this.IsFieldTypeForSecondOperand(((Environment)(state[0])).adjoin(((Frame)(arg))), ((Globals)(state[1])));
                    if ((test == KStream.theEmptyStream)) {
                        result = KStream.theEmptyStream;
                    }
                    else {
                        if (test.isSingletonStream()) {
                            if ((test != Globals.FALSE)) {
                                return arg;
                            }
                            result = KStream.theEmptyStream;
                        }
                        else {
                            return test.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                        arg}));
                        }
                    }
                    break;
                // Per-value step of the label 8 filter. state[0] is the frame under test.
                case 7:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Runs for each frame from MatchSecondAmpDot and records the whole operand as
                // AttrExpr.
                case 6:
                    result = this.BindSecondAttrExpr(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Per-value step of FilterSecondCompareExp. state[0] is the frame being filtered.
                case 5:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Deferred alternative of MatchFirstOperand, which treats the first operand as a
                // comparison expression.
                case 4:
                    result = this.MatchFirstCompareExp(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                // Per-value step of FilterFirstCompareExp.
                case 3:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Same filter as label 8, using the first operand's type check and label 1.
                case 2:
                    test = this.IsFieldTypeForFirstOperand(((Environment)(state[0])).adjoin(((Frame)(arg))), ((Globals)(state[1])));
                    if ((test == KStream.theEmptyStream)) {
                        result = KStream.theEmptyStream;
                    }
                    else {
                        if (test.isSingletonStream()) {
                            if ((test != Globals.FALSE)) {
                                return arg;
                            }
                            result = KStream.theEmptyStream;
                        }
                        else {
                            return test.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        arg}));
                        }
                    }
                    break;
                // Per-value step of the label 2 filter.
                case 1:
                    if ((arg != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Runs for each frame from MatchFirstAmpDot and records the whole first operand as
                // AttrExpr.
                case 0:
                    result = this.BindFirstAttrExpr(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// If the looked-up IsAdocommonFieldAttributeAndExpression check returns FALSE, the call
        /// goes to NormalAndConvertion with Params as its arguments. Otherwise it goes to the
        /// field-attribute rewrite.
        /// </summary>
        public Flowable Translate(Environment env, Globals globals) {
            return ((env.lookupVariable(CommonSymbols.IsAdocommonFieldAttributeAndExpression).apply(Compound.nil, null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(CommonSymbols.NormalAndConvertion).apply(env.lookupVariable(CommonSymbols.Params).crossAppend(Compound.nil), null, globals) : this.TranslateFieldAttributeComparison(env, globals));
        }
        
        /// <summary>
        /// Defines EnumRes as the enum value computed from AdocommonCompareExp. forceAllSolutions
        /// makes that definition happen before the return expression looks EnumRes up. The result
        /// is Dot applied to ArrowRes of AdocommonTheField and IdSymbol of EnumRes. Both Adocommon
        /// variables are set only by BindMatchedValues, so a successful match must come first.
        /// </summary>
        public Flowable TranslateFieldAttributeComparison(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(CommonSymbols.EnumRes, env.lookupVariable(CommonSymbols.GetEnumValForAdoFieldAttributeComparisonRes).apply(env.lookupVariable(CommonSymbols.AdocommonCompareExp).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(CommonSymbols.Dot).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AdocommonTheField).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply(env.lookupVariable(CommonSymbols.EnumRes).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Evaluates the check once and caches the result. If AdocommonFieldAttributeAndExpression
        /// is already non-null, the conditional yields TRUE and nothing is set. Otherwise the
        /// variable is set to FALSE when the SwFeatureAdocommon feature is off, or when
        /// SegmentLength of Params differs from AtomConstants.z169431. In every other case it is
        /// set to the result of MatchFieldAttributeAndExpression. forceAllSolutions drives that
        /// stream, so the variable is set before it is returned.
        /// </summary>
        public Flowable EvaluateIsAdocommonFieldAttributeAndExpression(Environment env, Globals globals) {
            ((env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.AdocommonFieldAttributeAndExpression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(CommonSymbols.AdocommonFieldAttributeAndExpression, ((MUtils.the_sexecuting(CommonSymbols.IsFeatureOn, env.lookupVariable(CommonSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(CommonSymbols.SwFeatureAdocommon).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : ((env.lookupVariable(CommonSymbols.Equal).apply(env.lookupVariable(CommonSymbols.SegmentLength).apply(env.lookupVariable(CommonSymbols.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(AtomConstants.z169431)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.FALSE : this.MatchFieldAttributeAndExpression(env, globals))))).forceAllSolutions();
            // Returns the cached variable, not the value of the conditional above, so a repeated
            // call returns the stored match result.
            return env.lookupVariable(CommonSymbols.AdocommonFieldAttributeAndExpression);
        }
        
        /// <summary>
        /// Matches the first Params element from an empty frame. Only the head frame of the
        /// solution stream is used, so the order in which the branches yield frames decides which
        /// binding wins.
        /// </summary>
        public Flowable MatchFieldAttributeAndExpression(Environment env, Globals globals) {
            Sexp x1 = env.lookupVariable(CommonSymbols.Params).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((KStream.theEmptyStream != (result = this.MatchParams(x1, cframe, env, globals)))) {
                env = env.adjoin(((Frame)(result.getHead())));
                return this.BindMatchedValues(env, globals);
            }
            else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Publishes the matched CompareExp and TheField under the Adocommon names that
        /// TranslateFieldAttributeComparison reads. The value returned is always TRUE.
        /// </summary>
        public Flowable BindMatchedValues(Environment env, Globals globals) {
            env.setVariable(CommonSymbols.AdocommonCompareExp, env.lookupVariable(CommonSymbols.CompareExp)).forceAllSolutions();
            env.setVariable(CommonSymbols.AdocommonTheField, env.lookupVariable(CommonSymbols.TheField)).forceAllSolutions();
            return Globals.TRUE;
        }
        
        /// <summary>
        /// The operand list must come wrapped in a SegmentAtom. Any other expression yields no
        /// solutions.
        /// </summary>
        public Flowable MatchParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return this.MatchParamsList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty list fails. Otherwise the car is matched as the first operand, and label 10
        /// carries the cdr, env and globals so that each resulting frame goes on to the rest of the
        /// list.
        /// </summary>
        public Flowable MatchParamsList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchFirstOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one remaining element. For (a b), a goes to the first operand and (b) is
        /// accepted here. For (a), the rest is nil and fails. For (a b c), the rest (b c) has a
        /// non-nil cdr and fails.
        /// </summary>
        public Flowable MatchSecondOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil))))
            {
                return this.MatchSecondOperand(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The comparison branch is built at once. The attribute branch waits in a label 9 promise
        /// that holds the unchanged frame cframe1, and interleave merges the two solution streams.
        /// </summary>
        public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframe1 = cframe;
            Flowable result = null;
            result = this.FilterSecondCompareExp(this.BindSecondCompareExp(exp, cframe, env, globals), env, globals);
            return result.interleave(new GenericPromise(this, 9, new object[] {
                        exp,
                        cframe1,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Each frame from the attribute pattern is passed through the field-type filter of label
        /// 8.
        /// </summary>
        public Flowable MatchSecondAttrOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSecondAttrPattern(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Compares AtomConstants.m69392 with the complete name of TheField's type, both looked up
        /// through the SymbolTable methods GetType and GetCompleteName. TheField comes from the
        /// frame adjoined by the caller.
        /// </summary>
        public Flowable IsFieldTypeForSecondOperand(Environment env, Globals globals) {
            return env.lookupVariable(CommonSymbols.IsEqual).apply(((Sexp)(AtomConstants.m69392)).crossCons(MUtils.the_sexecuting(CommonSymbols.GetCompleteName, env.lookupVariable(CommonSymbols.SymbolTable)).apply(MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.TheField).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Adds nothing to MatchSecondAttrExpression.
        /// </summary>
        public Flowable MatchSecondAttrPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSecondAttrExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After the &amp;dot shape matches, label 6 records the full operand expression in each
        /// resulting frame.
        /// </summary>
        public Flowable MatchSecondAttrExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            result = this.MatchSecondAmpDot(exp, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 6, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// If the first operand was also an attribute pattern, AttrExpr is already bound, and this
        /// operand must be equalp to it or the frame is dropped.
        /// </summary>
        public Flowable BindSecondAttrExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(CommonSymbols.AttrExpr) == null)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.AttrExpr, exp));
            }
            else {
                if (!(cframe.getBinding(CommonSymbols.AttrExpr).firstValue().equalp(exp))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is the operand with functor AmpDot. Its
        /// cdr holds the arguments. A null result means there is no match.
        /// </summary>
        public Flowable MatchSecondAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDot)))) {
                return this.MatchSecondAmpDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument is the field. It is bound as TheField, or it must be equalp to a
        /// TheField bound by the first operand. After it, exactly one argument must remain, and
        /// that argument is matched as an &amp;id form.
        /// </summary>
        public Flowable MatchSecondAmpDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(CommonSymbols.TheField) == null)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.TheField, exp.car));
                exp = exp.cdr;
            }
            else {
                if (!(cframe.getBinding(CommonSymbols.TheField).firstValue().equalp(exp.car))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
                return this.MatchSecondAmpId(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as MatchSecondAmpDot, for AmpId.
        /// </summary>
        public Flowable MatchSecondAmpId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpId)))) {
                return this.MatchSecondAmpIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for exactly one argument that is equalp to AtomConstants.z169381. Nothing
        /// is bound, so the frame is returned unchanged.
        /// </summary>
        public Flowable MatchSecondAmpIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !exp.car.equalp(((Sexp)(AtomConstants.z169381))))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Adjoins the candidate frame and runs HasEnumValueForSecondCompareExp. The frame is kept
        /// or dropped the same way as in labels 8 and 2, with label 5 handling a multi-valued
        /// result.
        /// </summary>
        public Flowable FilterSecondCompareExp(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable matchresult1 = null;
            matchresult1 = this.HasEnumValueForSecondCompareExp(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresult1 == KStream.theEmptyStream)) {
                matchresult1 = KStream.theEmptyStream;
            }
            else {
                if (matchresult1.isSingletonStream()) {
                    if ((matchresult1 != Globals.FALSE)) {
                        matchresult1 = matchresult;
                    }
                    else {
                        matchresult1 = KStream.theEmptyStream;
                    }
                }
                else {
                    matchresult1 = matchresult1.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                matchresult}));
                }
            }
            return matchresult1;
        }
        
        /// <summary>
        /// Yields TRUE when GetEnumValForAdoFieldAttributeComparisonRes applied to CompareExp gives
        /// a value that IsNull rejects. It yields FALSE when that value is null.
        /// </summary>
        public Flowable HasEnumValueForSecondCompareExp(Environment env, Globals globals) {
            Flowable matchresult = null;
            if (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.GetEnumValForAdoFieldAttributeComparisonRes).apply(env.lookupVariable(CommonSymbols.CompareExp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                matchresult = Globals.FALSE;
            }
            else {
                matchresult = Globals.TRUE;
            }
            return matchresult;
        }
        
        /// <summary>
        /// Binds CompareExp, or checks it against a value the first operand already bound. If both
        /// operands are comparison expressions, they must therefore be equalp.
        /// </summary>
        public Flowable BindSecondCompareExp(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(CommonSymbols.CompareExp) == null)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.CompareExp, exp));
            }
            else {
                if (!(cframe.getBinding(CommonSymbols.CompareExp).firstValue().equalp(exp))) {
                    return KStream.theEmptyStream;
                }
            }
            return cframe;
        }
        
        /// <summary>
        /// Mirrors MatchSecondOperand with the branches swapped. The attribute pattern, filtered by
        /// label 2, is built at once, while the comparison branch is deferred in a label 4 promise
        /// that holds the original frame.
        /// </summary>
        public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframe1 = cframe;
            Flowable result = null;
            result = this.MatchFirstAttrPattern(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                        env,
                        globals}));
            return result.interleave(new GenericPromise(this, 4, new object[] {
                        exp,
                        cframe1,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Binds the operand as CompareExp, then keeps the frame only if it has an enum value.
        /// </summary>
        public Flowable MatchFirstCompareExp(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.FilterFirstCompareExp(this.BindFirstCompareExp(exp, cframe, env, globals), env, globals);
        }
        
        /// <summary>
        /// Same filter as FilterSecondCompareExp, using the first-operand check and label 3.
        /// </summary>
        public Flowable FilterFirstCompareExp(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable matchresult1 = null;
            matchresult1 = this.HasEnumValueForFirstCompareExp(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresult1 == KStream.theEmptyStream)) {
                matchresult1 = KStream.theEmptyStream;
            }
            else {
                if (matchresult1.isSingletonStream()) {
                    if ((matchresult1 != Globals.FALSE)) {
                        matchresult1 = matchresult;
                    }
                    else {
                        matchresult1 = KStream.theEmptyStream;
                    }
                }
                else {
                    matchresult1 = matchresult1.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                matchresult}));
                }
            }
            return matchresult1;
        }
        
        /// <summary>
        /// Same test as HasEnumValueForSecondCompareExp.
        /// </summary>
        public Flowable HasEnumValueForFirstCompareExp(Environment env, Globals globals) {
            Flowable matchresult = null;
            if (env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.GetEnumValForAdoFieldAttributeComparisonRes).apply(env.lookupVariable(CommonSymbols.CompareExp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                matchresult = Globals.FALSE;
            }
            else {
                matchresult = Globals.TRUE;
            }
            return matchresult;
        }
        
        /// <summary>
        /// Binds without a consistency check, because the first operand is matched from the empty
        /// frame that MatchFieldAttributeAndExpression supplies.
        /// </summary>
        public Flowable BindFirstCompareExp(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(CommonSymbols.CompareExp, exp));
            return cframe;
        }
        
        /// <summary>
        /// Same type-name test as IsFieldTypeForSecondOperand.
        /// </summary>
        public Flowable IsFieldTypeForFirstOperand(Environment env, Globals globals) {
            return env.lookupVariable(CommonSymbols.IsEqual).apply(((Sexp)(AtomConstants.m69392)).crossCons(MUtils.the_sexecuting(CommonSymbols.GetCompleteName, env.lookupVariable(CommonSymbols.SymbolTable)).apply(MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.TheField).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Adds nothing to MatchFirstAttrExpression.
        /// </summary>
        public Flowable MatchFirstAttrPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchFirstAttrExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After the &amp;dot shape matches, label 0 records the full first operand as AttrExpr.
        /// </summary>
        public Flowable MatchFirstAttrExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            result = this.MatchFirstAmpDot(exp, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 0, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Binds without a check, since no earlier operand can have bound AttrExpr.
        /// </summary>
        public Flowable BindFirstAttrExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(CommonSymbols.AttrExpr, exp));
            return cframe;
        }
        
        /// <summary>
        /// Same functor check as MatchSecondAmpDot.
        /// </summary>
        public Flowable MatchFirstAmpDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDot)))) {
                return this.MatchFirstAmpDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An empty argument list fails. Otherwise the first argument becomes TheField, and exactly
        /// one further argument must follow as the &amp;id form.
        /// </summary>
        public Flowable MatchFirstAmpDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(CommonSymbols.TheField, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)))) {
                return this.MatchFirstAmpId(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as MatchSecondAmpId.
        /// </summary>
        public Flowable MatchFirstAmpId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpId)))) {
                return this.MatchFirstAmpIdArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-argument test against AtomConstants.z169381 as MatchSecondAmpIdArgs.
        /// </summary>
        public Flowable MatchFirstAmpIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(((exp == Compound.nil) || (exp.cdr != Compound.nil)) || !exp.car.equalp(((Sexp)(AtomConstants.z169381))))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

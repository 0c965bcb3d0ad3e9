/*
 * Pattern-matching evaluators and a value-classification chain for a rule-based runtime. Each
 * evaluate method tests an expression against one fixed constant from VbConstantMappings. Some
 * compare the expression directly with a literal such as ThreeValue. Others first unwrap a
 * one-argument functor form headed by IdSymbol, then check its argument, such as SbrIns. A match
 * returns the incoming frame unchanged as the solution, and anything else returns the empty
 * stream. interleave2 starts a chain through interleave4, interleave5 and interleave28 that
 * defines, replaces and then classifies ValueCompSymbol by changing variables in one shared
 * Environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class AmbSequenceAtom : ClosureAtom
	{

        
        /// <summary>
        /// Matches exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for an
        /// IdSymbol functor. The returned form is reassigned to exp, and its argument list (cdr)
        /// goes to evaluateScrollLockArgs. Any other shape yields KStream.theEmptyStream, meaning
        /// no solution.
        /// </summary>
        public Flowable evaluateScrollLock(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) //match the name
            #endregion
                return evaluateScrollLockArgs(((Compound)exp).cdr as Compound, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument equalp to SbrScrl and returns the unchanged cframe.
        /// Example: (SbrScrl) passes. () fails the nil test, (SbrScrl x) fails because cdr is not
        /// nil, and (SbrIns) fails equalp, so all three give the empty stream. Nothing is bound, so
        /// the frame passes through untouched.
        /// </summary>
        public Flowable evaluateScrollLockArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil || 
                !exp.car.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.SbrScrl))
                return KStream.theEmptyStream;
            #endregion
            return cframe;
        }

        /// <summary>
        /// Combines two solution sources. The first is the literal test in evaluate1_. The second
        /// is a GenericPromise built from this object, the index 41 and the original arguments.
        /// interleave merges them, so results can still come from the promise when the literal test
        /// yields the empty stream. evaluate_12, evaluate_17 and evaluate_22 repeat this shape with
        /// TwoValue/40, OneValue/39 and ZeroValue/38.
        /// </summary>
        public Flowable evaluate0(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // cframe1 holds the frame as passed in, so the promise receives the same frame the
            // literal test saw.
            Frame cframe1 = cframe;
            Flowable _rsResult0 = null;
            _rsResult0 = evaluate1_(exp, cframe, env, globals);
            return _rsResult0.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 41, new object[]{exp,cframe1,env,globals}));
        }

        /// <summary>
        /// Only forwards. evaluate_10 checks the IdSymbol functor shape, then evaluate_9 requires
        /// the single argument SbrIns.
        /// </summary>
        public Flowable evaluate_11(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return evaluate_10(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares exp itself with ThreeValue, with no functor unwrapping. On equalp, cframe is
        /// the only solution.
        /// </summary>
        public Flowable evaluate1_(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (!exp.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.ThreeValue)) //match the last argument
            #endregion
                return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Uses the same two-step scheme as evaluateScrollLock: unwrap the IdSymbol functor, then
        /// hand its argument list to evaluate_9.
        /// </summary>
        public Flowable evaluate_10(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) //match the name
            #endregion
                return evaluate_9(((Compound)exp).cdr as Compound, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for the one-element list (SbrIns). Empty lists, longer lists and other
        /// constants give the empty stream.
        /// </summary>
        public Flowable evaluate_9(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil || 
                !exp.car.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.SbrIns))
                return KStream.theEmptyStream;
            #endregion
            return cframe;
        }

        /// <summary>
        /// Interleaves the TwoValue literal test in evaluate_14_ with a GenericPromise carrying
        /// index 40 and the original arguments.
        /// </summary>
        public Flowable evaluate_12(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable _rsResult0 = null;
            _rsResult0 = evaluate_14_(exp, cframe, env, globals);
            return _rsResult0.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new object[]{exp,cframe1,env,globals}));
        }

        /// <summary>
        /// Forwards to evaluate_16, whose functor check leads to the SbrNum test in evaluate_15.
        /// </summary>
        public Flowable evaluate_13(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return evaluate_16(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp itself is equalp to TwoValue.
        /// </summary>
        public Flowable evaluate_14_(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (!exp.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.TwoValue)) //match the last argument
            #endregion
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable evaluate_16(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) //match the name
            #endregion
                return evaluate_15(((Compound)exp).cdr as Compound, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for the one-element list (SbrNum), returning cframe unchanged.
        /// </summary>
        public Flowable evaluate_15(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil || 
                !exp.car.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.SbrNum))
                return KStream.theEmptyStream;
            #endregion
            return cframe;
        }

        /// <summary>
        /// Interleaves the OneValue literal test in evaluate_19_ with a GenericPromise carrying
        /// index 39.
        /// </summary>
        public Flowable evaluate_17(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable _rsResult0 = null;
            _rsResult0 = evaluate_19_(exp, cframe, env, globals);
            return _rsResult0.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 39, new object[]{exp,cframe1,env,globals}));
        }

        /// <summary>
        /// Forwards to evaluate_21, whose functor check leads to the SbrCaps test in evaluate_20.
        /// </summary>
        public Flowable evaluate_18(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return evaluate_21(exp, cframe, env, globals);
        }

        public Flowable evaluate_19_(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (!exp.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.OneValue)) //match the last argument
            #endregion
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable evaluate_21(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) //match the name
            #endregion
                return evaluate_20(((Compound)exp).cdr as Compound, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for the one-element list (SbrCaps).
        /// </summary>
        public Flowable evaluate_20(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil || 
                !exp.car.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.SbrCaps))
                return KStream.theEmptyStream;
            #endregion
            return cframe;
        }

        /// <summary>
        /// Interleaves the ZeroValue literal test in evaluate24_ with a GenericPromise carrying
        /// index 38.
        /// </summary>
        public Flowable evaluate_22(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable _rsResult0 = null;
            _rsResult0 = evaluate24_(exp, cframe, env, globals);
            return _rsResult0.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, new object[]{exp,cframe1,env,globals}));
        }

        /// <summary>
        /// Forwards to evaluate1, not evaluate1_. evaluate1 unwraps IdSymbol and then requires
        /// SbrText in evaluate25_.
        /// </summary>
        public Flowable evaluate23(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return evaluate1(exp, cframe, env, globals);
        }

        public Flowable evaluate24_(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (!exp.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.ZeroValue)) //match the last argument
            #endregion
                return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable evaluate1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null) //match the name
            #endregion
                return evaluate25_(((Compound)exp).cdr as Compound, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for the one-element list (SbrText).
        /// </summary>
        public Flowable evaluate25_(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil || 
                !exp.car.equalp((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.SbrText))
                return KStream.theEmptyStream;
            #endregion
            return cframe;
        }

        /// <summary>
        /// Builds a new frame instead of extending a caller's frame: starting from PairFrame.nil,
        /// it binds ValueSymbol to the sole element of exp. The list must have exactly one element.
        /// () and two-element lists return the empty stream before any binding is made.
        /// </summary>
        public Flowable bindValue(Compound exp, Environment env, Globals globals)
        {
            Frame cframe1 = PairFrame.nil;
            #region GUARDCLAUSE 
            if (exp == Compound.nil || exp.cdr != Compound.nil)
                return KStream.theEmptyStream;
            #endregion
            cframe1 = cframe1.addBinding(new Binding(RuleSymbols.ValueSymbol, exp.car as Flowable));
            return cframe1;
        }

        /// <summary>
        /// Entry point of the classification chain; it forwards the same environment to
        /// interleave4.
        /// </summary>
        public Flowable interleave2(Environment env, Globals globals)
        {
            return interleave4(env, globals);
        }

        /// <summary>
        /// Works by changing env. It first defines ValueCompSymbol with the value currently bound
        /// to ValueSymbol. Unless CheckProvable's head is FALSE, it then sets ValueCompSymbol to
        /// GetDotRightSideSymbol applied to the one-element list (ValueComp). When CheckProvable
        /// yields FALSE, the conditional evaluates to Globals.TRUE and nothing changes.
        /// forceAllSolutions on both statements makes these effects happen before interleave5 reads
        /// ValueCompSymbol.
        /// </summary>
        public Flowable interleave4(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.ValueCompSymbol, env.lookupVariable(RuleSymbols.ValueSymbol))).forceAllSolutions();
            (CheckProvable(env, globals).getHead() == Globals.FALSE ? Globals.TRUE : 
                env.setVariable(RuleSymbols.ValueCompSymbol, env.lookupVariable(RuleSymbols.GetDotRightSideSymbol).apply(env.lookupVariable(RuleSymbols.ValueCompSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            return interleave5(env, globals);
        }

        /// <summary>
        /// Classifies the head value of ValueCompSymbol by trying ExpandNotBranches,
        /// ExpandAndBranches, ExpandOrBranches and KeepFrame, in that order. The first non-empty
        /// stream wins and later matchers are never tried. Reordering them therefore changes which
        /// rule applies to an expression that several matchers accept. Only the head frame of the
        /// winning stream is used; its other solutions are ignored.
        /// </summary>
        public Flowable interleave5(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(RuleSymbols.ValueCompSymbol).getHead();
            Flowable _rsResult0 = null;
            Frame cframe = PairFrame.nil;
            // The assignment inside the comparison both stores the matcher's stream and tests it
            // against the empty stream.
            bool _rsTemp0 = (_rsResult0 = ExpandNotBranches(exp, cframe, env, globals)) == KStream.theEmptyStream;
            if (!_rsTemp0)
            {
                    // Adjoining the head frame makes the matcher's bindings visible to the lookups
                    // that follow in this branch.
                    env = env.adjoin(_rsResult0.getHead() as Frame);
                    // The one-element rule list holding Border3DStyleSunkenOuter is built on first
                    // use and cached in CompoundRule81, so later calls reuse the same Compound.
                    // The And and Or branches cache CompoundRule80 and CompoundRule79 the same
                    // way.
                    Compound rule = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule81;
                    if (rule == null)
                    {
                        rule = new Compound((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.Border3DStyleSunkenOuter, Compound.nil);
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule81 = rule;
                    }
                    // Passes the cached list as the argument list to the function bound to
                    // IdKeywordSymbol; that call's stream is the result.
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(rule, null, globals);
            }
            _rsTemp0 = (_rsResult0 = ExpandAndBranches(exp, cframe, env, globals)) == KStream.theEmptyStream;
            if (!_rsTemp0)
            {
                    env = env.adjoin(_rsResult0.getHead() as Frame);
                    Compound rule = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule80;
                    if (rule == null)
                    {
                        rule = new Compound((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.Border3DStyleAdjust, Compound.nil);
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule80 = rule;
                    }
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(rule, null, globals);
            }
            _rsTemp0 = (_rsResult0 = ExpandOrBranches(exp, cframe, env, globals)) == KStream.theEmptyStream;
            if (!_rsTemp0)
            {
                    env = env.adjoin(_rsResult0.getHead() as Frame);
                    Compound rule = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule79;
                    if (rule == null)
                    {
                        rule = new Compound((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.Border3DStyleRaisedInner, Compound.nil);
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule79 = rule;
                    }
                    return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(rule, null, globals);
            }
            // KeepFrame is the last matcher tried. Like the others, it starts from the empty
            // PairFrame.nil.
            _rsTemp0 = (_rsResult0 = KeepFrame(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
            if (!_rsTemp0)
            {
                    env = env.adjoin(_rsResult0.getHead() as Frame);
                    // This test reads ValueSymbol, not ValueCompSymbol. If IsConst does not yield
                    // FALSE, evaluation continues in EvaluateConditional.
                    if (env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                        return EvaluateConditional(env, globals);
                    // Caches the PanelBevelConstants rule list in CompoundRule78 in the same
                    // build-once way.
                    Compound rule = global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule78;
                    if (rule == null)
                    {
                        rule = new Compound((Sexp)global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.PanelBevelConstants, Compound.nil);
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq.VbConstantMappings.CompoundRule78 = rule;
                    }
                    // Applies ForceType to a two-element list. The first element is Type applied
                    // to the cached rule list, and the second is the value of ValueSymbol.
                    return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(rule, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
            }
            // Fallback when no matcher accepted exp.
            _rsResult0 = PairFrame.nil;
                env = env.adjoin(_rsResult0.getHead() as Frame);
            // If IsConst of ValueCompSymbol yields FALSE, ForceType is applied to (Integer(),
            // ValueComp), with Integer called on an empty argument list. Otherwise interleave28
            // examines the constant's value.
            return (env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueCompSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueCompSymbol).crossCons(Compound.nil)), null, globals) : interleave28(env, globals);
        }

        /// <summary>
        /// Defines ConstValueSymbol as GetConstValue applied to ValueCompSymbol and forces it at
        /// once, so the next statement can read it. If IntegerPredicate of that value yields FALSE,
        /// the result is the same ForceType(Integer(), ValueComp) form used in interleave5.
        /// Otherwise it is GetStatusbarPanelBevel applied to the constant value.
        /// </summary>
        public Flowable interleave28(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueCompSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            return (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueCompSymbol).crossCons(Compound.nil)), null, globals) : env.lookupVariable(RuleSymbols.GetStatusbarPanelBevelSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals);
        }
	}
}

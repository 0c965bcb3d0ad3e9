/*
 * Implements four special forms of a translation runtime in one closure class, selected by the
 * integer id given at construction. Each apply call first checks the argument count and binds the
 * arguments to named symbols in a fresh frame. It then evaluates a body in the closure's
 * environment extended by that frame. Almost all real work is done by looking up functions in that
 * environment and applying them to cons lists. Alternative matches and short-circuit conditions
 * run lazily through promises and internal functions, which re-enter the class through call with a
 * numeric label. When the argument count does not fit, apply returns the empty stream, returns the
 * passed expression, or throws, depending on that expression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
    /// <summary>
    /// Closure whose behaviour is set entirely by closureid. Id 3 tests an item's type. Id 2
    /// rewrites a type depending on a path name and a method name. Id 1 conditionally records a
    /// get/set property mapping. Id 0 chooses between a ForceType result and a
    /// ResultArrow/MakeParamByRef result.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure4 : ClosureAtom
    {
        /// <summary>
        /// Binder for id 3, which accepts exactly one argument: exp must be non-empty and its tail
        /// must be nil. For the list (x) it returns a frame binding ItemSymbol to x. For () or (x
        /// y) it returns the shared empty stream, which apply treats as an arity mismatch. The env
        /// and globals parameters are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Starts from the empty frame; addBinding's return value is kept, so each binding must
            // be reassigned into frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The element is cast to Flowable, so the single argument has to be a Flowable
                // value for the cast to succeed.
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ItemSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Short-circuit conjunction of the two checks. If the type check yields FALSE, FALSE is
        /// returned without running CheckNestedMatch; otherwise the name check decides. The form
        /// therefore yields TRUE only when the item's type passes the VbUserTypeSymbol test and
        /// that type's complete name equals WebItemTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return CheckSingleMatch(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : CheckNestedMatch(env, globals);
        }

        /// <summary>
        /// Gets the item's type by pairing GetTypeSymbol with the value bound to SymbolTableSymbol
        /// through MUtils.the_sexecuting, applying the result to the list (item), and taking the
        /// stream's head. MatchIsType then checks that type. Returns Globals.TRUE or Globals.FALSE,
        /// never a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // crossCons(Compound.nil) wraps the item in a one-element argument list, and null is
            // passed for apply's expression parameter.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetTypeSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ItemSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Success means any return value other than the shared empty stream; the frame itself
            // is not used, only whether a match happened.
            if ((result = MatchIsType(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Follows the matcher convention used by every Match* method here: on success it returns
        /// the incoming frame unchanged, with no new bindings, and on failure it returns
        /// KStream.theEmptyStream. The test itself is delegated to AMHelper.isType with
        /// VbUserTypeSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.VbUserTypeSymbol, expr, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Computes the complete name of the item's type and compares it with WebItemTypeName
        /// through MatchAgainstConstant. GetTypeSymbol is applied to (item) first, then
        /// GetCompleteNameSymbol is applied to that result. Both operations come from the table
        /// bound to SymbolTableSymbol, so that binding and ItemSymbol must both resolve in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // The inner GetType result is wrapped into the argument list as apply returned it,
            // without taking its head; only the outer name lookup's stream has its head taken.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetTypeSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ItemSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Reports TRUE when MatchAgainstConstant returns anything but the empty stream; the
            // matched frame is not passed on.
            if ((result = MatchAgainstConstant(expr, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Uses structural equality (equalp) against WebItemTypeName; returns cframe on a match and
        /// the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAgainstConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.WebItemTypeName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Binder for id 2, which takes exactly three arguments bound in order to PathNameSymbol,
        /// MethodSymbol and CurrentTypeSymbol. For (p m t) the frame holds PathName=p, Method=m and
        /// CurrentType=t. Any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() is checked before walking car/cdr, so the three steps below never run past
            // the end of the list.
            if (exp.Length() == 3)
            {
                // Each step binds the current car and then advances exp by one cell, so the
                // binding order follows the argument order.
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.PathNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.MethodSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the bound CurrentType value unchanged unless the path name equals one of four
        /// web-class names, in which case ExpandRewriteRule decides from the method name. Example:
        /// for (p m t) where p equals none of the four names, the result is t.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTernary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // TestHeadMatch yields only TRUE or FALSE, so comparing its head with FALSE selects
            // between the unchanged type and the rewrite.
            return TestHeadMatch(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol) : ExpandRewriteRule(env, globals);
        }

        /// <summary>
        /// Takes the head of the PathName binding and runs the chain of alternative matchers. A
        /// match stream becomes TRUE and the shared empty stream becomes FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestHeadMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.PathNameSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            // Only identity with KStream.theEmptyStream counts as failure; the interleaved stream
            // from MatchPatternClauses is compared by reference.
            if ((result = MatchPatternClauses(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Builds a lazy disjunction of four equality tests on exp. MatchOpenKeyword
        /// (WebClassInterfaceName) runs immediately. The rest follow through a promise with label
        /// 4, which call chains as 4 to MatchThenKeyword (DesignWebClassInterfaceName), 3 to
        /// MatchArrowKeyword (WebClassTypeName), and 2 to MatchElseKeyword
        /// (WebClassDesignTypeName). Each success contributes the unchanged frame to the
        /// interleaved stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable choice = null;
            choice = MatchOpenKeyword(exp, cframe, env, globals);
            // The state array order (exp, frame, env, globals) must match the casts in call for
            // labels 4, 3 and 2; changing the order on one side breaks the casts on the other.
            return choice.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, frame, env, globals }));
        }

        /// <summary>
        /// Last alternative, reached through label 2: it succeeds, returning cframe, only when exp
        /// equalp WebClassDesignTypeName, and it chains to no further promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.equalp(UpgradeAtomTable.WebClassDesignTypeName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Third alternative, run by label 3: equality with WebClassTypeName, followed lazily by
        /// label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrowKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.equalp(UpgradeAtomTable.WebClassTypeName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Second alternative, run by label 4: equality with DesignWebClassInterfaceName, followed
        /// lazily by label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.equalp(UpgradeAtomTable.DesignWebClassInterfaceName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// First alternative, evaluated eagerly by MatchPatternClauses: equality with
        /// WebClassInterfaceName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!exp.equalp(UpgradeAtomTable.WebClassInterfaceName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Dispatches on the head of the Method binding, trying five constant names in order:
        /// ApplicationName, RequestName, ResponseName, ServerName, then SessionName. On a match, if
        /// IsEqual(CurrentType, Any()) is not FALSE, it returns TypeDot applied to IdAmp of
        /// (AspTypeLibraryName) and IdAmp of the list holding the matched name. Otherwise it
        /// returns CurrentType. Any other method name goes to AddPatternBinding and also returns
        /// CurrentType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRewriteRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.MethodSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // cframe stays the empty frame for every alternative, because each name matcher
            // returns it unchanged on success.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchOtherwiseKeyword(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frame returned here is the empty frame, so the adjoined environment resolves
                // the same names as before.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // IsEqual compares the current type with the value produced by calling the
                // AnySymbol function with no arguments; the type is rewritten only when this
                // comparison is not FALSE.
                if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AnySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    // The PendingCompound fields are one-element argument lists created on first
                    // use and stored in UpgradeAtomTable, so later calls reuse the same lists.
                    // PendingCompound10 (AspTypeLibraryName) is shared by all five branches.
                    // Example: Method = ApplicationName with a passing IsEqual gives
                    // TypeDot(IdAmp((AspTypeLibraryName)), IdAmp((ApplicationName))).
                    return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TypeDotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound10 ?? (UpgradeAtomTable.PendingCompound10 = new Compound(UpgradeAtomTable.AspTypeLibraryName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound09 ?? (UpgradeAtomTable.PendingCompound09 = new Compound(UpgradeAtomTable.ApplicationName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                // The name matched but the IsEqual test returned FALSE, so CurrentType is returned
                // unchanged.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            // Same shape as the previous branch, with RequestName and PendingCompound08 as the
            // second IdAmp argument.
            if ((result = MatchUnlessKeyword(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AnySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TypeDotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound10 ?? (UpgradeAtomTable.PendingCompound10 = new Compound(UpgradeAtomTable.AspTypeLibraryName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound08 ?? (UpgradeAtomTable.PendingCompound08 = new Compound(UpgradeAtomTable.RequestName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            // Same shape again, with ResponseName and PendingCompound07.
            if ((result = MatchWhenKeyword(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AnySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TypeDotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound10 ?? (UpgradeAtomTable.PendingCompound10 = new Compound(UpgradeAtomTable.AspTypeLibraryName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound07 ?? (UpgradeAtomTable.PendingCompound07 = new Compound(UpgradeAtomTable.ResponseName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            // Same shape again, with ServerName and PendingCompound06.
            if ((result = MatchDoKeyword(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AnySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TypeDotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound10 ?? (UpgradeAtomTable.PendingCompound10 = new Compound(UpgradeAtomTable.AspTypeLibraryName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound06 ?? (UpgradeAtomTable.PendingCompound06 = new Compound(UpgradeAtomTable.ServerName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            // Same shape again, with SessionName and PendingCompound05.
            if ((result = MatchCaseKeyword(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                if (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AnySymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TypeDotSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound10 ?? (UpgradeAtomTable.PendingCompound10 = new Compound(UpgradeAtomTable.AspTypeLibraryName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdAmpSymbol).apply(UpgradeAtomTable.PendingCompound05 ?? (UpgradeAtomTable.PendingCompound05 = new Compound(UpgradeAtomTable.SessionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            // AddPatternBinding has no failure case of its own, so any method name not matched
            // above reaches this branch. ElseSymbol is bound to that name and CurrentType is
            // returned without the IsEqual test.
            if ((result = AddPatternBinding(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentTypeSymbol);
            }
            else
            {
                throw new OutOfTheLanguageException(UpgradeAtomTable.MatchCaseMarker);
            }
        }

        /// <summary>
        /// Catch-all matcher: extends cframe with ElseSymbol bound to expr and returns the new
        /// frame. The cast to Flowable requires expr to be a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ElseSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Matches SessionName; used by the fifth branch of ExpandRewriteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.SessionName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches ServerName; used by the fourth branch of ExpandRewriteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.ServerName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches ResponseName; used by the third branch of ExpandRewriteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.ResponseName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches RequestName; used by the second branch of ExpandRewriteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnlessKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.RequestName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Matches ApplicationName; tried first by ExpandRewriteRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherwiseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (!expr.equalp(UpgradeAtomTable.ApplicationName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Binder for id 1, which takes exactly three arguments bound in order to ParamByRefSymbol,
        /// HasAdditionalParamsSymbol and PropNameSymbol. Any other length yields the empty stream.
        /// It has the same layout as BindThreeOperands with different names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                // The first two arguments are later reduced as constant conditions by labels 1 and
                // 0; the third is passed on as the property name.
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ParamByRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.HasAdditionalParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.PropNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Lazily computes "ParamByRef or HasAdditionalParams": flatmap passes the ParamByRef value
        /// to call label 1, which consults HasAdditionalParams through label 0 only when the first
        /// value is FALSE. If that disjunction is FALSE, or the IsReflectionHelperActive function
        /// returns FALSE, the result is TRUE. Otherwise it applies AddGetSetPropertyMapping of the
        /// renamings table to (CurrentModuleName, PropName, TRUE) and returns that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            // Precedence: the first ternary yields either FALSE or the helper-active result, and
            // its head decides the second ternary. Example: with ParamByRef FALSE,
            // HasAdditionalParams TRUE and the helper active, the mapping call runs; with both
            // conditions FALSE, TRUE is returned and no mapping is added.
            return (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ParamByRefSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsReflectionHelperActiveSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.AddGetSetPropertyMappingSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ReflectionHelperRenamingsTableSymbol)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CurrentModuleNameSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.PropNameSymbol).crossCons(((Sexp)Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Continuation for label 1, applied to each element of the ParamByRef value. A symbolic
        /// value cannot be decided at this point and raises UnknownErrorException. FALSE defers to
        /// the HasAdditionalParams value through label 0. Any other constant is returned as the
        /// truthy result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                // state carries (env, globals) from EvaluateLoop, so the second condition is read
                // from the same environment that holds the bound operands.
                return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.HasAdditionalParamsSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Continuation for label 0: rejects symbolic values with the same exception and otherwise
        /// passes the constant through, FALSE included, so the disjunction ends with the second
        /// operand's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceBooleanCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Binder for id 0, which takes exactly four arguments bound in order to ObjectSymbol,
        /// IdNameSymbol, ExprSymbol and TheValueSymbol. For (o i e v) each name gets the matching
        /// element; any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4)
            {
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TheValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds a key with StringAppend from three parts: the complete name of the object's type
        /// (GetOnlyType of Object, then GetCompleteName from the symbol table), DotSeparator, and
        /// IdName. It asks HashMultiElemIncludes about (IsPropValueByRef value, key,
        /// PropertiesTable). On FALSE it returns ForceType(GetOnlyType(Expr), TheValue); otherwise
        /// it returns ResultArrow applied to MakeParamByRef(TheValue, GetOnlyType(Expr), FALSE).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubstitution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
        {
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IsPropValueByRefSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetOnlyTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ObjectSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp)UpgradeAtomTable.DotSeparator).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.IdNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.PropertiesTableSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ForceTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetOnlyTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TheValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.MakeParamByRefSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.TheValueSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.GetOnlyTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Re-entry point for the promises and internal functions created in this class, with label
        /// selecting the step. Labels 4, 3 and 2 are promises whose state is (exp, frame, env,
        /// globals) and which ignore arg. Labels 1 and 0 are flatmap functions whose state is (env,
        /// globals) and whose arg is the stream element. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 4:
                    // Each promise step tests one name and lazily chains to the next lower label,
                    // so 4, 3, 2 produce the remaining alternatives in order, each interleaved
                    // with the ones after it.
                    result = MatchThenKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 3:
                    result = MatchArrowKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 2:
                    // Label 2 is the final alternative and creates no further promise.
                    result = MatchElseKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    // Label 1 receives the ParamByRef element as arg and may chain to label 0
                    // itself.
                    result = ReduceConditionValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 0:
                    result = ReduceBooleanCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// The environment is handed to ClosureAtom and used later by apply; the globals argument
        /// is not stored.
        /// </summary>
        public SpecialFormClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Selects the form apply runs: 3 item type test, 2 type rewrite by path and method, 1
        /// property mapping condition, 0 by-ref or forced value. It is set at construction and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Runs the binder for closureid on args. If the binder returns a frame, the body runs in
        /// the closure's environment extended by that frame and its value is returned. Example: id
        /// 2 with args (p m t) binds three names and returns EvaluateTernary's result; with (p m)
        /// the binder returns the empty stream and the fallback below decides.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindResult = null;
            switch (closureid)
            {
                case 3:
                    if ((bindResult = BindSingleOperand(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The binder's frame is taken back with getHead() and cast to Frame before
                        // being adjoined, so each binder must return a frame on success.
                        result = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()), globals);
                    }
                    break;
                case 2:
                    if ((bindResult = BindThreeOperands(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateTernary(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()), globals);
                    }
                    break;
                case 1:
                    if ((bindResult = BindConditionOperands(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((bindResult = BindFourOperands(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        result = EvaluateSubstitution(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindResult.getHead()), globals);
                    }
                    break;
            }
            // Arity mismatch fallback: when exp is CallXOperatorSymbol the result is the empty
            // stream; any other symbol atom is returned as is; anything else raises
            // OutOfTheLanguageException. An id outside 0 to 3 leaves bindResult null, skips this
            // block, and returns null.
            if (bindResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq.SymbolRegistry.CallXOperatorSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same form to another environment; globals is passed as null because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure4(closureid, env, null);
        }
    }
}

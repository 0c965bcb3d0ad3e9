/*
 * Implements four procedures in one closure type, chosen by closureid: one returns its argument,
 * one rewrites an arithmetic expression, and two build a print form and a line-input form. apply
 * first matches the argument list with a chain of Match* methods. Each chain returns either a
 * Frame of bindings or KStream.theEmptyStream on failure. apply then runs the matching Eval* body
 * in this.env adjoined with the first frame. When exp is SymbolCatalog.CallxOperator, the body is
 * deferred through flatmap, and multi-step matchers also continue through flatmap or interleave;
 * each such continuation returns through call with an integer label picking the next step.
 */
using System;
using ExtractedDesignInfoFeeder;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    /// <summary>
    /// The Eval* bodies produce results by applying procedures looked up in the environment by
    /// SymbolCatalog keys. Two of them cache an argument list in a static VbNameMappings field on
    /// first use. call hands each adjoined environment through the static
    /// InternalFunction.addjoinresult before using it.
    /// </summary>
    [System.Serializable()]
    public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only an argument list of exactly one element: exp must not be Compound.nil and
        /// its cdr must be. The element is bound to SymbolCatalog.Expr in a fresh frame that starts
        /// from PairFrame.nil. apply adjoins that frame to this.env before EvalIdentity reads Expr
        /// back. For (a) the result is a frame with Expr = a; for () or (a b) it is theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The frame itself is the success value; every matcher here returns a Frame where
                // a Flowable is expected, and callers tell success from failure by comparing
                // against theEmptyStream.
                return cframe;
            }
            else {
                // theEmptyStream is the failure signal used by every matcher in this class; apply
                // and SimplifyArith test for it to decide whether a pattern matched.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the argument unchanged: Expr is the only binding MatchIdentityArgs makes, so
        /// this is the whole result for closureid 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIdentity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.Expr);
        }
        
        /// <summary>
        /// Uses the same one-element check as the identity matcher, but passes the element on to
        /// MatchArithExpr instead of binding it directly, so the match can yield more than one
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArithArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The arithmetic match starts from the empty frame created above.
                return MatchArithExpr(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Produces two alternative frames for one expression. The first comes from
        /// MatchArithParen, which binds Expr to the single operand of a ColonParen form; the second
        /// binds Expr to exp itself. So (ColonParen e) can match with Expr = e or with Expr =
        /// (ColonParen e), while any other shape matches only the second way. apply and call use
        /// the head of the combined stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArithExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the incoming frame, so the fallback alternative starts from the same bindings
            // as the paren attempt, not from anything that attempt added.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame lexp1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_1 = null;
            res1_1 = MatchArithParen((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp))), cframe, env, globals);
            // interleave merges the paren alternatives with the fallback. The fallback is a
            // GenericPromise with label 7, which call routes to BindArithExpr. The state array
            // order (exp, frame, env, globals) must match what call's case 7 reads.
            return res1_1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {
                        exp,
                        lexp1,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Fallback alternative for MatchArithExpr: binds Expr to the whole expression whatever its
        /// shape, so this step always yields a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArithExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// The result of wfeFunctorCheckExpression replaces exp. A non-null result is cast to
        /// Compound, and its cdr (the operand list after the head) is matched. A null result gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArithParen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)) {
                return MatchArithParenOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A paren form must carry exactly one operand, which is bound to Expr. So (ColonParen a b)
        /// fails here, and only MatchArithExpr's fallback alternative remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArithParenOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The arithmetic body is exactly SimplifyArith, run in the environment that holds Expr.
        /// call's label 8 reaches it the same way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArith(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SimplifyArith(env, globals);
        }
        
        /// <summary>
        /// Rewrites one expression by trying six patterns in a fixed order and returning on the
        /// first that does not give theEmptyStream. With a and b as operands: (ColonParen
        /// (ColonPlus a b)) and (ColonParen (ColonMinus a b)) come back whole. (ColonPlus a b) and
        /// (ColonMinus a b) are passed to the ColonParen binding. (ColonParen x) for any other x
        /// returns x, removing one layer. Anything else is returned as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SimplifyArith(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Expr is first passed to the procedure bound to CiArithRules, and only the head of
            // the resulting stream is examined; the patterns below test that result, not the raw
            // argument.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp l164369 = env.lookupVariable(SymbolCatalog.CiArithRules).apply((env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Each attempt below starts from this same empty frame. The matchers add bindings only
            // once their pattern has fully matched, so a failed attempt leaves nothing behind for
            // the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Paren-wrapped sums and differences are tried before the bare forms and before the
            // plain paren case. If MatchParen ran first, (ColonParen (ColonPlus a b)) would match
            // it and come back as (ColonPlus a b), without its parentheses.
            if (((result = MatchParenPlus(l164369, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // result.getHead() is the first frame of the match; adjoining it makes R visible
                // to lookupVariable. BindParenPlus bound R to the full parenthesized form, so the
                // input is returned unchanged.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return env.lookupVariable(SymbolCatalog.R);
            }
            else {
                // Handles a parenthesized difference the same way as the branch above; R is the
                // whole (ColonParen (ColonMinus a b)) form.
                if (((result = MatchParenMinus(l164369, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                    return env.lookupVariable(SymbolCatalog.R);
                }
                else {
                    // A bare two-operand sum: BindPlus bound R to the whole (ColonPlus a b).
                    if (((result = MatchPlus(l164369, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                        // R is not returned directly: it is passed as the one-element list (R) to
                        // the procedure bound to ColonParen, and that result is returned.
                        return env.lookupVariable(SymbolCatalog.ColonParen).apply((env.lookupVariable(SymbolCatalog.R).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else {
                        // A bare two-operand difference, handled like the bare sum, with R bound
                        // by BindMinus.
                        if (((result = MatchMinus(l164369, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                            return env.lookupVariable(SymbolCatalog.ColonParen).apply((env.lookupVariable(SymbolCatalog.R).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                        }
                        else {
                            // Reached only when the expression is not a two-operand sum or
                            // difference, with or without one paren layer. X is the single operand
                            // of a ColonParen form, so (ColonParen 5) gives 5. (ColonParen
                            // (ColonParen y)) gives (ColonParen y), since only one layer is
                            // removed per call.
                            if (((result = MatchParen(l164369, f, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                                return env.lookupVariable(SymbolCatalog.X);
                            }
                            else {
                                // MatchOther binds Other to the expression whatever it is, so this
                                // is the catch-all. A three-operand (ColonPlus a b c) or any atom
                                // ends up here and is returned unchanged.
                                if (((result = MatchOther(l164369, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                                    return env.lookupVariable(SymbolCatalog.Other);
                                }
                                else {
                                    
                                    // Reached only if MatchOther returns theEmptyStream. The
                                    // exception carries VbNameMappings.MatchCaseText as its
                                    // argument.
                                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbNameMappings.MatchCaseText);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches anything: binds Other to expr in the given frame and returns that frame.
        /// SimplifyArith passes PairFrame.nil here, the same empty frame as f.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOther(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Other, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// The head must be ColonParen, and the operands go to MatchParenOperand, which binds X
        /// rather than Expr. This is the unwrap case of SimplifyArith.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)) {
                return MatchParenOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one operand is required, and it is bound to X. The operand's own shape is not
        /// checked, which is why SimplifyArith tries this case after the sum and difference cases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a bare (ColonMinus a b) and binds R to the whole expression. The operator and
        /// operand checks return the frame unchanged on success; the binding happens afterwards in
        /// a flatmap step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_2 = null;
            res1_2 = MatchMinusOperator((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp))), cframe, env, globals);
            // Label 6 sends each frame from MatchMinusOperator to BindMinus through call. R
            // receives the captured original exp, not the operand list. state holds exp, env and
            // globals in the order call's case 6 reads them.
            return res1_2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Binds R to the expression captured when the flatmap was set up; cframe is the frame that
        /// reached call through its arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Requires ColonMinus as the head, then checks the operand list. A ColonParen wrapper is
        /// not accepted here, so (ColonParen (ColonMinus a b)) fails and is left to
        /// MatchParenMinus.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)) {
                return MatchMinusOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks only that there are exactly two operands and returns cframe unchanged; the
        /// operands themselves are neither bound nor inspected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: operands (a b) pass, while (a) or (a b c) fail, so (ColonMinus a b c) does
            // not count as a difference for SimplifyArith.
            if ((((exp.Length() == 2)
                        && (exp = exp.cdr) != null)
                        && (exp = exp.cdr) != null)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as MatchMinus for ColonPlus: MatchPlusOperator checks the head and the
        /// operand count, then a flatmap step with label 5 binds R to the whole (ColonPlus a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_3 = null;
            res1_3 = MatchPlusOperator((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp))), cframe, env, globals);
            // state holds exp, env and globals, the order call's case 5 reads them in.
            return res1_3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Works like BindMinus but is reached through label 5; R is the full sum form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// The head must be ColonPlus; a null from wfeFunctorCheckExpression gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus)) != null)) {
                return MatchPlusOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands are required and none are bound; (ColonPlus a) and (ColonPlus a b
        /// c) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp.Length() == 2)
                        && (exp = exp.cdr) != null)
                        && (exp = exp.cdr) != null)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches (ColonParen (ColonMinus a b)) by going down three levels: a paren head, a single
        /// operand, then a minus head with two operands. On success, flatmap label 4 binds R to the
        /// outer form, parentheses included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenMinus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_4 = null;
            res1_4 = MatchParenMinusOuter((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp))), cframe, env, globals);
            // exp here is the outer parenthesized expression, and that is what BindParenMinus
            // binds. The state order (exp, env, globals) matches call's case 4.
            return res1_4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Binds R to the paren-wrapped difference; SimplifyArith returns R directly, so this case
        /// leaves the input unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParenMinus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// First level: the head must be ColonParen, and its operand list is handed to
        /// MatchParenMinusInner.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenMinusOuter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)) {
                return MatchParenMinusInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second level: the paren must hold exactly one operand, which is then tested as a
        /// ColonMinus form. (ColonParen (ColonMinus a b) c) fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenMinusInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchParenMinusOperator(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Third level: the inner operand's head must be ColonMinus.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenMinusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonMinus)) != null)) {
                return MatchParenMinusOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last level: the difference needs exactly two operands. None are bound, and cframe is
        /// returned as the success value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenMinusOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp.Length() == 2)
                        && (exp = exp.cdr) != null)
                        && (exp = exp.cdr) != null)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A paren-wrapped sum, built like MatchParenMinus but checking ColonPlus at the third
        /// level and binding R through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_5 = null;
            res1_5 = MatchParenPlusOuter((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp))), cframe, env, globals);
            // Label 3 routes each matched frame to BindParenPlus via call; state holds the outer
            // exp, env and globals.
            return res1_5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Binds R to (ColonParen (ColonPlus a b)) as a whole, which SimplifyArith then returns
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParenPlus(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// First level: the head must be ColonParen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOuter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonParen)) != null)) {
                return MatchParenPlusInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second level: the paren must hold exactly one operand, which is passed on as a candidate
        /// sum.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchParenPlusOperator(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Third level: the candidate's head must be ColonPlus.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ColonPlus)) != null)) {
                return MatchParenPlusOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last level: exactly two summands are required. For example, (ColonParen (ColonPlus a b
        /// c)) fails here and falls through to MatchParen in SimplifyArith, which strips the paren.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp.Length() == 2)
                        && (exp = exp.cdr) != null)
                        && (exp = exp.cdr) != null)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry matcher for the print form. The argument list must hold exactly one element of the
        /// shape (AmpPrint n (AmpPrintItem item) (AmpNewLine)), with n a Fixnum. A full match
        /// yields a frame binding Number and Item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrintArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchAmpPrint(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the AmpPrint head and passes its operand list on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpPrint(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrint)) != null)) {
                return MatchAmpPrintOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Consumes the operand list from left to right: a Fixnum for Number, then an AmpPrintItem
        /// form, then, through flatmap label 1, the rest, which must be exactly one AmpNewLine
        /// form. For (AmpPrint 1 (AmpPrintItem x) (AmpNewLine)) the frame ends with Number = 1 and
        /// Item = x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpPrintOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // isType makes the Fixnum test using env and globals. A non-Fixnum first operand, or
            // no operands at all, fails the match before anything is bound.
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Step past the number so the next test sees the print item.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // An item must follow the number; (AmpPrint 1) with nothing after it gives
            // theEmptyStream.
            if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1_6 = null;
                res1_6 = MatchAmpPrintItem(exp.car, cframe, env, globals);
                // exp.cdr, the operands after the item, is captured so that call's case 1 can
                // check it with MatchNewLineArgs against each frame from the item match. A missing
                // or extra trailing operand makes that check fail.
                return res1_6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the other *Args matchers, this one continues a frame it is given instead of
        /// starting from PairFrame.nil, since it runs as the last step of the print match. The list
        /// must hold exactly one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewLineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchAmpNewLine(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The element must be an AmpNewLine form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpNewLine(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNewLine)) != null)) {
                return MatchAmpNewLineOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// AmpNewLine takes no operands: only an empty operand list succeeds, and no binding is
        /// added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpNewLineOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The item must be wrapped in an AmpPrintItem form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpPrintItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPrintItem)) != null)) {
                return MatchAmpPrintItemOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// An AmpPrintItem form holds exactly one operand, which is bound to Item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpPrintItemOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the print result from Number and Item by nesting applications of environment
        /// procedures. First s = StringAppend(FileStreamFieldText, NumberToString(Number)). Then
        /// target = ColonDot(ColonId(s), ColonId(WriteLineName)). The result is ColonCall(target,
        /// ArrowRes(Item)). Each argument list is formed with crossCons ending in Compound.nil, so
        /// each procedure receives its arguments in the order listed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The one-element argument list for ColonId is cached in
            // VbNameMappings.PendingCompound44. The first call builds Compound(WriteLineName,
            // nil), and later calls pass that same object.
            return env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply((VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply((env.lookupVariable(SymbolCatalog.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound44 != null) ? VbNameMappings.PendingCompound44 : (VbNameMappings.PendingCompound44 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.WriteLineName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.Item).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry matcher for line input: the argument list must hold exactly one element of the
        /// shape (AmpLineInp n var), with n a Fixnum. A match binds Number and Var.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineInputArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) (exp) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchAmpLineInp(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The head must be AmpLineInp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpLineInp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLineInp)) != null)) {
                return MatchAmpLineInpOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// All tests and bindings sit in one short-circuit &amp;&amp; chain. The operand count and
        /// the Fixnum test run first; only after they pass do the embedded assignments bind Number
        /// to the first operand and Var to the second. The != null comparisons are how those
        /// assignments take part in the chain. For (3 v) the frame gets Number = 3 and Var = v; (v
        /// 3) or (3) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpLineInpOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((((((exp.Length() == 2)
                        && Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Fixnum, exp.car, env, globals))
                        && (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))) != null)
                        && (exp = exp.cdr) != null)
                        && (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Var, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))) != null)
                        && (exp = exp.cdr) != null)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds an assignment from Number and Var. First target =
        /// ColonDot(ColonId(StringAppend(FileStreamFieldText, NumberToString(Number))),
        /// ColonId(ReadLineName)). The result is ColonEq(ArrowRes(Var), ColonCall(target)). Unlike
        /// EvalPrint, ColonCall receives only the target, with no second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLineInput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // VbNameMappings.PendingCompound47 caches the (ReadLineName) argument list on first
            // use, just as EvalPrint caches its WriteLineName list.
            return env.lookupVariable(SymbolCatalog.ColonEq).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply((env.lookupVariable(SymbolCatalog.Var).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply((VbNameMappings.FileStreamFieldText.crossCons(env.lookupVariable(SymbolCatalog.NumberToString).apply((env.lookupVariable(SymbolCatalog.Number).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(((VbNameMappings.PendingCompound47 != null) ? VbNameMappings.PendingCompound47 : (VbNameMappings.PendingCompound47 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.ReadLineName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Continuation entry for every GenericInternalFunction and GenericPromise created in this
        /// class. label selects the step, and state is the array captured when the continuation was
        /// created. Labels 6, 5, 4, 3 and 1 cast arg itself to a Frame, while 8, 2 and 0 take the
        /// frame from arg.getHead(). A label not listed leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 8:
                    // Labels 8, 2 and 0 are the deferred bodies from apply's CallxOperator
                    // branches. Each adjoins the matched frame to this.env, stores the new
                    // environment in the static InternalFunction.addjoinresult, and passes it on
                    // at once, with globals from state[0].
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.EvalArith(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Label 7 is MatchArithExpr's fallback alternative; all four parameters come from
                // state, in the order MatchArithExpr stored them.
                case 7:
                    result = this.BindArithExpr(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                // Labels 6 to 3 bind R in the frame flatmap provides, using the expression
                // captured in state[0].
                case 6:
                    result = this.BindMinus(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    result = this.BindPlus(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    result = this.BindParenMinus(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    result = this.BindParenPlus(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.EvalPrint(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Label 1 finishes the print match: state[0] is the operand list left after the
                // print item, and it is checked against the frame in arg.
                case 1:
                    result = this.MatchNewLineArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.EvalLineInput(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// Closures ID
        public int closureid = 0;
        
        /// <summary>
        /// cid selects which procedure apply runs. env goes to the base constructor, and apply and
        /// call read it back as this.env.
        /// </summary>
        public ExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the pattern for closureid. The body then either runs at once in
        /// this.env plus the first matched frame, or, when exp is the CallxOperator symbol,
        /// tempStream is returned flatmapped with the body's call label. exp matters otherwise only
        /// when matching fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempStream = null;
            // Ids: 3 returns the argument, 2 is arithmetic, 1 is print and 0 is line input. Any
            // other id leaves tempStream and result null, so null is returned.
            switch (this.closureid) {
                // The identity case does not check exp for CallxOperator; it always evaluates at
                // once.
                case 3:
                    if (((tempStream = this.MatchIdentityArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.EvalIdentity(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempStream.getHead()))), globals);
                    }
                    break;
                case 2:
                    if (((tempStream = this.MatchArithArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Reference comparison: only the CallxOperator symbol object itself takes
                        // the deferred path.
                        if (((object) exp != (object) SymbolCatalog.CallxOperator)) {
                            result = this.EvalArith(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempStream.getHead()))), globals);
                        }
                        else {
                            // Deferred path: label 8 makes call adjoin the frame and run
                            // EvalArith. Only globals is captured, because call uses this.env for
                            // the environment.
                            result = tempStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    if (((tempStream = this.MatchPrintArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (((object) exp != (object) SymbolCatalog.CallxOperator)) {
                            result = this.EvalPrint(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempStream.getHead()))), globals);
                        }
                        else {
                            // Label 2 runs EvalPrint in the same deferred way.
                            result = tempStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    if (((tempStream = this.MatchLineInputArgs(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (((object) exp != (object) SymbolCatalog.CallxOperator)) {
                            result = this.EvalLineInput(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tempStream.getHead()))), globals);
                        }
                        else {
                            // Label 0 runs EvalLineInput in the same deferred way.
                            result = tempStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                            globals}));
                        }
                    }
                    break;
            }
            // Failure handling for whichever case's matcher returned theEmptyStream.
            if (((object) tempStream == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Under CallxOperator, a failed match is reported as an empty stream rather than
                // as an exception.
                if (((object) exp == (object) SymbolCatalog.CallxOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Otherwise a symbol exp becomes the result: if the arguments do not match,
                    // the call returns someSymbol itself.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Any other exp turns a failed match into an OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// Returns a new atom of the same type bound to the given environment
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // A copy keeps closureid but takes the new environment; null is passed for globals.
            return new ExpressionClosure(this.closureid, env, null);
        }
    }
}

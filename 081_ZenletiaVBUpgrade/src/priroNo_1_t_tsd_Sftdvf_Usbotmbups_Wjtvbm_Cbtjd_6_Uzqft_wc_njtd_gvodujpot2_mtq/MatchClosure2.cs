/*
 * Runs one of four pattern tests over an s-expression argument list, chosen by closureid in apply.
 * Each test walks the list through a chain of Match methods that check list length, forms accepted
 * by WfeHelper and identifier types. It binds the matched parts into a Frame and keeps that frame
 * only if a procedure looked up in the environment, extended with the frame, accepts it. A failed
 * step at any point yields KStream.theEmptyStream. Stream continuations are
 * GenericInternalFunction or GenericPromise objects that carry a numeric label and a state array,
 * and call dispatches them back to the method for that step.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
    /// <summary>
    /// The closure holds only closureid and the environment given to the base ClosureAtom. call
    /// reads that inherited env field, so frames adjoined in continuations extend the environment
    /// the closure was built or copied with, not an environment carried in state.
    /// </summary>
    [System.Serializable]
    public class MatchClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for closureid 3. It starts from the empty PairFrame and accepts only a one-element
        /// argument list, passing its sole element on; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is non-nil and its cdr is nil. For (a)
            // matching continues with a, while () or (a b) fall through to the empty stream. The
            // same one-element check recurs throughout the class.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchFunctorExpression (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression for CallAtom rejects exp. A non-null result is
        /// cast to Compound, and its cdr is matched by MatchTypedArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            // exp is overwritten with the checker's result, so the cast below acts on what the
            // checker returned rather than on the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null)
                return MatchTypedArgument (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects exactly two operands. The first must satisfy AMHelper.isType for
        /// UcaseOrLcaseIdentifier and is then dropped without being bound; the second goes on to
        /// MatchFunctorArgs. An empty list, a failed type test, or one or three operands give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbols.UcaseOrLcaseIdentifier, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the identifier is dropped, exactly one operand must remain. With one operand
            // in total exp is nil here; with three, exp.cdr is non-nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchFunctorArgs (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same check as MatchFunctorExpression but for ParamListAtom; the cdr of the accepted form
        /// goes to MatchSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null)
                return MatchSingleArgument (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a parameter list with exactly one entry. BindArgument binds that entry to
        /// TypeNameCall, and ApplyMatchResult validates the resulting frame. For params (t), the
        /// frame binding TypeNameCall to t is tested; for () or (t u), nothing is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return ApplyMatchResult (BindArgument (exp.car, cframe, env, globals), env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs LookupMatchProcedure in env extended with the candidate frame, so the procedure can
        /// see TypeNameCall. An empty result rejects the frame. A single-value result keeps the
        /// frame unless that value is Globals.FALSE. A longer result stream is flatmapped through
        /// call label 7, which yields the frame once for every non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            // An empty stream here means an earlier step already failed, so no lookup is
            // attempted.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable processresult = null;
            // matchresult is cast to Frame; on this path it is the frame BindArgument returned
            // from addBinding.
            processresult = LookupMatchProcedure (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            // A single-value result is compared by reference with Globals.FALSE, so any other
            // single value keeps the frame, not only TRUE.
            if (processresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (processresult.isSingletonStream())
                if (processresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    processresult = matchresult;
                else
                    processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                processresult = processresult.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
            return processresult;
        }
        
        /// <summary>
        /// Looks up the procedure bound to IsVbaTypenamePattern and applies it to a one-element
        /// list holding the value of TypeNameCall, with null as the expression argument.
        /// TypeNameCall comes from the frame that ApplyMatchResult adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(LispSymbols.IsVbaTypenamePattern).apply(env.lookupVariable(LispSymbols.TypeNameCall).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Returns the frame produced by cframe.addBinding, with TypeNameCall bound to the
        /// unevaluated exp. This frame is the candidate that ApplyMatchResult tests.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding(new Binding(LispSymbols.TypeNameCall, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result for an accepted id 3 match. The value does not depend on env, so any accepted
        /// frame gives TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueForFirst (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Entry for closureid 2: a one-element argument list whose element goes to
        /// MatchSecondFunctor, starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchSecondFunctor (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// CallAtom check as in MatchFunctorExpression; the operands go to MatchSecondArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null)
                return MatchSecondArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unlike the id 3 and id 0 paths, the first operand is not type-checked. It is bound to
        /// TypeName and tested by ApplySecondMatch. Each frame that survives goes to call label 5
        /// together with the remaining operands, and MatchSecondList continues from that frame. An
        /// empty operand list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            // The state order (rest of operands, env, globals) must agree with the casts in call
            // case 5.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                return ApplySecondMatch (BindFirstValue (exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reached from call case 5 with a frame that already binds TypeName. The remaining
        /// operands must be exactly one item, which goes to the ParamListAtom check. Operands (n p)
        /// leave (p) here and continue with p; operands (n) leave () and the match ends empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchSecondFunctorArgs (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// ParamListAtom check; the cdr of the accepted form goes to BindSecondArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctorArgs (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null)
                return BindSecondArgument (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a one-entry parameter list and adds P, bound to that entry, to the frame that
        /// carries TypeName. No test procedure runs on P, so this frame is the final result of the
        /// id 2 match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Binding(LispSymbols.P, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same filtering as ApplyMatchResult, but it uses LookupSecondProcedure and continuation
        /// label 4. The frame it keeps binds only TypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable processresult = null;
            processresult = LookupSecondProcedure (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (processresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (processresult.isSingletonStream())
                if (processresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    processresult = matchresult;
                else
                    processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                processresult = processresult.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
            return processresult;
        }
        
        /// <summary>
        /// Applies EqualP to two values. The first is the result of applying, to TypeName, the
        /// procedure that MUtils.the_sexecuting returns for GetCompleteName and the SymbolTableData
        /// value. The second is ConversionConstants.TypeNameFunctionName. The id 2 match therefore
        /// requires the name computed from the first operand to equal that constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSecondProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(LispSymbols.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(ConversionConstants.TypeNameFunctionName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds the first call operand, unevaluated, to TypeName in the frame returned by
        /// addBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding(new Binding(LispSymbols.TypeName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result for an accepted id 2 match; the value does not depend on env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueForSecond (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Entry for closureid 1. Any one-element argument list is accepted without a shape check,
        /// and its element is bound to Expr. Other lengths give the empty stream, which sends apply
        /// to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameOfSingle (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Binding(LispSymbols.Expr, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Result for id 1 whatever Expr holds. apply calls it in both modes, including when exp is
        /// Callxoperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Entry for closureid 0: a one-element argument list whose element MatchThirdValue tries
        /// against two alternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchThirdValue (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first alternative binds the whole element to S and keeps the frame if the StringP
        /// procedure accepts S. The second alternative checks the call shape from MatchThirdFunctor
        /// on and is built later through a GenericPromise with label 2. interleave merges the two,
        /// so each alternative can contribute frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            // tmp1 keeps the incoming frame for the promise's state, so the second alternative
            // starts from that frame rather than from the one BindFourthValue returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable normalarg = null;
            normalarg = ApplyFourthMatch (BindFourthValue (exp, cframe, env, globals), env, globals);
            // The state order (exp, tmp1, env, globals) must match the casts in call case 2.
            return normalarg.interleave(new GenericPromise(this, 2, new object[] { exp, tmp1, env, globals }));
        }
        
        /// <summary>
        /// Target of the promise created in MatchThirdValue; it forwards to MatchThirdFunctor
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdDelegate (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp1, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return MatchThirdFunctor (exp, tmp1, env, globals);
        }
        
        /// <summary>
        /// CallAtom check as in MatchFunctorExpression, feeding MatchThirdArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAtom)) != null)
                return MatchThirdArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same two-operand rule as MatchTypedArgument. The first operand must be an
        /// UcaseOrLcaseIdentifier and is not bound; the second goes to MatchThirdFunctorArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(LispSymbols.UcaseOrLcaseIdentifier, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return MatchThirdFunctorArgs (exp.car, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// ParamListAtom check; the cdr of the accepted form goes to MatchThirdList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctorArgs (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAtom)) != null)
                return MatchThirdList (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A one-entry parameter list is bound to TypeName by BindThirdValue and tested by
        /// ApplyThirdMatch; other lengths give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                return ApplyThirdMatch (BindThirdValue (exp.car, cframe, env, globals), env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same filtering as ApplyMatchResult, using LookupThirdProcedure and continuation label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable processresult = null;
            processresult = LookupThirdProcedure (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (processresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (processresult.isSingletonStream())
                if (processresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    processresult = matchresult;
                else
                    processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                processresult = processresult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
            return processresult;
        }
        
        /// <summary>
        /// Applies StringP to the TypeName value supplied by the adjoined frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupThirdProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the parameter entry to TypeName, the same symbol BindFirstValue uses but on the id
        /// 0 path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding(new Binding(LispSymbols.TypeName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Filtering for the first alternative of MatchThirdValue, using LookupFourthProcedure and
        /// continuation label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthMatch (Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable processresult = null;
            processresult = LookupFourthProcedure (env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (processresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else if (processresult.isSingletonStream())
                if (processresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    processresult = matchresult;
                else
                    processresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
                processresult = processresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
            return processresult;
        }
        
        /// <summary>
        /// Applies StringP to the S value bound by BindFourthValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFourthProcedure (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return env.lookupVariable(LispSymbols.StringP).apply(env.lookupVariable(LispSymbols.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the whole element to S without a shape check, so every one-element argument
        /// reaches the StringP test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            cframe = cframe.addBinding(new Binding(LispSymbols.S, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result for an accepted id 0 match from either alternative; the value does not depend on
        /// env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueForThird (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
        /// in this class. label picks the step, and state holds the values captured when the object
        /// was created. Labels 8, 6 and 3 finish ids 3, 2 and 0 in Callxoperator mode. Labels 7, 4,
        /// 1 and 0 filter a multi-value test result. Label 5 resumes the id 2 match, and label 2
        /// builds the deferred id 0 alternative. Any other label returns null.
        /// </summary>
        override public Flowable call(int label, object[] state, Sexp arg) {
            Flowable finalPredicateFlowable = null;
            switch (label) {
                case 8:
                    // Takes the head of arg as the matched frame and adjoins it to the closure's
                    // env field rather than to an env from state. The result is stored in
                    // InternalFunction.addjoinresult and read back at once; state[0] is the
                    // globals saved by apply.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    finalPredicateFlowable = ReturnTrueForFirst(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Each value of a multi-value test result arrives here. Any value other than
                // Globals.FALSE yields the candidate frame saved in state[0], and FALSE yields the
                // empty stream. Labels 4, 1 and 0 repeat this for the other Apply methods.
                case 7:
                    if (arg != Globals.FALSE) finalPredicateFlowable = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    finalPredicateFlowable = ReturnTrueForSecond(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // arg is a frame that passed the TypeName test, and state[0] holds the operands
                // after the first, so the match resumes on them with that frame.
                case 5:
                    finalPredicateFlowable = MatchSecondList((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals) state[2]);
                    break;

                case 4:
                    if (arg != Globals.FALSE) finalPredicateFlowable = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    finalPredicateFlowable = ReturnTrueForThird(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Builds the second alternative of MatchThirdValue when the interleaved stream
                // reaches it, from the exp and frame saved when the promise was created.
                case 2:
                    finalPredicateFlowable = MatchThirdDelegate((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals)state[3]);
                    break;
                    
                case 1:
                    if (arg != Globals.FALSE) finalPredicateFlowable = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;

                case 0:
                    if (arg != Globals.FALSE) finalPredicateFlowable = (Flowable)state[0];
                    else return KStream.theEmptyStream;
                    break;
            }
            return finalPredicateFlowable;
        }
    /// <summary>
    /// Selects which pattern apply runs (3, 2, 1 or 0); getcopy carries it over to the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Passes env to ClosureAtom, whose env field the match methods and call read, and records cid.
    /// </summary>
    public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base (env)
        {
            closureid = cid;
        }
        /// <summary>
        /// exp acts as a mode switch. When it is Callxoperator, every matched frame is mapped
        /// through call and the result is a stream; otherwise only the first frame is used and one
        /// value is returned. An id outside 0 to 3 matches no case, leaves argsflow and res null,
        /// and returns null.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable argsflow = null;
            switch (closureid)
            {
                // ReturnTrueForFirst receives env extended with the first frame only, so one
                // accepted frame is enough for TRUE.
                case 3: argsflow = MatchHead(args, env, globals);
                    if (argsflow != KStream.theEmptyStream)
                {
                    // Reference comparison with the Callxoperator symbol. In that mode each frame
                    // goes through call label 8, with globals in state[0].
                    if (exp != LispSymbols.Callxoperator)
                        res = ReturnTrueForFirst(env.adjoin((Frame)argsflow.getHead()), globals);
                    else
                        res = argsflow.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
                }
                    break;
                case 2: argsflow = MatchSecondHead(args, env, globals);
                    if (argsflow != KStream.theEmptyStream)
                {
                    if (exp != LispSymbols.Callxoperator)
                        res = ReturnTrueForSecond(env.adjoin((Frame)argsflow.getHead()), globals);
                    else
                        res = argsflow.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                }
                    break;
                // Id 1 has no Callxoperator branch, so a one-element argument gives FALSE in both
                // modes.
                case 1: argsflow = BindFrameOfSingle(args, env, globals);
                    if (argsflow != KStream.theEmptyStream)
                    res = ReturnFalse(env.adjoin((Frame)argsflow.getHead()), globals);
                    break;
                case 0: argsflow = MatchThirdHead(args, env, globals);
                    if (argsflow != KStream.theEmptyStream)
                    {
                        if (exp != LispSymbols.Callxoperator)
                            res = ReturnTrueForThird(env.adjoin((Frame)argsflow.getHead()), globals);
                        else
                            res = argsflow.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                    break;
            }
            // Fallback when the chosen pattern produced no frame. In Callxoperator mode the result
            // is the empty stream. Otherwise a SymbolAtom exp is returned as the value, and any
            // other exp raises OutOfTheLanguageException carrying exp.
            if (argsflow == KStream.theEmptyStream)
            {
                if (exp == LispSymbols.Callxoperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                if (exp is SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
        /// <summary>
        /// Returns a new closure with the same closureid bound to the given env, so the copy runs
        /// the same pattern against that environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure2(closureid, env, null);
        }
    }
}

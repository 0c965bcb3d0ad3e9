/*
 * Evaluates parts of a conditional over type facts. Each Test or Evaluate method looks up values
 * bound in the environment, computes an expression from them and runs it through a Match filter. A
 * non-empty match becomes Globals.TRUE and an empty one becomes Globals.FALSE. The Match methods
 * return the incoming frame when the check accepts the expression, and KStream.theEmptyStream
 * otherwise. The AndStepDelayed methods chain these tests: a constant other than FALSE is returned
 * at once, while FALSE triggers the next test, whose result flatmap feeds into a
 * GenericInternalFunction continuation built on this atom. Symbolic arguments throw
 * UnknownErrorException in every step and Reduce method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
namespace Zenletia.VBUpgrade.Closures22 {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    public partial class CondAtom : ClosureAtom {
        /// <summary>
        /// Takes the first element of the Exp2Type binding and asks whether it is a numeric type.
        /// The match starts from the empty frame PairFrame.nil, so no earlier bindings take part.
        /// </summary>
        public Flowable TestHeadNonEmpty(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.Exp2Type).getHead();
            Flowable matched = null;
            // Any result other than the empty stream counts as success. A matched frame is reduced
            // to the TRUE constant, and its bindings are not passed on.
            if((matched = MatchTypeFilter(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Filter step: on success it returns cframe unchanged and adds no bindings; on failure it
        /// returns the empty stream, which callers test for by reference.
        /// </summary>
        public Flowable MatchTypeFilter(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Final reducer for a chain. A symbolic condition cannot be decided here and throws. FALSE
        /// comes back as Globals.FALSE, and any other constant is returned as is, so a non-FALSE
        /// value keeps its own identity rather than becoming TRUE.
        /// </summary>
        public Flowable ReduceOrFalse(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Chain step. A constant other than FALSE is returned immediately and the rest of the
        /// chain is skipped. Only FALSE moves on to the next test, which here is the negation of
        /// IsNull applied to EnumTypeExp1.
        /// </summary>
        public Flowable AndStepDelayed25(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                Flowable negated;
                // IsNull gets a one-element argument list made by consing EnumTypeExp1 onto the
                // empty list. Any head result other than FALSE counts as null: a TRUE answer gives
                // negated = FALSE, and a FALSE answer gives negated = TRUE.
                if(env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                    negated = Globals.FALSE;
                }
                else {
                    negated = Globals.TRUE;
                }
                CondAtom self = this;
                // The continuation captures this atom, the integer 25 and the current env and
                // globals. flatmap passes the negated value into it, so evaluation resumes after
                // this step.
                InternalFunction continuation = new GenericInternalFunction(self, 25, env, globals);
                return negated.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// Same step shape as AndStepDelayed25, but the next test is TestSecondHeadNonEmpty and the
        /// continuation is built with 24.
        /// </summary>
        public Flowable AndStepDelayed24(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                // The test runs eagerly here and already yields TRUE or FALSE before flatmap hands
                // it on.
                Flowable condition = TestSecondHeadNonEmpty(env, globals);
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 24, env, globals);
                return condition.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// Same check as TestHeadNonEmpty, but applied to the head of Exp1Type through its own
        /// numeric filter.
        /// </summary>
        public Flowable TestSecondHeadNonEmpty(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.Exp1Type).getHead();
            Flowable matched = null;
            if((matched = MatchSecondTypeFilter(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Numeric-type filter for TestSecondHeadNonEmpty. It follows the same rule as
        /// MatchTypeFilter, returning cframe or the empty stream.
        /// </summary>
        public Flowable MatchSecondTypeFilter(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same rule as ReduceOrFalse: symbolic input throws, FALSE stays FALSE, and anything else
        /// passes through.
        /// </summary>
        public Flowable ReduceSecondOrFalse(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Step built with 22. On FALSE it evaluates TestThirdHeadNonEmpty, which checks the head
        /// of Exp1Type again; a non-FALSE constant ends the chain with that value.
        /// </summary>
        public Flowable AndStepDelayed22(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                Flowable condition = TestThirdHeadNonEmpty(env, globals);
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 22, env, globals);
                return condition.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// Numeric test on the head of Exp1Type, the same input that TestSecondHeadNonEmpty reads.
        /// </summary>
        public Flowable TestThirdHeadNonEmpty(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.Exp1Type).getHead();
            Flowable matched = null;
            if((matched = MatchThirdTypeFilter(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Numeric-type filter for TestThirdHeadNonEmpty; it returns cframe when accepted and the
        /// empty stream otherwise.
        /// </summary>
        public Flowable MatchThirdTypeFilter(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Symbolic input throws, and every other value comes back unchanged.
        /// </summary>
        public Flowable ReduceThirdOrFalse(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Step built with 20. Its test, TestFourthHeadNonEmpty, looks at the head of Exp2Type as
        /// TestHeadNonEmpty does.
        /// </summary>
        public Flowable AndStepDelayed20(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                Flowable condition = TestFourthHeadNonEmpty(env, globals);
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 20, env, globals);
                return condition.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// TRUE when the first element of Exp2Type passes the numeric filter, FALSE otherwise.
        /// </summary>
        public Flowable TestFourthHeadNonEmpty(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.Exp2Type).getHead();
            Flowable matched = null;
            if((matched = MatchFourthTypeFilter(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Numeric-type filter for TestFourthHeadNonEmpty.
        /// </summary>
        public Flowable MatchFourthTypeFilter(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Symbolic input throws; FALSE and all other constants are returned as given.
        /// </summary>
        public Flowable ReduceFourthOrFalse(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Computes the type in two calls. GetTypeSymbol, obtained through MUtils.the_sexecuting
        /// over the SymbolTable binding, is applied to Exp1T. Its head result is wrapped in a
        /// one-element list and passed to GetFlattenType, and the head of that result is the type
        /// tested.
        /// </summary>
        public Flowable EvaluateApplyCall(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.GetFlattenType).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(
                                    env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), 
                                    null, globals).getHead();
            Flowable matched = null;
            if((matched = MatchApplyType(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Unlike the numeric filters, this one accepts expressions that AMHelper.isType matches
        /// against VbTypeToObject.
        /// </summary>
        public Flowable MatchApplyType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbTypeToObject, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Step built with 18 that mirrors AndStepDelayed25 but uses EnumTypeExp2. On FALSE it
        /// yields TRUE when IsNull's head result is FALSE, and FALSE otherwise.
        /// </summary>
        public Flowable AndStepDelayed18(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                Flowable negated;
                if(env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                    negated = Globals.FALSE;
                }
                else {
                    negated = Globals.TRUE;
                }
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 18, env, globals);
                return negated.flatmap(continuation);
            }
            return arg;
        }
        public Flowable AndStepDelayed17(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                // Two-part condition. IsEqual compares Exp1T with the value from calling Null with
                // no arguments. If that comparison's head is FALSE, the conditional operator gives
                // FALSE without calling TestCallResult; otherwise the result is whether Exp2T's
                // type is numeric.
                Flowable condition = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Null).apply(
                                    Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : TestCallResult(env, globals);
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 17, env, globals);
                return condition.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// Resolves the type of Exp2T through GetTypeSymbol on the SymbolTable binding and runs
        /// that head value through a numeric filter. AndStepDelayed17 calls it only after Exp1T
        /// compared equal to Null.
        /// </summary>
        public Flowable TestCallResult(Environment env, Globals globals) {
            Sexp quotedValueTypes = MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(Compound.nil), 
                                    null, globals).getHead();
            Flowable matched = null;
            if((matched = MatchCallType(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        public Flowable MatchCallType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable AndStepDelayed16(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                // Mirror of AndStepDelayed17 with the roles swapped: Exp2T is compared with Null,
                // and only on a match is Exp1T's type checked by TestCallResultAlt. The
                // continuation is built with 16.
                Flowable condition = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.Null).apply(
                                    Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : TestCallResultAlt(env, globals);
                CondAtom self = this;
                InternalFunction continuation = new GenericInternalFunction(self, 16, env, globals);
                return condition.flatmap(continuation);
            }
            return arg;
        }
        /// <summary>
        /// Resolves the type of Exp1T through GetTypeSymbol and reports TRUE when it passes the
        /// numeric filter.
        /// </summary>
        public Flowable TestCallResultAlt(Environment env, Globals globals) {
            Sexp quotedValueTypes = MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(
                                    Compound.nil), null, globals).getHead();
            Flowable matched = null;
            if((matched = MatchCallAltType(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Numeric-type filter for TestCallResultAlt.
        /// </summary>
        public Flowable MatchCallAltType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!AMHelper.isType(VbSymbolCatalog.VbNumericType, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Symbolic input throws; other constants, FALSE included, pass through unchanged.
        /// </summary>
        public Flowable ReduceCallOrFalse(Sexp arg, Environment env, Globals globals) {
            if(arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if(arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Builds a pair by applying EPair to Exp1Type and Exp2Type, in that order, and takes the
        /// head as the expression to check.
        /// </summary>
        public Flowable TestWellFormed(Environment env, Globals globals) {
            Sexp quotedValueTypes = env.lookupVariable(VbSymbolCatalog.EPair).apply(env.lookupVariable(VbSymbolCatalog.Exp1Type).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2Type).crossCons(
                                    Compound.nil)), null, globals).getHead();
            Flowable matched = null;
            if((matched = MatchWellFormedFunctor(quotedValueTypes, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts the expression only when WfeHelper reports it is built with the EPair functor.
        /// The cdr of the compound it returns is then handed to EvaluateTyped with the incoming
        /// frame, and the stream that call returns decides the test.
        /// </summary>
        public Flowable MatchWellFormedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp functorExp;
            // A null result from the functor check means the shape did not match. That gives the
            // empty stream, so TestWellFormed returns FALSE.
            if((functorExp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.EPair)) != null) {
                return EvaluateTyped((functorExp as Compound).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

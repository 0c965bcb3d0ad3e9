/*
 * Translates one two-operand comparison into a generated expression. The input is an operator
 * symbol plus two operand expressions, and the output is built from closures looked up in the
 * environment. apply chooses one of five bodies by closureid. Body 3 binds the operator and
 * operands, defines their types, applies LogEwi for the four ordering operators and hands off to
 * Dispatch, which builds the expression for that operator. The Match and Bind helpers return a
 * frame on success or KStream.theEmptyStream on failure. call resumes the chained operator test
 * through numbered labels, and the remaining bodies check types against a color type or choose how
 * a value is converted.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures22 {
    /// <summary>
    /// Each instance holds one closureid plus the environment passed to the base class. apply binds
    /// the arguments for that id and evaluates the matching body in the environment adjoined with
    /// those bindings. Body 3 defines a body-4 instance as IsColor, so instances of this class
    /// reach one another through environment variables.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom {
        /// <summary>
        /// Used by closure id 3: binds the operator and both operands from a three-element argument
        /// list.
        /// </summary>
        public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // The list needs exactly three elements, bound in order to OpSymbol, ASymbol and
            // BSymbol. For (op a b), OpSymbol gets op, ASymbol gets a and BSymbol gets b.
            if(exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(VbSymbolCatalog.OpSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolCatalog.ASymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(VbSymbolCatalog.BSymbol, exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the match result; apply adjoins it to the
                // closure environment.
                return cframe;
                };
                // Any other length fails, and apply then takes its fallback path.
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Body of closure id 3. It defines TypeA and TypeB by applying the symbol table's
        /// GetTypeSymbol function to each operand, then defines IsColor as a body-4 closure over
        /// the same environment. Each definition is forced at once with forceAllSolutions, so the
        /// names exist before the operator test and Dispatch look them up.
        /// </summary>
        public Flowable RunProgram(Environment env, Globals globals) {
            {(env.defineVariable(VbSymbolCatalog.TypeA, MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();}
            {(env.defineVariable(VbSymbolCatalog.TypeB, MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();}
            {(env.defineVariable(VbSymbolCatalog.IsColor, new RuleClosure(4, env, globals))).forceAllSolutions();}
            // Tests the operator against LessSymbol, LessEqualsSymbol, GreaterSymbol and
            // GreaterEqualsSymbol in turn. IsEqual with LessSymbol flows into call label 3; on
            // FALSE that tests LessEqualsSymbol and flows to label 2, then GreaterSymbol to label
            // 1, then GreaterEqualsSymbol to label 0. The first non-FALSE answer ends the chain.
            // With GreaterSymbol as the operator the answers are FALSE, FALSE, then true, so
            // LogEwi is applied to LogReviewObjectCompare. With EqualsSymbol all four are FALSE
            // and the TRUE arm has no effect.
            Flowable solutions = env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.OpSymbol).crossCons(CompoundCache.LessSymbol.crossCons(Compound.nil)), null, globals);
            ((solutions.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).getHead()==Globals.FALSE) ? Globals.TRUE : env.lookupVariable(VbSymbolCatalog.LogEwi).apply(env.lookupVariable(VbSymbolCatalog.LogReviewObjectCompare).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // The logging step has already been forced, so the returned value comes only from
            // Dispatch.
            return Dispatch( env,  globals);
        }
        /// <summary>
        /// Chooses the translation by comparing the head of OpSymbol against one operator symbol
        /// per branch, in a fixed order. The first matching branch returns, and an operator
        /// matching none of them raises OutOfTheLanguageException.
        /// </summary>
        public Flowable Dispatch(Environment env, Globals globals) {
            // Only the first solution of the operator binding is examined.
            Sexp exp = env.lookupVariable(VbSymbolCatalog.OpSymbol).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            // MatchQuoteKeyword succeeds when the operator equals NotEqualsSymbol. Its frame adds
            // no bindings, so adjoining it leaves every lookup unchanged.
            if(!((solutions = MatchQuoteKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                // When IsColor holds for the left operand, both sides may go through ForceType
                // before comparison.
                if(env.lookupVariable(VbSymbolCatalog.IsColor).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
                    // The left operand is wrapped by ForceType, with a TypeMarker form built from
                    // the cached ForcedTypeArgs list as the target.
                    Flowable notForcedLeft = env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(GetForcedTypeArgs(), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil)), null, globals);
                    // Selects the compare method on the forced left value through DotKeyword and
                    // an IdKeyword built from CompareMethodArgs.
                    Flowable notForcedCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(notForcedLeft.crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                    // The right operand is forced in the same way only if IsColor also holds for
                    // it; otherwise it only passes through ArrowRes.
                    Flowable notForcedRight = (env.lookupVariable(VbSymbolCatalog.IsColor).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) ? env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(GetForcedTypeArgs(), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals);
                    // The compare call is wrapped in NotKeyword, giving the negated result that
                    // NotEqualsSymbol needs.
                    return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(notForcedCompare.crossCons(notForcedRight.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                }
                // When the left operand is not a color, both operands pass through ArrowRes and
                // the compare call is still negated.
                Flowable notCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(notCompare.crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            // MatchIfKeyword succeeds when the operator equals EqualsSymbol. Three cases are tried
            // in order: both types extend BaseTypeName, the left operand is a color, or neither.
            if(!((solutions = MatchIfKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                // Both TypeA and TypeB must be TypeMarker forms with exactly one argument. Then
                // the complete name of TypeA must extend BaseTypeName, and the TypeB test runs
                // only if that first test is not FALSE. If either form check fails, extendsBase is
                // FALSE without consulting the symbol table.
                Flowable extendsBase = ((HasAssertion(env, globals).getHead()!=Globals.FALSE) && (HasConsequent(env, globals).getHead()!=Globals.FALSE)) ? ((MUtils.the_sexecuting(VbSymbolCatalog.IsTypeExtends, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.TypeA).crossCons(Compound.nil), null, globals).crossCons(CompoundCache.BaseTypeName.crossCons(Compound.nil)), null, globals).getHead()==Globals.FALSE) ? Globals.FALSE : MUtils.the_sexecuting(VbSymbolCatalog.IsTypeExtends, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.TypeB).crossCons(Compound.nil), null, globals).crossCons(CompoundCache.BaseTypeName.crossCons(Compound.nil)), null, globals)) : Globals.FALSE;
                if(extendsBase.getHead()!=Globals.FALSE) {
                    // GenerateCSharp selects a call-based form of the type comparison; otherwise
                    // the type members are used as plain member accesses.
                    if(env.lookupVariable(VbSymbolCatalog.GenerateCSharp).getHead()!=Globals.FALSE) {
                        // Builds a call of the member selected by TypeMethodArgs on the left
                        // operand's ArrowRes result.
                        Flowable leftTypeCall = env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetTypeMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
                        // The compare method is then selected on that call's result.
                        Flowable typeCallCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(leftTypeCall.crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                        // The right side wraps the member access with CallKeyword rather than
                        // FuncallKeyword, so the two sides are built differently.
                        return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(typeCallCompare.crossCons(env.lookupVariable(VbSymbolCatalog.CallKeyword).apply(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetTypeMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                    // Without GenerateCSharp, the type member of the left operand is accessed
                    // without a call.
                    Flowable leftType = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetTypeMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                    Flowable typeCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(leftType.crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                    // The right operand's type member is also a bare member access passed as the
                    // single argument of the compare call.
                    return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(typeCompare.crossCons(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetTypeMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                }
                // Same ForceType handling as the NotEqualsSymbol branch, but the result is
                // returned without NotKeyword.
                if(env.lookupVariable(VbSymbolCatalog.IsColor).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
                    Flowable forcedLeft = env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(GetForcedTypeArgs(), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil)), null, globals);
                    Flowable forcedCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(forcedLeft.crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                    Flowable forcedRight = (env.lookupVariable(VbSymbolCatalog.IsColor).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) ? env.lookupVariable(VbSymbolCatalog.ForceType).apply(env.lookupVariable(VbSymbolCatalog.TypeMarker).apply(GetForcedTypeArgs(), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals);
                    return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(forcedCompare.crossCons(forcedRight.crossCons(Compound.nil)), null, globals);
                }
                // In the last case, each operand goes through GenerateGetPrimitiveValueIfVariant
                // with its own type and TRUE as the third argument before the compare call.
                Flowable primitiveLeft = env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValueIfVariant).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(env.lookupVariable(VbSymbolCatalog.TypeA).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals);
                Flowable primitiveCompare = env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(primitiveLeft.crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(GetCompareMethodArgs(), null, globals).crossCons(Compound.nil)), null, globals);
                return env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(primitiveCompare.crossCons(env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValueIfVariant).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(env.lookupVariable(VbSymbolCatalog.TypeB).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // LessSymbol maps directly to LessKeyword applied to the ArrowRes forms of both
            // operands.
            if(!((solutions = MatchDefineKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(VbSymbolCatalog.LessKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // GreaterSymbol maps to GreaterKeyword over both ArrowRes forms.
            if(!((solutions = MatchThenKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(VbSymbolCatalog.GreaterKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // GreaterEqualsSymbol maps to GreaterEqualsKeyword over both ArrowRes forms.
            if(!((solutions = MatchCondKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(VbSymbolCatalog.GreaterEqualsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // LessEqualsSymbol maps to LessEqualsKeyword over both ArrowRes forms.
            if(!((solutions = MatchArrowKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(VbSymbolCatalog.LessEqualsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // MatchElseKeyword succeeds when the operator equals IsSymbol, and the result is built
            // with VbIsKeyword.
            if(!((solutions = MatchElseKeyword(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                // This is non-FALSE only when the left operand's type symbol equals the result of
                // StringType and the right operand is a NullString form with no arguments. The
                // type test runs first, so HasMatchingClause is skipped for non-string left
                // operands.
                Flowable stringAgainstNull = (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead()==Globals.FALSE) ? Globals.FALSE : HasMatchingClause(env, globals);
                // In the string-against-NullString case the right side becomes the result of
                // NothingKeyword; otherwise both operands are used through ArrowRes.
                return (stringAgainstNull.getHead()==Globals.FALSE) ? env.lookupVariable(VbSymbolCatalog.VbIsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(VbSymbolCatalog.VbIsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.NothingKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
            // MatchClauseEnd succeeds when the operator equals IsNotSymbol, and the IsSymbol
            // translation is wrapped in NotKeyword.
            if(!((solutions = MatchClauseEnd(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.VbIsKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ASymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.BSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            }
            // Reached only when none of the eight operator symbols matched.
            throw new OutOfTheLanguageException(CompoundCache.UnknownOperator);
            }
        
        /// <summary>
        /// Builds the one-element argument list (ForcedTypeName) on first use, stores it in
        /// CompoundCache and returns the stored list on later calls.
        /// </summary>
        private static Compound GetForcedTypeArgs() {
            return CompoundCache.ForcedTypeArgs ==null ? (CompoundCache.ForcedTypeArgs = new Compound(CompoundCache.ForcedTypeName, Compound.nil)) : CompoundCache.ForcedTypeArgs;
        }
        
        /// <summary>
        /// Same lazy caching for the argument list holding CompareMethodName.
        /// </summary>
        private static Compound GetCompareMethodArgs() {
            return CompoundCache.CompareMethodArgs ==null ? (CompoundCache.CompareMethodArgs = new Compound(CompoundCache.CompareMethodName, Compound.nil)) : CompoundCache.CompareMethodArgs;
        }
        
        /// <summary>
        /// Same lazy caching for the argument list holding TypeMethodName.
        /// </summary>
        private static Compound GetTypeMethodArgs() {
            return CompoundCache.TypeMethodArgs ==null ? (CompoundCache.TypeMethodArgs = new Compound(CompoundCache.TypeMethodName, Compound.nil)) : CompoundCache.TypeMethodArgs;
        }
        
        /// <summary>
        /// Matches the operator against IsNotSymbol with equalp. It returns the incoming frame
        /// unchanged on success and the empty stream otherwise.
        /// </summary>
        public Flowable MatchClauseEnd(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.IsNotSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Returns Globals.TRUE when the right operand's first solution is a NullString form with
        /// no arguments, and Globals.FALSE otherwise.
        /// </summary>
        public Flowable HasMatchingClause(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(VbSymbolCatalog.BSymbol).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = MatchClauseBody(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                return Globals.TRUE;
                };
                // The reset of solutions has no effect on the FALSE result returned next.
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// When the functor check against NullString returns a form, the match continues on that
        /// form's tail, the argument list.
        /// </summary>
        public Flowable MatchClauseBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.NullString))!=null)) {
                return MatchNilTail(((Compound)exp).cdr, cframe, env, globals);
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// The tail must be exactly Compound.nil, so NullString with any argument fails.
        /// </summary>
        public Flowable MatchNilTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp==Compound.nil)) {
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Despite its name, this matches IsSymbol; the frame passes through unchanged on success.
        /// </summary>
        public Flowable MatchElseKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.IsSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Matches LessEqualsSymbol.
        /// </summary>
        public Flowable MatchArrowKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.LessEqualsSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Matches GreaterEqualsSymbol.
        /// </summary>
        public Flowable MatchCondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.GreaterEqualsSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Matches GreaterSymbol.
        /// </summary>
        public Flowable MatchThenKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.GreaterSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Matches LessSymbol.
        /// </summary>
        public Flowable MatchDefineKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.LessSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Tests whether TypeA is a TypeMarker form with a single argument. Only the success or
        /// failure of the match is used, not its bindings.
        /// </summary>
        public Flowable HasAssertion(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(VbSymbolCatalog.TypeA).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = MatchAssertionForm(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                return Globals.TRUE;
                };
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// A form passing the TypeMarker functor check continues with its argument list.
        /// </summary>
        public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.TypeMarker))!=null)) {
                return BindAssertionArg(((Compound)exp).cdr, cframe, env, globals);
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// The condition accepts a list that is non-empty and has no second element, so exactly one
        /// argument. An empty list or two arguments returns the empty stream.
        /// </summary>
        public Flowable BindAssertionArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.NameSymbol, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Same test as HasAssertion, applied to TypeB.
        /// </summary>
        public Flowable HasConsequent(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(VbSymbolCatalog.TypeB).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = MatchConsequentForm(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                return Globals.TRUE;
                };
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// A form passing the TypeMarker functor check continues with its argument list.
        /// </summary>
        public Flowable MatchConsequentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.TypeMarker))!=null)) {
                return BindConsequentArg(((Compound)exp).cdr, cframe, env, globals);
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Accepts exactly one argument and binds NameSymbol to it, as in BindAssertionArg.
        /// </summary>
        public Flowable BindConsequentArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.NameSymbol, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Matches EqualsSymbol.
        /// </summary>
        public Flowable MatchIfKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.EqualsSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Matches NotEqualsSymbol.
        /// </summary>
        public Flowable MatchQuoteKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(expr.equalp(CompoundCache.NotEqualsSymbol))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// Continuation for call label 3, receiving the result of testing the operator against
        /// LessSymbol.
        /// </summary>
        public Flowable ResolveConditionA(Sexp arg, Environment env, Globals globals) {
            // A symbolic result means the comparison did not reduce to a constant, so the chain
            // stops with an exception.
            if((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
                }
                
                // FALSE moves on to the LessEqualsSymbol test through label 2. Any other value is
                // returned as is, which ends the chain.
                if((arg==Globals.FALSE)) {
                return (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.OpSymbol).crossCons(CompoundCache.LessEqualsSymbol.crossCons(Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
                } else {
                return arg;
                };
            }
        
        /// <summary>
        /// Label 2 continuation. FALSE moves on to the GreaterSymbol test through label 1.
        /// </summary>
        public Flowable ResolveConditionB(Sexp arg, Environment env, Globals globals) {
            if((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
                }
                
                if((arg==Globals.FALSE)) {
                return (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.OpSymbol).crossCons(CompoundCache.GreaterSymbol.crossCons(Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
                } else {
                return arg;
                };
            }
        
        /// <summary>
        /// Label 1 continuation. FALSE moves on to the GreaterEqualsSymbol test through label 0.
        /// </summary>
        public Flowable ResolveConditionC(Sexp arg, Environment env, Globals globals) {
            if((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
                }
                
                if((arg==Globals.FALSE)) {
                return (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.OpSymbol).crossCons(CompoundCache.GreaterEqualsSymbol.crossCons(Compound.nil)), null, globals)).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
                } else {
                return arg;
                };
            }
        
        /// <summary>
        /// Label 0 continuation, the last link. FALSE and any other constant are both returned as
        /// they are, and a symbolic value still throws.
        /// </summary>
        public Flowable ResolveConstant(Sexp arg, Environment env, Globals globals) {
            if((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
                }
                
                if((arg==Globals.FALSE)) {
                return Globals.FALSE;
                } else {
                return arg;
                };
            }
        
        /// <summary>
        /// Used by closure id 4: accepts exactly one argument and binds VarSymbol to it. Zero or
        /// several arguments return the empty stream.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.VarSymbol, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Applies MatchWithColor to the bound value; its result is what IsColor returns in
        /// Dispatch.
        /// </summary>
        public Flowable ReturnValueOf(Environment env, Globals globals) {
            return env.lookupVariable(VbSymbolCatalog.MatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.VarSymbol).crossCons(Compound.nil), null, globals);
            }
        
        /// <summary>
        /// Used by closure id 2: needs exactly three arguments, bound in order to ExprSymbol,
        /// TargetType and IsShowEwi.
        /// </summary>
        public Flowable BindThreeNames(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if((exp.Length() == 3)) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.ExprSymbol, ((Compound)exp).car));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.TargetType, ((Compound)exp).car));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.IsShowEwi, ((Compound)exp).car));
                exp = exp.cdr;
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// When TargetType is a Variant form with no arguments, GenerateGetPrimitiveValue receives
        /// all three bound values. Otherwise only ExprSymbol passes through ArrowRes.
        /// </summary>
        public Flowable SelectBranch(Environment env, Globals globals) {
            return ((HasAlternative(env, globals).getHead()==Globals.FALSE) ? env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.ExprSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValue).apply(env.lookupVariable(VbSymbolCatalog.ExprSymbol).crossCons(env.lookupVariable(VbSymbolCatalog.TargetType).crossCons(env.lookupVariable(VbSymbolCatalog.IsShowEwi).crossCons(Compound.nil))), null, globals));
        }
        
        /// <summary>
        /// Returns Globals.TRUE only when TargetType's first solution is a Variant form whose
        /// argument list is empty.
        /// </summary>
        public Flowable HasAlternative(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(VbSymbolCatalog.TargetType).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = MatchAlternativeForm(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                return Globals.TRUE;
                };
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// A form passing the Variant functor check must also have an empty tail.
        /// </summary>
        public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.Variant))!=null)) {
                return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Only Compound.nil passes, so Variant with any argument fails.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp==Compound.nil)) {
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Used by closure id 1: accepts exactly one argument and binds ExpSymbol to it.
        /// </summary>
        public Flowable BindSingleName(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.ExpSymbol, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Defines TheType from GetOnlyType and forces it before TypeMatchWithColor reads it back.
        /// The forced definition must come first, because the return line looks TheType up.
        /// </summary>
        public Flowable ExecuteDefinition(Environment env, Globals globals) {
            {(env.defineVariable(VbSymbolCatalog.TheType, env.lookupVariable(VbSymbolCatalog.GetOnlyType).apply(env.lookupVariable(VbSymbolCatalog.ExpSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();}
            return env.lookupVariable(VbSymbolCatalog.TypeMatchWithColor).apply(env.lookupVariable(VbSymbolCatalog.TheType).crossCons(Compound.nil), null, globals);
            }
        
        /// <summary>
        /// Used by closure id 0: accepts exactly one argument and binds TheType to it directly.
        /// </summary>
        public Flowable BindDefinedName(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.TheType, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Body of closure id 0, which hands straight on to ExecuteAssignment.
        /// </summary>
        public Flowable RunTail(Environment env, Globals globals) {
            return ExecuteAssignment(env, globals);
        }
        /// <summary>
        /// Returns Globals.FALSE unless TheType is a TypeMarker form with one argument. If it is,
        /// the bound argument is adjoined and the complete-name check decides the result.
        /// </summary>
        public Flowable ExecuteAssignment(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(VbSymbolCatalog.TheType).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = MatchTypeForm(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return EvaluateAssignedValue(env, globals);
                };
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// Resolves the complete name of TheType through the symbol table's GetCompleteName. It
        /// yields Globals.TRUE when that name passes CheckTypeForm, and Globals.FALSE otherwise.
        /// </summary>
        public Flowable EvaluateAssignedValue(Environment env, Globals globals) {
            Sexp exp = MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.TheType).crossCons(Compound.nil), null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if(!((solutions = CheckTypeForm(exp, cframe, env, globals))==KStream.theEmptyStream)) {
                return Globals.TRUE;
                };
                solutions = (Frame)PairFrame.nil;
                return Globals.FALSE;
            }
        
        /// <summary>
        /// Succeeds when AMHelper.isType accepts the expression for ColorCompleteName; the frame is
        /// returned unchanged.
        /// </summary>
        public Flowable CheckTypeForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(!(AMHelper.isType(VbSymbolCatalog.ColorCompleteName, expr, env, globals))) {
                return KStream.theEmptyStream;
                };
                return cframe;
            }
        
        /// <summary>
        /// A form passing the TypeMarker functor check continues with its argument list.
        /// </summary>
        public Flowable MatchTypeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolCatalog.TypeMarker))!=null)) {
                return BindTypeArgument(((Compound)exp).cdr, cframe, env, globals);
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Accepts exactly one argument and binds XSymbol to it.
        /// </summary>
        public Flowable BindTypeArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!((exp==Compound.nil)||(!(((Compound)exp).cdr==Compound.nil)))) {
                cframe = (Frame)cframe.addBinding(new Binding(VbSymbolCatalog.XSymbol, ((Compound)exp).car));
                return cframe;
                };
                return KStream.theEmptyStream;
            }
        
        /// <summary>
        /// Resumes the operator chain started in RunProgram. The label picks the step and state
        /// carries the environment at index 0 and the globals at index 1. Labels 3, 2 and 1 may
        /// start the next test, while label 0 ends the chain.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch(label) {
                case 3:
                result = ResolveConditionA(arg, (Environment)state[0], (Globals)state[1]);
                break;
                case 2:
                result = ResolveConditionB(arg, (Environment)state[0], (Globals)state[1]);
                break;
                case 1:
                result = ResolveConditionC(arg, (Environment)state[0], (Globals)state[1]);
                break;
                case 0:
                result = ResolveConstant(arg, (Environment)state[0], (Globals)state[1]);
                break;
                }
            return result;
            }
        /// <summary>
        /// Selects which of the five bodies apply runs (0 to 4).
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base constructor; globals is not stored.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) 
            : base( env) { closureid = cid; }
        /// <summary>
        /// Binds args with the Bind method for closureid and, on success, runs the matching body in
        /// the closure environment adjoined with the new frame. Body 4 returns the MatchWithColor
        /// result, body 3 the comparison translation, body 2 the chosen conversion, body 1 the
        /// TypeMatchWithColor result and body 0 a TRUE or FALSE color check.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable solutions = null; 
            Flowable obj = null;
            switch(closureid) {
                case 4:
                obj = BindSingleValue(args, env, globals);
                if(obj != KStream.theEmptyStream) {
                    solutions = ReturnValueOf(env.adjoin((Frame)(object)obj.getHead()), globals);}
                break;
                case 3:
                obj = BindThreeArgs(args, env, globals);
                if(obj != KStream.theEmptyStream) {
                    solutions = RunProgram(env.adjoin((Frame)(object)obj.getHead()), globals);}
                break;
                case 2:
                obj = BindThreeNames(args, env, globals);
                if(obj != KStream.theEmptyStream) {
                    solutions = SelectBranch(env.adjoin((Frame)(object)obj.getHead()), globals);}
                break;
                case 1:
                obj = BindSingleName(args, env, globals);
                if(obj != KStream.theEmptyStream) {
                    solutions = ExecuteDefinition(env.adjoin((Frame)(object)obj.getHead()), globals);}
                break;
                case 0:
                obj = BindDefinedName(args, env, globals);
                if(obj != KStream.theEmptyStream) {
                    solutions = RunTail(env.adjoin((Frame)(object)obj.getHead()), globals);}
                break;
                }
                // The fallback when binding failed depends on exp: CallXOperator gives the empty
                // stream, a SymbolAtom is returned itself, and anything else raises
                // OutOfTheLanguageException.
                if(obj == KStream.theEmptyStream) {
                    // Reference equality is used here, so only that exact object takes this path.
                    if(exp == VbSymbolCatalog.CallXOperator) {
                        solutions = KStream.theEmptyStream;
                        } else {
                        
                        // A symbol atom passed as exp becomes the result unchanged.
                        if((exp is SymbolAtom)) {
                            solutions = exp;
                            } else {
                            throw new OutOfTheLanguageException(exp);
                            }
                            }
                            }
                return solutions;
            }
        /// <summary>
        /// Makes a new instance with the same closureid over a different environment. Passing null
        /// for globals changes nothing, since the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) { 
            return new RuleClosure(closureid,env,null); 
        }
    }
}

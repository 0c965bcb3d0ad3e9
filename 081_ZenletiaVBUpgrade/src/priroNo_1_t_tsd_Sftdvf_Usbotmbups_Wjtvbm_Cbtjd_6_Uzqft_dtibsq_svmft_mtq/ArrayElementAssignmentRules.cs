/*
 * Implements four rewrite rules over S-expression trees for the Kablok runtime's pattern matcher,
 * and closureid selects which rule runs: a declaration gets a default value, a (0 upper) pair
 * collapses to its upper bound, a cast on an assignment target is dropped, and a property set on a
 * cast array element is split into a temporary read, a property assignment and a write back. Each
 * rule runs in three stages. Match* methods walk the argument list and return either a Frame of
 * bindings or the shared empty-stream object on any mismatch. A Check*Guard method then evaluates
 * a guard in the environment extended by that frame, and a Build* method reads the bindings back
 * as variables to assemble the output. Per-frame continuations are handed to flatmap or interleave
 * as GenericInternalFunction or GenericPromise objects carrying an integer label, and call
 * dispatches those labels back to the right method.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq;
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
    /// <summary>
    /// Closure whose closureid picks the rule apply runs: 0 is the element property assignment, 1
    /// the cast assignment, 2 the zero lower bound, and 3 the declaration with default. The Match*
    /// methods share one convention: on success they return the extended Frame, itself a Flowable,
    /// and otherwise KStream.theEmptyStream, which callers test by reference rather than by
    /// content.
    /// </summary>
    [Serializable]
    public class ArrayElementAssignmentRules : ClosureAtom
    {
        /// <summary>
        /// Rule 3 argument matcher. It needs at least one argument and binds the first, whatever
        /// its shape, to SymbolVarName. The GenerateCsharp guard filters that frame, and
        /// continuation 12 then requires exactly one more argument for the type, so an empty list
        /// fails at once.
        /// </summary>
        public Flowable MatchDeclarationArgs(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, so the only bindings in the result are the
            // ones this rule adds.
            Frame aframe = PairFrame.nil;
            if(exp != Compound.nil)
            {
                Flowable LTEMP1 = this.CheckGenerateCsharpGuard(this.BindVarName(exp.car, aframe, env, globals), env, globals);
                // flatmap runs the remaining-argument matcher once for each frame the guard let
                // through; the rest of the list, env and globals travel in the state array, and
                // the frame arrives as the call argument.
                return LTEMP1.
                flatmap(new GenericInternalFunction(this, (int)12, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exactly one element remains: (T) binds SymbolType to T, while () or
        /// (T U) give the empty stream.
        /// </summary>
        public Flowable MatchDeclarationType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The condition reads "not (empty or more than one element)", which leaves exactly one
            // element.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Filters one match frame through the guard from GenerateCsharpGuard, evaluated in env
        /// adjoined with the frame so the guard sees the new bindings. An empty guard result
        /// rejects the match. A singleton value rejects only when it is the Globals.FALSE object,
        /// and otherwise passes matchresult through unchanged. Any other stream is flatmapped with
        /// continuation 11, which yields the frame once per non-FALSE value.
        /// </summary>
        public Flowable CheckGenerateCsharpGuard(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable continuation_instance;
            bool LTEMP2 = (!ReferenceEquals(matchresult, KStream.theEmptyStream));
            if(!LTEMP2)
            {
                return KStream.theEmptyStream;
            }
            continuation_instance = null;
            // The cast to Frame relies on matchresult being the single frame produced by
            // BindVarName rather than a general stream.
            continuation_instance = this.GenerateCsharpGuard(env.adjoin((Frame)matchresult), globals);
            LTEMP2 = (!ReferenceEquals(continuation_instance, KStream.theEmptyStream));
            if(!LTEMP2)
            {
                continuation_instance = KStream.theEmptyStream;
            }
            else
            {
                LTEMP2 = (!continuation_instance.isSingletonStream());
                if(!LTEMP2)
                {
                    // The comparison is by reference, so only the Globals.FALSE object itself
                    // makes the guard fail here.
                    LTEMP2 = (!ReferenceEquals(continuation_instance, Globals.FALSE));
                    if(!LTEMP2)
                    {
                        continuation_instance = KStream.theEmptyStream;
                    }
                    else
                    {
                        continuation_instance = matchresult;
                    }
                }
                else
                {
                    continuation_instance = continuation_instance.
                    flatmap(new GenericInternalFunction(this, (int)11, new object[]{matchresult}));
                }
            }
            return continuation_instance;
        }

        /// <summary>
        /// The guard is the current value of the SymbolGenerateCsharp variable; any value other
        /// than FALSE lets rule 3 fire.
        /// </summary>
        public Flowable GenerateCsharpGuard(Environment env, Globals globals)
        {
            Flowable return_expr = env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
            return return_expr;
        }

        /// <summary>
        /// Binds without inspecting the expression, so this step never fails on its own.
        /// </summary>
        public Flowable BindVarName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVarName, ((Flowable)(object)exp)));
            return cframe;
        }

        /// <summary>
        /// Builds rule 3's declaration in an env that already holds SymbolVarName and SymbolType.
        /// It first defines SymbolOriginalType there as the symbol table's GetType result for the
        /// name wrapped by SymbolAndId, forcing all solutions so the definition exists before it is
        /// read. If that type equals the value of SymbolAndVariant called with no arguments, the
        /// default comes from the declared SymbolType; otherwise it comes from SymbolOriginalType.
        /// </summary>
        public Flowable BuildDeclarationWithDefault(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.SymbolOriginalType, MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable)).apply(env.lookupVariable(SymbolCatalog.SymbolAndId).apply(env.lookupVariable(SymbolCatalog.SymbolVarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Flowable theresult5;
            // theresult5 inverts the equality test: it is FALSE when the two types are equal and
            // TRUE otherwise, and the ternary below reads it back in that sense.
            if(Globals.FALSE != env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(env.lookupVariable(SymbolCatalog.SymbolOriginalType).crossCons(env.lookupVariable(SymbolCatalog.SymbolAndVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead())
            {
                theresult5 = Globals.FALSE;
            }
            else
            {
                theresult5 = Globals.TRUE;
            }
            // Both branches emit SymbolDefKeyword with the name and the declared SymbolType; they
            // differ only in which type GetDefaultValue receives.
            return theresult5.getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolVarName).crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolVarName).crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue).apply(env.lookupVariable(SymbolCatalog.SymbolOriginalType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 2 matcher: the argument list must have exactly two elements, the first equalp to
        /// ZeroAtom. For example, (0 n) binds SymbolUpperBound to n, while (1 n), (0) and (0 n m)
        /// all fail.
        /// </summary>
        public Flowable MatchZeroLowerBoundArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if(exp == Compound.nil || !(exp.car.equalp(AtomLiterals.ZeroAtom)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = exp.cdr;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The ApplyCodeImprovements guard decides whether the bound frame survives.
            return this.CheckImprovementsGuard(this.BindUpperBound(exp.car, aframe, env, globals), env, globals);
        }

        /// <summary>
        /// Same filtering as CheckGenerateCsharpGuard, with ImprovementsGuard as the guard and
        /// continuation 9 for multi-valued guard results.
        /// </summary>
        public Flowable CheckImprovementsGuard(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable continuation_instance;
            bool LTEMP3 = (!ReferenceEquals(matchresult, KStream.theEmptyStream));
            if(!LTEMP3)
            {
                return KStream.theEmptyStream;
            }
            continuation_instance = null;
            continuation_instance = this.ImprovementsGuard(env.adjoin((Frame)matchresult), globals);
            LTEMP3 = (!ReferenceEquals(continuation_instance, KStream.theEmptyStream));
            if(!LTEMP3)
            {
                continuation_instance = KStream.theEmptyStream;
            }
            else
            {
                LTEMP3 = (!continuation_instance.isSingletonStream());
                if(!LTEMP3)
                {
                    LTEMP3 = (!ReferenceEquals(continuation_instance, Globals.FALSE));
                    if(!LTEMP3)
                    {
                        continuation_instance = KStream.theEmptyStream;
                    }
                    else
                    {
                        continuation_instance = matchresult;
                    }
                }
                else
                {
                    continuation_instance = continuation_instance.
                    flatmap(new GenericInternalFunction(this, (int)9, new object[]{matchresult}));
                }
            }
            return continuation_instance;
        }

        /// <summary>
        /// Rule 2 fires only while SymbolApplyCodeImprovements holds a value other than FALSE.
        /// </summary>
        public Flowable ImprovementsGuard(Environment env, Globals globals)
        {
            Flowable return_expr = env.lookupVariable(SymbolCatalog.SymbolApplyCodeImprovements);
            return return_expr;
        }

        public Flowable BindUpperBound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolUpperBound, ((Flowable)(object)exp)));
            return cframe;
        }

        /// <summary>
        /// The rewrite result is just the bound upper bound, so (0 n) is replaced by n.
        /// </summary>
        public Flowable BuildUpperBound(Environment env, Globals globals)
        {
            Flowable return_expr = env.lookupVariable(SymbolCatalog.SymbolUpperBound);
            return return_expr;
        }

        /// <summary>
        /// Rule 1 matcher: the first argument must be a SymbolCastKeyword form with exactly two
        /// operands, and continuation 7 then takes exactly one remaining argument as the value. No
        /// guard applies to this rule.
        /// </summary>
        public Flowable MatchCastAssignmentArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if(exp != Compound.nil)
            {
                Flowable LTEMP4 = this.MatchCastTarget(exp.car, aframe, env, globals);
                return LTEMP4.
                flatmap(new GenericInternalFunction(this, (int)7, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCastAssignmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolValue, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCastTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP0;
            // A non-null result is treated as the matched form, and its cdr supplies the operands.
            if((MYTEMP0 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCastKeyword)) != null)
            {
                return this.MatchCastParts(MYTEMP0.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Length must be exactly 2: the first operand becomes SymbolVar and the second SymbolType;
        /// any other count yields the empty stream.
        /// </summary>
        public Flowable MatchCastParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolVar, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, exp.car));
                exp = exp.cdr;
            }
            return cframe;
        }

        /// <summary>
        /// Emits a SymbolAssignKeyword form of var and value. The cast's type is matched but not
        /// carried into the output, so assigning v to a cast of x becomes a plain assignment of v
        /// to x.
        /// </summary>
        public Flowable BuildCastAssignment(Environment env, Globals globals)
        {
            Flowable return_expr = env.lookupVariable(SymbolCatalog.SymbolAssignKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolVar).crossCons(env.lookupVariable(SymbolCatalog.SymbolValue).crossCons(Compound.nil)), null, globals);
            return return_expr;
        }

        /// <summary>
        /// Rule 0 matcher: the first argument must be a property access on a cast GetValue call
        /// (see MatchPropertyAccess and the chain below it). Continuation 5 then takes exactly one
        /// more argument as the value and applies the element-property guard.
        /// </summary>
        public Flowable MatchElementPropertyArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if(exp != Compound.nil)
            {
                Flowable LTEMP5 = this.MatchPropertyAccess(exp.car, aframe, env, globals);
                return LTEMP5.
                flatmap(new GenericInternalFunction(this, (int)5, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchElementPropertyValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // The value is bound before the guard runs, so the guard environment holds every
                // binding of the rule, including the SymbolArray that HasNonStandardArrayType
                // reads.
                return this.CheckElementPropertyGuard(this.BindValue(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same filtering as CheckGenerateCsharpGuard, with ElementPropertyGuard as the guard and
        /// continuation 4 for multi-valued results.
        /// </summary>
        public Flowable CheckElementPropertyGuard(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable continuation_instance;
            bool LTEMP6 = (!ReferenceEquals(matchresult, KStream.theEmptyStream));
            if(!LTEMP6)
            {
                return KStream.theEmptyStream;
            }
            continuation_instance = null;
            continuation_instance = this.ElementPropertyGuard(env.adjoin((Frame)matchresult), globals);
            LTEMP6 = (!ReferenceEquals(continuation_instance, KStream.theEmptyStream));
            if(!LTEMP6)
            {
                continuation_instance = KStream.theEmptyStream;
            }
            else
            {
                LTEMP6 = (!continuation_instance.isSingletonStream());
                if(!LTEMP6)
                {
                    LTEMP6 = (!ReferenceEquals(continuation_instance, Globals.FALSE));
                    if(!LTEMP6)
                    {
                        continuation_instance = KStream.theEmptyStream;
                    }
                    else
                    {
                        continuation_instance = matchresult;
                    }
                }
                else
                {
                    continuation_instance = continuation_instance.
                    flatmap(new GenericInternalFunction(this, (int)4, new object[]{matchresult}));
                }
            }
            return continuation_instance;
        }

        /// <summary>
        /// Short-circuits: the symbol-table query in HasNonStandardArrayType runs only when
        /// SymbolApplyCodeImprovements is not FALSE.
        /// </summary>
        public Flowable ElementPropertyGuard(Environment env, Globals globals)
        {
            Flowable return_expr = env.lookupVariable(SymbolCatalog.SymbolApplyCodeImprovements).getHead() == Globals.FALSE ? Globals.FALSE : this.HasNonStandardArrayType(env, globals);
            return return_expr;
        }

        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolValue, ((Flowable)(object)exp)));
            return cframe;
        }

        /// <summary>
        /// Finds the type of the bound array expression. The array goes through FormatExpression's
        /// GetExprRes, is turned back into an expression by CompleteNameToExp, and is passed to the
        /// symbol table's GetType, keeping only the head of the result. Returns TRUE when
        /// MatchNonStandardArrayType gives anything other than the empty-stream object for that
        /// type, and FALSE otherwise.
        /// </summary>
        public Flowable HasNonStandardArrayType(Environment env, Globals globals)
        {
            Sexp result_part_1 = MUtils.the_sexecuting(SymbolCatalog.SymbolGetType, env.lookupVariable(SymbolCatalog.SymbolSymbolTable)).apply(env.lookupVariable(SymbolCatalog.SymbolCompleteNameToExp).apply(MUtils.the_sexecuting(SymbolCatalog.SymbolGetExprRes, env.lookupVariable(SymbolCatalog.SymbolFormatExpression)).apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable checknloop;
            Frame anotherframe = PairFrame.nil;
            if(!ReferenceEquals(checknloop = this.MatchNonStandardArrayType(result_part_1, anotherframe, env, globals), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                checknloop = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Combines two alternatives with interleave: the type is a
        /// SymbolAndArrayInconsistentDimensions form, or SearchNonZeroLowerBound finds a match. The
        /// search is deferred as promise label 3 and captures the same exp, frame, env and globals.
        /// </summary>
        public Flowable MatchNonStandardArrayType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame checkframe = cframe;
            Flowable emptytest = null;
            emptytest = this.MatchInconsistentDimensions(exp, cframe, env, globals);
            return emptytest.interleave(new GenericPromise(this, (int)3, new object[]{exp, checkframe, env, globals}));
        }

        /// <summary>
        /// Runs the runtime's search matcher over exp with LowerBoundRangeMatcher as its single
        /// pattern, then flatmaps the matches through SchMatcherInternalFunction with an equivalent
        /// one-pattern list.
        /// </summary>
        public Flowable SearchNonZeroLowerBound(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return 
              new MatchSchArgs().apply(
                  new SchMatcherFuncList(
                    new LowerBoundRangeMatcher(env),
                    null
                ),
              exp, cframe, env, globals)
              .flatmap(new SchMatcherInternalFunction(SymbolCatalog.SymbolSch, new SchMatcherFuncList(
                new LowerBoundRangeMatcher(env), 
                null), exp, env));
        }

        /// <summary>
        /// Accepts a SymbolAndArrayInconsistentDimensions form with exactly one operand and adds no
        /// bindings.
        /// </summary>
        public Flowable MatchInconsistentDimensions(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP1;
            if((MYTEMP1 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndArrayInconsistentDimensions)) != null)
            {
                return this.MatchInconsistentDimensionsArgs(MYTEMP1.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInconsistentDimensionsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Outermost layer of the rule 0 target: a SymbolDotKeyword form whose first operand must
        /// be the cast element and whose single remaining operand is bound to SymbolProp by
        /// continuation 2.
        /// </summary>
        public Flowable MatchPropertyAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP2;
            if((MYTEMP2 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword)) != null)
            {
                return this.MatchPropertyAccessParts(MYTEMP2.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPropertyAccessParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable LTEMP7 = this.MatchCastElement(exp.car, cframe, env, globals);
                return LTEMP7.
                flatmap(new GenericInternalFunction(this, (int)2, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPropertyName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolProp, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Middle layer: a SymbolCastKeyword form whose first operand must be the GetValue call and
        /// whose single remaining operand is bound to SymbolInnerType by continuation 1.
        /// </summary>
        public Flowable MatchCastElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP3;
            if((MYTEMP3 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCastKeyword)) != null)
            {
                return this.MatchCastElementParts(MYTEMP3.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchCastElementParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable LTEMP8 = this.MatchGetValueCall(exp.car, cframe, env, globals);
                return LTEMP8.
                flatmap(new GenericInternalFunction(this, (int)1, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchInnerType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolInnerType, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Inner layer: a SymbolFuncallKeyword form whose first operand must be the array's
        /// GetValue member. Its remaining operands, of any number including none, become the
        /// indexes through continuation 0.
        /// </summary>
        public Flowable MatchGetValueCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP4;
            if((MYTEMP4 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolFuncallKeyword)) != null)
            {
                return this.MatchGetValueCallParts(MYTEMP4.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchGetValueCallParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if(exp != Compound.nil)
            {
                Flowable LTEMP9 = this.MatchGetValueTarget(exp.car, cframe, env, globals);
                return LTEMP9.
                flatmap(new GenericInternalFunction(this, (int)0, new object[]{exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchIndexes(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindIndexes(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the whole remaining list as one SegmentAtom, so the builder can splice the indexes
        /// back in with crossAppend. This step never fails, so a GetValue call without indexes also
        /// matches.
        /// </summary>
        public Flowable BindIndexes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolIndexes, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchGetValueTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP5;
            if((MYTEMP5 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDotKeyword)) != null)
            {
                return this.MatchGetValueTargetParts(MYTEMP5.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs exactly two operands: the first, any expression, is bound to SymbolArray, and the
        /// second must be the GetValue member identifier.
        /// </summary>
        public Flowable MatchGetValueTargetParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool LTEMP10 = exp == Compound.nil;
            if(!LTEMP10)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolArray, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            LTEMP10 = (exp == Compound.nil || exp.cdr != Compound.nil);
            if(!LTEMP10)
            {
                return this.MatchGetValueMember(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchGetValueMember(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound MYTEMP6;
            if((MYTEMP6 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolIdKeyword)) != null)
            {
                return this.MatchGetValueName(MYTEMP6.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchGetValueName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a single operand that is equalp to GetValueAtom; extra operands or
            // a different name fail.
            if(!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !(exp.car.equalp(AtomLiterals.GetValueAtom))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 0's replacement as a SymbolSeqKeyword of three statements. Writing forms by
        /// their SymbolCatalog names, the target (Dot (Cast (Funcall (Dot a (Id GetValue)) i j) T)
        /// P) with value v becomes three statements. The first is a DefList declaring tmp of type T
        /// as (Cast (Funcall (Dot a (Id GetValue)) i j) T). The second is (Assign (Dot (Id tmp) P)
        /// v), and the third is (Funcall (Dot a (Id SetValue)) (Id tmp) i j).
        /// </summary>
        public Flowable BuildElementPropertyAssignment(Environment env, Globals globals)
        {
            // The one-element argument lists live in shared AtomLiterals slots and are created on
            // first use; later calls reuse the same Compound while the slot is non-null. The
            // define that follows binds SymbolArrayTmp in this env to a fresh name from
            // GenerateNewName, so the forms below can look it up.
            Compound newNameArgs = AtomLiterals.CompoundSlot02;
            if(newNameArgs == null)
            {
                newNameArgs = new Compound(AtomLiterals.ArrayNameTmpAtom, Compound.nil);
                AtomLiterals.CompoundSlot02 = newNameArgs;
            }
            ((Sexp)env.defineVariable(SymbolCatalog.SymbolArrayTmp, env.lookupVariable(SymbolCatalog.SymbolGenerateNewName).apply(newNameArgs, null, globals))).forceAllSolutions();
            Compound getValueArgs = AtomLiterals.CompoundSlot04;
            if(getValueArgs == null)
            {
                getValueArgs = new Compound(AtomLiterals.GetValueAtom, Compound.nil);
                AtomLiterals.CompoundSlot04 = getValueArgs;
            }
            Flowable getValueMember = env.lookupVariable(SymbolCatalog.SymbolDotKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(getValueArgs, null, globals).crossCons(Compound.nil)), null, globals);
            // crossAppend splices the SymbolIndexes segment, so the indexes appear as separate
            // call arguments rather than one nested list.
            Flowable getValueCall = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(getValueMember.crossCons(env.lookupVariable(SymbolCatalog.SymbolIndexes).crossAppend(Compound.nil)), null, globals);
            Flowable elementCast = env.lookupVariable(SymbolCatalog.SymbolCastKeyword).apply(getValueCall.crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons(Compound.nil)), null, globals);
            Flowable tmpDefinition = env.lookupVariable(SymbolCatalog.SymbolDefKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayTmp).crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons(elementCast.crossCons(Compound.nil))), null, globals);
            // The declaration list receives two segments: the first is built from no arguments,
            // and the second holds only the temporary's definition.
            Flowable declaration = env.lookupVariable(SymbolCatalog.SymbolDefListKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolSegment).apply(tmpDefinition.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            Flowable propertyAssignment = env.lookupVariable(SymbolCatalog.SymbolAssignKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDotKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayTmp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolProp).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolValue).crossCons(Compound.nil)), null, globals);
            Compound setValueArgs = AtomLiterals.CompoundSlot03;
            if(setValueArgs == null)
            {
                setValueArgs = new Compound(AtomLiterals.SetValueAtom, Compound.nil);
                AtomLiterals.CompoundSlot03 = setValueArgs;
            }
            Flowable setValueMember = env.lookupVariable(SymbolCatalog.SymbolDotKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArray).crossCons(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(setValueArgs, null, globals).crossCons(Compound.nil)), null, globals);
            // SetValue's arguments are the temporary followed by the same spliced indexes that the
            // GetValue call used.
            Flowable setValueCall = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(setValueMember.crossCons(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayTmp).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolIndexes).crossAppend(Compound.nil))), null, globals);
            return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(declaration.crossCons(propertyAssignment.crossCons(setValueCall.crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Dispatches labelled continuations. Labels 13, 10, 8 and 6 build a rule's output for one
        /// match frame, and 12, 7, 5, 2, 1 and 0 match the remaining arguments against the frame
        /// passed as arg. Labels 11, 9 and 4 are the guard filters that drop FALSE values, and 3
        /// runs the deferred lower-bound search.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable LTEMP11 = null;
            switch(label)
            {
                case (int)13:
                    // Builders use this closure's own env extended by the frame at the head of
                    // arg, stored in the shared static InternalFunction.addjoinresult before the
                    // build runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    LTEMP11 = this.BuildDeclarationWithDefault(InternalFunction.addjoinresult, (Globals)state[(int)0]);
                    break;

                case (int)12:
                    LTEMP11 = this.MatchDeclarationType((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;

                case (int)11:
                    // For a multi-valued guard, each non-FALSE value yields the saved match frame
                    // once, and a FALSE value contributes nothing.
                    bool LTEMP12 = (!ReferenceEquals(arg, Globals.FALSE));
                    if(!LTEMP12)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        LTEMP11 = (Flowable)state[(int)0];
                    }
                    break;

                case (int)10:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    LTEMP11 = this.BuildUpperBound(InternalFunction.addjoinresult, (Globals)state[(int)0]);
                    break;

                case (int)9:
                    bool LTEMP13 = (!ReferenceEquals(arg, Globals.FALSE));
                    if(!LTEMP13)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        LTEMP11 = (Flowable)state[(int)0];
                    }
                    break;

                case (int)8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    LTEMP11 = this.BuildCastAssignment(InternalFunction.addjoinresult, (Globals)state[(int)0]);
                    break;

                case (int)7:
                    LTEMP11 = this.MatchCastAssignmentValue((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;

                case (int)6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    LTEMP11 = this.BuildElementPropertyAssignment(InternalFunction.addjoinresult, (Globals)state[(int)0]);
                    break;

                case (int)5:
                    LTEMP11 = this.MatchElementPropertyValue((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;

                case (int)4:
                    bool LTEMP14 = (!ReferenceEquals(arg, Globals.FALSE));
                    if(!LTEMP14)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        LTEMP11 = (Flowable)state[(int)0];
                    }
                    break;

                case (int)3:
                    // The promise carries the exp, frame, env and globals captured when
                    // MatchNonStandardArrayType ran, so the search inspects the same type.
                    LTEMP11 = this.SearchNonZeroLowerBound((Sexp)state[(int)0], (Frame)state[(int)1], (Environment)state[(int)2], (Globals)state[(int)3]);
                    break;

                case (int)2:
                    LTEMP11 = this.MatchPropertyName((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;

                case (int)1:
                    LTEMP11 = this.MatchInnerType((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;

                case (int)0:
                    LTEMP11 = this.MatchIndexes((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
                    break;
            }
            return LTEMP11;
        }

        /// <summary>
        /// Selects which of the four rules apply runs; a copy made by getcopy keeps the same value.
        /// </summary>
        public int closureid = (int)0;
        public ArrayElementAssignmentRules(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. On a match, when exp is the
        /// SymbolCallXOperator object, every frame is built through a flatmap continuation, giving
        /// all results; otherwise only the head frame is built directly. Without a match,
        /// SymbolCallXOperator yields the empty stream, any other SymbolAtom is returned unchanged,
        /// and every other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable theresult14 = null;
            Flowable result_subpart_1 = null;
            switch(closureid)
            {
                case (int)3:
                    result_subpart_1 = this.MatchDeclarationArgs(args, env, globals);
                    bool LTEMP15 = (ReferenceEquals(result_subpart_1, KStream.theEmptyStream));
                    if(!LTEMP15)
                    {
                        bool LTEMP16 = (!ReferenceEquals(exp, SymbolCatalog.SymbolCallXOperator));
                        if(!LTEMP16)
                        {
                            // Only globals goes into the state, because the build continuation
                            // takes its environment from this closure and the frame from its
                            // argument.
                            theresult14 = result_subpart_1.flatmap(new GenericInternalFunction(this, (int)13, new object[]{globals}));
                        }
                        else
                        {
                            // Only the head frame is built here, so any further matches produce no
                            // output.
                            theresult14 = this.BuildDeclarationWithDefault(env.adjoin((Frame)result_subpart_1.getHead()), globals);
                        }
                    }
                    break;

                case (int)2:
                    result_subpart_1 = this.MatchZeroLowerBoundArgs(args, env, globals);
                    bool LTEMP17 = (ReferenceEquals(result_subpart_1, KStream.theEmptyStream));
                    if(!LTEMP17)
                    {
                        bool LTEMP18 = (!ReferenceEquals(exp, SymbolCatalog.SymbolCallXOperator));
                        if(!LTEMP18)
                        {
                            theresult14 = result_subpart_1.flatmap(new GenericInternalFunction(this, (int)10, new object[]{globals}));
                        }
                        else
                        {
                            theresult14 = this.BuildUpperBound(env.adjoin((Frame)result_subpart_1.getHead()), globals);
                        }
                    }
                    break;

                case (int)1:
                    result_subpart_1 = this.MatchCastAssignmentArgs(args, env, globals);
                    bool LTEMP19 = (ReferenceEquals(result_subpart_1, KStream.theEmptyStream));
                    if(!LTEMP19)
                    {
                        bool LTEMP20 = (!ReferenceEquals(exp, SymbolCatalog.SymbolCallXOperator));
                        if(!LTEMP20)
                        {
                            theresult14 = result_subpart_1.flatmap(new GenericInternalFunction(this, (int)8, new object[]{globals}));
                        }
                        else
                        {
                            theresult14 = this.BuildCastAssignment(env.adjoin((Frame)result_subpart_1.getHead()), globals);
                        }
                    }
                    break;

                case (int)0:
                    result_subpart_1 = this.MatchElementPropertyArgs(args, env, globals);
                    bool LTEMP21 = (ReferenceEquals(result_subpart_1, KStream.theEmptyStream));
                    if(!LTEMP21)
                    {
                        bool LTEMP22 = (!ReferenceEquals(exp, SymbolCatalog.SymbolCallXOperator));
                        if(!LTEMP22)
                        {
                            theresult14 = result_subpart_1.flatmap(new GenericInternalFunction(this, (int)6, new object[]{globals}));
                        }
                        else
                        {
                            theresult14 = this.BuildElementPropertyAssignment(env.adjoin((Frame)result_subpart_1.getHead()), globals);
                        }
                    }
                    break;
            }
            // Runs after every case; when the match succeeded, the result set in the case is
            // returned as is.
            bool LTEMP23 = (!ReferenceEquals(result_subpart_1, KStream.theEmptyStream));
            if(!LTEMP23)
            {
                bool LTEMP24 = (!ReferenceEquals(exp, SymbolCatalog.SymbolCallXOperator));
                if(!LTEMP24)
                {
                    theresult14 = KStream.theEmptyStream;
                }
                else
                {
                    bool LTEMP25 = (exp is SymbolAtom);
                    if(!LTEMP25)
                    {
                        // Any exp that is neither SymbolCallXOperator nor a SymbolAtom ends up
                        // here when the rule does not match.
                        throw new OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        theresult14 = exp;
                    }
                }
            }
            return theresult14;
        }

        /// <summary>
        /// The copy keeps closureid, so it runs the same rule, but is bound to the given env;
        /// globals is passed as null.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ArrayElementAssignmentRules(closureid, env, null);
        }

        /// <summary>
        /// Pattern for SearchNonZeroLowerBound: it matches a SymbolAndTo form with exactly two
        /// operands whose first operand fails the standard lower-bound test, and it adds no
        /// bindings.
        /// </summary>
        [Serializable]
        public class LowerBoundRangeMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public LowerBoundRangeMatcher(Environment e)
            {
                this.env = e;
            }

            public Flowable MatchRange(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Compound MYTEMP7;
                if((MYTEMP7 = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAndTo)) != null)
                {
                    return this.MatchRangeParts(MYTEMP7.cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }

            /// <summary>
            /// Lengths other than 2 always fail. The frame comes back only when the lower-bound
            /// check yields the empty-stream object, so a first operand of 0, which MatchZero
            /// accepts at once, is never reported.
            /// </summary>
            public Flowable MatchRangeParts(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                bool LTEMP26 = (exp.Length() != 2);
                if(!LTEMP26)
                {
                    bool LTEMP27 = (!ReferenceEquals(this.MatchStandardLowerBound(exp.car, cframe, env, globals), KStream.theEmptyStream));
                    if(!LTEMP27)
                    {
                        exp = exp.cdr;
                        exp = exp.cdr;
                        return cframe;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Accepts 0 directly through MatchZero, and 1 through MatchOne, which is deferred as
            /// promise label 0 and interleaved after the zero test.
            /// </summary>
            public Flowable MatchStandardLowerBound(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame checkframe = cframe;
                Flowable emptytest = null;
                emptytest = this.MatchZero(exp, cframe, env, globals);
                return emptytest.interleave(new GenericPromise(this, (int)0, new object[]{exp, checkframe, env, globals}));
            }

            public Flowable MatchOne(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if(!(exp.equalp(AtomLiterals.OneAtom)))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }

            public Flowable MatchZero(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if(!(exp.equalp(AtomLiterals.ZeroAtom)))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }

            /// <summary>
            /// Only label 0 exists here: the deferred MatchOne from MatchStandardLowerBound, run
            /// with its saved state.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable theresult15 = null;
                switch(label)
                {
                    case (int)0:
                        theresult15 = this.MatchOne((Sexp)state[(int)0], (Frame)state[(int)1], (Environment)state[(int)2], (Globals)state[(int)3]);
                        break;
                }
                return theresult15;
            }

            /// <summary>
            /// Entry point for the search matcher; it delegates to MatchRange with the given frame
            /// and environment.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchRange(exp, cframe, env, globals);
            }
        }
    }
}

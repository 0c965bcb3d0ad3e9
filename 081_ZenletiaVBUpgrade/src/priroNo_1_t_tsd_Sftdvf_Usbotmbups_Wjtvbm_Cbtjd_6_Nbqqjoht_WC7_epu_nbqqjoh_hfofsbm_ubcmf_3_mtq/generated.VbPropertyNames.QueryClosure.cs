/*
 * Rewrites matched query forms into new call forms for a rule-based term rewriter. `apply` picks
 * one of four clause sets by `closureid`. Each set binds the single argument to z1228431 and tests
 * its head against two to four nested patterns in a fixed order. The first pattern that matches
 * adds its bindings to the environment, and the result is built by applying functions looked up by
 * symbol to cached one-element lists of `VbPropertyNames` constants. The `flatmap` continuations
 * re-enter the class through `call`, whose label picks which binder checks the remaining arguments
 * against the frame that the earlier matcher produced. A value compared by reference with
 * `KStream.theEmptyStream` means "no match" at every level, and `apply` then falls back to its
 * `exp` argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by `closureid`. All of its matchers and builders are
    /// instance methods, so `flatmap` continuations can call back into the same object through
    /// `call`. The attribute opts the type into .NET serialization.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure 
        : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Clause binder for `closureid` 3. It accepts an argument list of exactly one element and
        /// returns a new frame that binds z1228431 to that element. Any other list returns
        /// `theEmptyStream`, which `apply` reads as "this clause does not apply".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame starts from the shared empty `PairFrame`, so the result holds only the one
            // binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tests for a list of exactly one element. The nil test comes first so that `exp.cdr`
            // is never read on the empty list: `(x)` passes, while `()` and `(x y)` both fail.
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The element is bound as it stands, without being evaluated. Later matchers read
                // it back with `getHead()`.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return frame;
            }
            else
            {
                // Failure uses the shared empty-stream object, because every caller tests it by
                // reference and not by content.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for `closureid` 3 once `apply` has adjoined the z1228431 frame. It only
        /// forwards to `EvaluateFirstCase`, using the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndBindFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateFirstCase(env, globals);
        }
        
        /// <summary>
        /// Tests the bound argument against two patterns in order. The first is `(z1228417 a b)`.
        /// The second is `(m228438 (z1228417 a b) c)`. Each success adjoins the match frame and
        /// builds a call form. If neither matches, the result is `Compound.nil`, not the empty
        /// stream, so a caller cannot tell this outcome apart from an ordinary empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Reads back the single argument that `BindSingleOperand` bound. `getHead()` takes the
            // first value of the stream that the lookup returns.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the matcher result so that its first frame
            // can be adjoined. A fresh empty frame is passed in, so no bindings carry over between
            // alternatives.
            if ((!object.ReferenceEquals(match = MatchFirstFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // Adjoining makes z1228365 (`a`) and m228414 (`b`) visible to the lookups in the
                // expression below. The previous `env` is replaced, not changed in place.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                // Applies m229026 to two arguments. The first is m228400 applied to (z1228401 of
                // `a`, m228402 of the list holding `SizeModeMemberName`). The second is m228402 of
                // the list holding `PictureBoxSizeModeAutoSizeName`. Each `??` builds its
                // one-element list on first use and keeps it in a static field of
                // `VbPropertyNames`, so later calls reuse the same instance.
                return env.lookupVariable(SymbolRegistry.m229026).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound64 ?? (VbPropertyNames.ReservedCompound64 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SizeModeMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound63 ?? (VbPropertyNames.ReservedCompound63 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.PictureBoxSizeModeAutoSizeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals);
            }
            else
            {
                // Runs only when the two-argument form failed. For `(m228438 (z1228417 a b) c)`,
                // the inner pair binds z1228365 and m228414, and the trailing `c` is bound to
                // m229034 through continuation label 5.
                if ((!object.ReferenceEquals(match = MatchListExpression(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                    // Applies z1228439 instead of m229026. The first argument is the same m228400
                    // pair as above, and it reuses cached `ReservedCompound64`. The second is
                    // z1229037 applied to the trailing operand bound to m229034.
                    return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound64 ?? (VbPropertyNames.ReservedCompound64 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SizeModeMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229037).apply(env.lookupVariable(SymbolRegistry.m229034).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals);
                }
                else
                {
                    // No pattern matched. The assignment to `match` has no effect on the returned
                    // value.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Matches the outer `m228438` form. On success, its argument list is passed to
        /// `ApplyExpandedArguments`. Otherwise the result is `theEmptyStream`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null return from `wfeFunctorCheckExpression` replaces `exp`, and is then used
            // as a `Compound` whose `cdr` holds the arguments.
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438), null)))
            {
                // Passes only the argument list, so the functor symbol is not matched again below.
                return ApplyExpandedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as a nested `z1228417` pair. It then chains the rest of the
        /// list through `flatmap`, so that each frame the pair produces is checked against the
        /// remaining arguments. An empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExpandedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The state array must hold the rest of the list, the environment and the globals,
                // in that order, because `call` label 5 reads them back by position. `flatmap`
                // supplies the frame from `MatchNestedFunctor` as the continuation's argument.
                return MatchNestedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                // `(m228438)` with no arguments fails here, without reaching `MatchNestedFunctor`.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 5. It requires exactly one remaining argument and adds it to the
        /// incoming frame as m229034. For `(m228438 (z1228417 a b) c)`, it receives `(c)` and the
        /// frame holding `a` and `b`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrameArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same exactly-one-element test as the clause binders. A second trailing operand, as
            // in `(m228438 (z1228417 a b) c d)`, fails the whole pattern.
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // `addBinding` returns the extended frame. The reassignment keeps the new frame,
                // and it is also the value returned as a successful match.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m229034, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner `z1228417` pair for the list form of clause 3. The arguments go to
        /// `BindTwoFrameArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindTwoFrameArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments. It binds the first to z1228365 and the second to
        /// m228414, in that order, on top of the frame passed in. Example: `(a b)` yields a frame
        /// with z1228365=`a` and m228414=`b`, while `(a)` or `(a b c)` yields `theEmptyStream`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFrameArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `Length()` counts the whole list, so the two `car` reads below always find an
            // element.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the bare `z1228417` form for clause 3's first alternative. It tests the same
        /// functor as `MatchNestedFunctor`, but at the top level of the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindFirstTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the same two symbols under the same two-argument rule as `BindTwoFrameArguments`.
        /// The difference is that it starts from the empty frame that `EvaluateFirstCase` supplies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Clause binder for `closureid` 2. It behaves the same as `BindSingleOperand`: one element
        /// bound to z1228431 in a new frame, or `theEmptyStream` for any other length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for `closureid` 2. It forwards to `EvaluateBranchChain`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateBranchChain(env, globals);
        }
        
        /// <summary>
        /// Tests the bound argument against `(z1228417 a (z1228619 PictureMemberName))` first, then
        /// `(m228438 (z1228417 a (z1228619 PictureMemberName)) b)`. The first form is handled by
        /// `RunSolutionsTail`. The second picks between two builders on the value of m228460. If
        /// neither form matches, the result is `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // In this order, the shorter repeat form is tried before the element form. The two
            // begin with different functors, so at most one of them can match.
            if ((!object.ReferenceEquals(match = MatchRepeatFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                // The frame bound z1228365 to `a`. `RunSolutionsTail` reads it from the adjoined
                // environment.
                return RunSolutionsTail(env, globals);
            }
            else
            {
                // This form binds `a` to z1228985 instead of z1228365, and binds the trailing `b`
                // to m228414 through continuation label 2.
                if ((!object.ReferenceEquals(match = MatchElementFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                    // None of this class's matchers bind m228460, so its value comes from the
                    // closure's environment. Any head other than the `Globals.FALSE` object itself
                    // selects the first arm: z1228439 applied to the m228400 pair for `a` and
                    // `BackgroundImageMemberName`, and an m228476 form. That form nests the
                    // `CTypeFunctionName`, `ResourcesName`/`GetObjectMemberName` and
                    // `ImageTypeName` lists around z1228583 of (`SelectTerminalBranch` result,
                    // `BackgroundImageSuffix`). Otherwise `RunSolutionsAndJoin` builds the result.
                    return !object.ReferenceEquals(env.lookupVariable(SymbolRegistry.m228460).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228985).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound66 ?? (VbPropertyNames.ReservedCompound66 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BackgroundImageMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound92 ?? (VbPropertyNames.ReservedCompound92 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.CTypeFunctionName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound91 ?? (VbPropertyNames.ReservedCompound91 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.ResourcesName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound90 ?? (VbPropertyNames.ReservedCompound90 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.GetObjectMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228583).apply(SelectTerminalBranch(env, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.BackgroundImageSuffix)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound93 ?? (VbPropertyNames.ReservedCompound93 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.ImageTypeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                    , null, globals) : RunSolutionsAndJoin(env, globals);
                }
                else
                {
                    // Neither form matched. `match` is overwritten but not read again.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Pulls an inner operand out of the value bound to z1228985 by trying four shapes in
        /// order. `(z1228619 x)` returns `x`. `(z1228417 (m229000) (z1228619 x))` returns `x`.
        /// `(z1228417 (z1228619 x) ...)` returns `x`. A bare `(m229000)` returns the environment's
        /// value of z1228407. Any other shape throws, so this method never returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectTerminalBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(SymbolRegistry.z1228985).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Tried first. A single `z1228619` wrapper binds its one argument to m228994.
            if ((!object.ReferenceEquals(match = MatchSeqFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                // Returns the bound value as looked up, without calling `getHead()`. The caller
                // then `crossCons`es it into an argument list.
                return env.lookupVariable(SymbolRegistry.m228994);
            }
            else
            {
                // Requires exactly two arguments: an argument-free `m229000` form followed by one
                // `z1228619` wrapper.
                if ((!object.ReferenceEquals(match = MatchStructuralFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                    return env.lookupVariable(SymbolRegistry.m228994);
                }
                else
                {
                    // Accepts any number of arguments after the first `z1228619` wrapper. Those
                    // arguments are kept in z1229009 but are not used here.
                    if ((!object.ReferenceEquals(match = MatchAlternateFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                        return env.lookupVariable(SymbolRegistry.m228994);
                    }
                    else
                    {
                        // The last pattern. It binds nothing, so the value returned comes from the
                        // environment.
                        if ((!object.ReferenceEquals(match = MatchLiteralBranch(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                        {
                            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                            // z1228407 is not bound by any matcher in this class, so the lookup
                            // resolves through the closure's environment.
                            return env.lookupVariable(SymbolRegistry.z1228407);
                        }
                        else
                        {
                            // Raised when the value of z1228985 fits none of the four shapes. The
                            // exception carries the `MatchCaseFlag` constant, not the failing
                            // value.
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (VbPropertyNames.MatchCaseFlag)));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches an `m229000` form that has no arguments. `ReturnFrameIfNil` rejects any argument
        /// list that is not empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229000), null)))
            {
                return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on an empty argument list, and then returns the incoming frame unchanged.
        /// Example: `(m229000)` passes, while `(m229000 x)` returns `theEmptyStream`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the `z1228417` form for the third shape of `SelectTerminalBranch`. The arguments
        /// go to `ExpandAlternateArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return ExpandAlternateArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one argument. The first must be a one-argument `z1228619` wrapper. All
        /// the arguments after it are handed, unchecked, to continuation label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // State order (rest, environment, globals) matches what `call` label 4 passes on
                // to `ExpandSegmentFrame`.
                return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                // `(z1228417)` with no arguments fails here.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 4. It passes the remaining list as both arguments of
        /// `BindSegmentAtom`, which uses only the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Never fails, whatever the length of the remaining list. It always returns the incoming
        /// frame extended by one binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Wraps the remaining arguments in a new `SegmentAtom` and binds it to z1229009. For
            // `(z1228417 (z1228619 x) p q)`, the atom holds `(p q)`. For `(z1228417 (z1228619
            // x))`, it holds the empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1229009, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Matches the leading `z1228619` wrapper for the third shape. Its argument is then bound
        /// by `BindSingleSegmentArgument`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return BindSingleSegmentArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to m228994. That is the value
        /// `SelectTerminalBranch` returns for this shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228994, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the `z1228417` form for the second shape of `SelectTerminalBranch`. The
        /// arguments go to `ExpandStructuralArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructuralFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return ExpandStructuralArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as an argument-free `m229000` form. The rest goes to
        /// continuation label 3, which requires exactly one `z1228619` wrapper. An empty argument
        /// list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStructuralArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The frame from `MatchSegmentTail` comes back into `call` as `arg`, together with
                // this state array in the fixed order (rest, environment, globals).
                return MatchSegmentTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 3. Exactly one argument must remain, and that argument is matched
        /// further by `MatchStructuralChild`. Example: the remainder `((z1228619 x))` goes on,
        /// while `((z1228619 x) y)` fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructuralHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchStructuralChild(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the `z1228619` wrapper that ends the second shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructuralChild(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return BindStructuralChild(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the wrapper's single argument to m228994, which is the same symbol the other
        /// shapes use. This lets `SelectTerminalBranch` read the result the same way whichever
        /// shape matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStructuralChild(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228994, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the argument-free `m229000` form at the start of the second shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m229000), null)))
            {
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on an empty argument list, and returns the incoming frame unchanged. This
        /// mirrors `ReturnFrameIfNil` for the other call site.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the plain `(z1228619 x)` shape, which `SelectTerminalBranch` tries first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return BindSeqArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to m228994 in the empty frame the caller
        /// supplies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeqArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228994, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fallback builder for the element form of clause 2, used when m228460 is `FALSE`. It
        /// first forces an m228976 computation for its effects, then returns a z1228439 form built
        /// from z1228985 and m228414.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolutionsAndJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies m228976 to z1228977 and to the `the_sexecuting` function for m228978 /
            // z1228979 applied to `a`. `forceAllSolutions()` drives that stream fully. Its value
            // is discarded, so the call is made only for what forcing it does, and it must run
            // before the return expression is built.
            env.lookupVariable(SymbolRegistry.m228976).apply(env.lookupVariable(SymbolRegistry.z1228977).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228978, env.lookupVariable(SymbolRegistry.z1228979)).apply(env.lookupVariable(SymbolRegistry.z1228985).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals).forceAllSolutions();
            // Returns z1228439 applied to two arguments. The first is the m228400 pair for `a` and
            // `BackgroundImageMemberName`. The second is z1228501 of (m228572 applied to the
            // cached `PictureMemberName` list, the trailing operand `b` from m228414).
            return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228985).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound66 ?? (VbPropertyNames.ReservedCompound66 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BackgroundImageMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m228572).apply((VbPropertyNames.ReservedCompound65 ?? (VbPropertyNames.ReservedCompound65 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.PictureMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228414).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            , null, globals);
        }
        
        /// <summary>
        /// Matches the outer `m228438` form for clause 2's second pattern. The arguments go to
        /// `ExpandElementArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438), null)))
            {
                return ExpandElementArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument through `MatchElementChild`. It then chains the rest through
        /// continuation label 2, which requires exactly one more operand. An empty argument list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandElementArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchElementChild(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 2. Exactly one argument must remain, and it is bound to m228414
        /// on top of the frame holding z1228985.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner `z1228417` pair of the element form. Its arguments go to
        /// `BindElementPair`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementChild(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindElementPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to z1228985. It then requires exactly one more argument, which
        /// must match `(z1228619 PictureMemberName)`. Example: `(a (z1228619 PictureMemberName))`
        /// passes, while `(a)` or `(a t u)` fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `atEnd` is reused for two different tests: first "no arguments at all", then "not
            // exactly one argument left".
            bool atEnd = (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((!atEnd))
            {
                // The binding is added before the tail is checked. If the tail fails, the extended
                // frame is dropped, because only `theEmptyStream` is returned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228985, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when nothing is left or more than one element is left. For the remaining list
            // `(t)`, both parts are false, so matching goes on with `t`.
            atEnd = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!atEnd))
            {
                return MatchElementTail(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the `z1228619` wrapper that ends the inner pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return CheckElementTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the wrapper holds exactly one argument that is `equalp` to
        /// `PictureMemberName`. It binds nothing and returns the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckElementTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp(VbPropertyNames.PictureMemberName))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builder for clause 2's first pattern. Like `RunSolutionsAndJoin`, it forces an m228976
        /// computation for its effects first, but it feeds it z1228365 instead of z1228985. It
        /// returns only the m228400 pair for `a` and `BackgroundImageMemberName`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSolutionsTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The stream's value is not kept. Forcing it in full before the return expression is
            // what makes this line matter.
            env.lookupVariable(SymbolRegistry.m228976).apply(env.lookupVariable(SymbolRegistry.z1228977).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228978, env.lookupVariable(SymbolRegistry.z1228979)).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals).forceAllSolutions();
            // Unlike the other builders for clause 2, the result here is not wrapped in z1228439.
            return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound66 ?? (VbPropertyNames.ReservedCompound66 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BackgroundImageMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
            , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            , null, globals);
        }
        
        /// <summary>
        /// Matches the top-level `z1228417` form for clause 2's first pattern. The arguments go to
        /// `BindRepeatPair`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindRepeatPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to z1228365. It then requires exactly one more argument
        /// matching `(z1228619 PictureMemberName)`, under the same length rules as
        /// `BindElementPair`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((!atEnd))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Fails when the list is empty after the first argument, or when two or more elements
            // are left.
            atEnd = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!atEnd))
            {
                return MatchRepeatTail(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the closing `z1228619` wrapper of clause 2's first pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return CheckRepeatTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The literal test uses `equalp`, so an equal but separately built value also matches.
        /// There must be exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRepeatTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp(VbPropertyNames.PictureMemberName))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Clause binder for `closureid` 1. It follows the same one-element rule as the other
        /// clause binders and binds that element to z1228431.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperandAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for `closureid` 1. It forwards to `EvaluateSequenceBody`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSequenceBody(env, globals);
        }
        
        /// <summary>
        /// Tests the bound argument against `(z1228417 a (z1228619 StyleMemberName))`, then against
        /// `(m228438 (z1228417 a (z1228619 StyleMemberName)) b)`. Both build a `the_sexecuting`
        /// call from `OptionButtonHelperTypeName`, `OptionButtonHelperInstanceName`,
        /// `StyleMemberName`, `a` and `FALSE`. The second form also passes z1228401 of `b`. If
        /// neither matches, the result is `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The bare form is tried first. Its tail wrapper must hold `StyleMemberName`, which
            // `CheckSequenceOperand` tests.
            if ((!object.ReferenceEquals(match = MatchSequenceFunctor(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                // Applies m228622 to two arguments. The first is the m228558 executor applied to
                // five arguments: the m228560 executor of the cached `OptionButtonHelperTypeName`
                // list, the two name constants, the value of `a`, and `FALSE`. The second is
                // z1228623 of the cached `AppearanceTypeName` list.
                return env.lookupVariable(SymbolRegistry.m228622).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply((VbPropertyNames.ReservedCompound68 ?? (VbPropertyNames.ReservedCompound68 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.OptionButtonHelperTypeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.OptionButtonHelperInstanceName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.StyleMemberName)).crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
                , null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound87 ?? (VbPropertyNames.ReservedCompound87 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.AppearanceTypeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals);
            }
            else
            {
                // The list form binds `a` to z1228365 and the trailing `b` to m228414 through
                // continuation label 1.
                if ((!object.ReferenceEquals(match = MatchSequenceHead(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                    // Builds the same m228558 call as the first branch, with z1228401 of `b` added
                    // as a sixth argument. It is returned directly, without the m228622 wrapper or
                    // the `AppearanceTypeName` argument.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228558, env.lookupVariable(SymbolRegistry.z1228559)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.m228560, env.lookupVariable(SymbolRegistry.z1228561)).apply((VbPropertyNames.ReservedCompound68 ?? (VbPropertyNames.ReservedCompound68 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.OptionButtonHelperTypeName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                    , null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.OptionButtonHelperInstanceName)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VbPropertyNames.StyleMemberName)).crossCons(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.m228414).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))
                    , null, globals);
                }
                else
                {
                    // Neither sequence form matched. The assignment to `match` has no effect.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Matches the outer `m228438` form for clause 1's second pattern. The arguments go to
        /// `ExpandSequenceArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438), null)))
            {
                return ExpandSequenceArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument through `MatchSequenceChild`. The rest goes to continuation
        /// label 1, which requires exactly one trailing operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchSequenceChild(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 1. It binds the single remaining argument to m228414. Zero or
        /// several remaining arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner `z1228417` pair of clause 1's list form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceChild(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindSequencePairAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first argument to z1228365. It then requires exactly one more argument, which
        /// must match `(z1228619 StyleMemberName)` through `MatchSequenceTail`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequencePairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((!atEnd))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!atEnd))
            {
                return MatchSequenceTail(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the `z1228619` wrapper of the list form's inner pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return CheckSequenceTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for exactly one argument that is `equalp` to `StyleMemberName`. It returns
        /// the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp(VbPropertyNames.StyleMemberName))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the top-level `z1228417` form for clause 1's first pattern. The arguments go to
        /// `BindSequencePair`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindSequencePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same structure as `BindSequencePairAlt`: it binds z1228365 to the first argument and
        /// passes the single remaining element to `MatchSequenceOperand`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((!atEnd))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((!atEnd))
            {
                return MatchSequenceOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the closing `z1228619` wrapper of clause 1's first pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619), null)))
            {
                return CheckSequenceOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as `CheckSequenceTerminal`: exactly one argument, `equalp` to
        /// `StyleMemberName`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSequenceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && exp.car.equalp(VbPropertyNames.StyleMemberName))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Clause binder for `closureid` 0. It follows the same one-element rule as the other
        /// clause binders, binding z1228431.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for `closureid` 0. It forwards to `EvaluateConditionalBody`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateConditionalBody(env, globals);
        }
        
        /// <summary>
        /// Tests the bound argument against the single pattern `(m228438 (z1228417 a b) c)`. On a
        /// match, the value of m228460 decides between a z1228439 form and `Compound.nil`. Without
        /// a match, the result is also `Compound.nil`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The pattern binds z1228365=`a`, m228414=`b` and z1228453=`c`. Only `a` is used in
            // the result below.
            if ((!object.ReferenceEquals(match = MatchConditionHead(target, frame, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (match.getHead())));
                // Any head other than the `FALSE` object builds z1228439 of (the m228400 pair for
                // `a` and `FlatStyleMemberName`, m228402 of the `FlatStyleSystemName` list). A
                // `FALSE` head gives `Compound.nil`, the same value as a failed match.
                return !object.ReferenceEquals(env.lookupVariable(SymbolRegistry.m228460).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound101 ?? (VbPropertyNames.ReservedCompound101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.FlatStyleMemberName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound100 ?? (VbPropertyNames.ReservedCompound100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.FlatStyleSystemName, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                , null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                , null, globals) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            }
            else
            {
                // The pattern failed. `match` is overwritten but never read.
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Matches the outer `m228438` form for clause 0. The arguments go to
        /// `ExpandConditionArguments`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438), null)))
            {
                return ExpandConditionArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as a two-argument `z1228417` pair. The rest goes to
        /// continuation label 0, which requires exactly one operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchConditionFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp.cdr, 
                        env, 
                        globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0. It binds the single remaining argument to z1228453. A
        /// remainder of any other length fails the whole pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? false : ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228453, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner `z1228417` pair for clause 0. Its arguments go to `BindConditionPair`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!object.ReferenceEquals(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417), null)))
            {
                return BindConditionPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments and binds them to z1228365 and m228414 in order, on top
        /// of the frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Dispatcher for the `GenericInternalFunction` continuations created in this class.
        /// `label` picks the binder. `state` holds (remaining arguments, environment, globals) in
        /// that order. `arg` is the frame that the preceding matcher produced, and it is cast to
        /// `Frame`.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            // Each label must agree with the number passed where the continuation was created: 5,
            // 4, 3, 2, 1 and 0 match the `flatmap` calls in `ApplyExpandedArguments`,
            // `ExpandAlternateArguments`, `ExpandStructuralArguments`, `ExpandElementArguments`,
            // `ExpandSequenceArguments` and `ExpandConditionArguments`.
            switch (label)
            {
                // Label 5 checks the trailing operand of clause 3's list form.
                case 5:
                    retval = BindSingleFrameArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
                // Label 4 binds the unchecked remainder of the third `SelectTerminalBranch` shape.
                case 4:
                    retval = ExpandSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
                // Label 3 checks the single `z1228619` wrapper of the second
                // `SelectTerminalBranch` shape.
                case 3:
                    retval = BindStructuralHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
                // Label 2 binds the trailing operand of clause 2's element form.
                case 2:
                    retval = BindElementArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
                // Label 1 binds the trailing operand of clause 1's list form.
                case 1:
                    retval = BindSequenceItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
                // Label 0 binds the trailing operand of clause 0.
                case 0:
                    retval = BindConditionFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    return retval;
            }
            // Reached only for a label outside 0 to 5, and returns null in that case.
            return retval;
        }
        
        /// <summary>
        /// Selects which of the four clause sets `apply` runs. It is set once by the constructor
        /// and passed on by `getcopy`.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the base class. The `globals` argument is not stored, and
        /// `apply` receives its globals per call instead.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Binds the single argument for the clause set that `closureid` selects, then evaluates
        /// that clause in the closure's environment extended by the new frame. If the clause binder
        /// fails, the result depends on `exp`: symbol z1228387 gives `theEmptyStream`, any other
        /// `SymbolAtom` is returned as it is, and anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r__selected_clause = null;
            
            // Ids 0 to 3 are handled. For any other id, `r__selected_clause` stays null, neither
            // block below runs, and null is returned.
            switch (closureid)
            {
                case 3:
                    r__selected_clause = BindSingleOperand(args, env, globals);
                    // The empty stream here means the argument list did not have exactly one
                    // element, so the clause body is skipped.
                    if ((!object.ReferenceEquals(r__selected_clause, Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        // The frame from the clause binder is adjoined to the closure's own `env`,
                        // so the body can read the argument as z1228431.
                        retval = EvaluateAndBindFrame(((Kablok.Runtime.evaluator.environments.Environment) (env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (r__selected_clause.getHead()))))), globals);
                    }
                    
                    break;
                case 2:
                    r__selected_clause = BindSingleHeadArgument(args, env, globals);
                    if ((!object.ReferenceEquals(r__selected_clause, Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        retval = EvaluateSecondCase(((Kablok.Runtime.evaluator.environments.Environment) (env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (r__selected_clause.getHead()))))), globals);
                    }
                    
                    break;
                case 1:
                    r__selected_clause = BindSingleOperandAlt(args, env, globals);
                    if ((!object.ReferenceEquals(r__selected_clause, Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        retval = EvaluateSequenceTail(((Kablok.Runtime.evaluator.environments.Environment) (env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (r__selected_clause.getHead()))))), globals);
                    }
                    
                    break;
                case 0:
                    r__selected_clause = BindSequenceSingle(args, env, globals);
                    if ((!object.ReferenceEquals(r__selected_clause, Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        retval = EvaluateConditional(((Kablok.Runtime.evaluator.environments.Environment) (env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (r__selected_clause.getHead()))))), globals);
                    }
                    
                    break;
            }
            // Fallback runs only when a clause binder failed, not when a body returned
            // `Compound.nil` after its patterns did not match.
            if ((object.ReferenceEquals(r__selected_clause, Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // Compared by reference, so only the registered z1228387 symbol object produces
                // the empty stream.
                if ((object.ReferenceEquals(exp, SymbolRegistry.z1228387)))
                {
                    retval = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol passes through unchanged as the result.
                    if ((exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        retval = exp;
                    }
                    else
                    {
                        // A non-symbol `exp` with a failed clause is reported by throwing, and the
                        // exception carries `exp`.
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            
            // Holds the clause body's value, the fallback value, or null for an unknown
            // `closureid`.
            return retval;
        }
        
        /// <summary>
        /// Produces a closure with the same `closureid` over the given environment. It passes null
        /// globals, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}

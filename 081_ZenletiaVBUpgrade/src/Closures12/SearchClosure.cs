/*
 * Implements four closures, picked by closureid, that each take exactly one argument expression,
 * match it against fixed tree shapes and, on a match, build a new expression by applying closures
 * looked up in the environment to the matched pieces. apply binds the argument to Expression, then
 * a Run*Body method tries its shapes in order and keeps only the first solution frame, which it
 * adjoins to the environment before building the result. Matching produces streams of frames:
 * alternative shapes are joined with interleave over a GenericPromise, and multi-step matches
 * chain through flatmap over GenericInternalFunction. Both of these re-enter call with a numeric
 * label and saved state. When no shape fits, the bodies return Compound.nil; when the argument
 * count is wrong, apply decides from exp instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures12 {
    /// <summary>
    /// One class serves four closures: closureid, set in the constructor, decides which matcher
    /// apply runs, and the labels handled in call tie each lazy continuation back to a method of
    /// this same instance.
    /// </summary>
    [System.Serializable]
    public class SearchClosure : ClosureAtom {
        /// <summary>
        /// Used by closure id 3. Accepts an argument list of exactly one element and binds it to
        /// Expression in a fresh frame, so (x) gives Expression = x. For () or (x y) it returns the
        /// empty stream, which sends apply to its fallback.
        /// </summary>
        public Flowable ParseSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame E_frame = PairFrame.nil;
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                E_frame = E_frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return E_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closure id 3; env already holds Expression from ParseSingleArgument.
        /// </summary>
        public Flowable RunSearch(Environment env, Globals globals) {
            return RunSearchBody(env, globals);
        }
        /// <summary>
        /// Tries the direct and call shapes through InterleaveAlternative and, if any solution
        /// exists, uses only the first frame, which binds Time. The result is DotKeyword applied to
        /// a two-element list: ForceType applied to (DateType applied to (), Time) and IdKeyword
        /// applied to (SecondName). When nothing matches, both remaining branches return
        /// Compound.nil, so PassThroughFrame only decides which of them runs.
        /// </summary>
        public Flowable RunSearchBody(Environment env, Globals globals) {
            // getHead takes the single value that the argument parser bound to Expression.
            Sexp E_var = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable out_frame = null;
            Frame cframe = PairFrame.nil;
            // The assignment inside the condition keeps the matcher's stream so its head frame can
            // be read in the branch.
            if ((out_frame = InterleaveAlternative(E_var, cframe, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the match frame lets the lookups below see Time alongside the
                // closure's own bindings.
                env = env.adjoin((Frame)out_frame.getHead());
                // VbFunctionMap.CompoundSlot080 is a static cache: the one-element list holding
                // SecondName is built on the first call and the same object is reused on later
                // calls.
                return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DateType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Time).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot080 == null ? (VbFunctionMap.CompoundSlot080 = new Compound(VbFunctionMap.SecondName, Compound.nil)) : VbFunctionMap.CompoundSlot080, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
            }
            else if ((out_frame = PassThroughFrame(E_var, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            }
            else {
                out_frame = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Returns the frame it received without inspecting expr, here PairFrame.nil, and adds no
        /// bindings.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Produces the solutions of the direct shape (EvaluateTerm) interleaved with those of the
        /// call shape. The call shape is computed only when the interleaved stream demands it: the
        /// GenericPromise with label 16 makes call run CollectAlternative on the same expression
        /// and starting frame.
        /// </summary>
        public Flowable InterleaveAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // cframe2 holds the starting frame for the deferred alternative, so both alternatives
            // start from the same bindings.
            Frame cframe2 = cframe;
            Flowable out_frame = null;
            out_frame = EvaluateTerm(exp, cframe, env, globals);
            return out_frame.interleave(new GenericPromise(this, 16, new object[] { exp, cframe2, env, globals }));
        }
        /// <summary>
        /// Reached from call label 16.
        /// </summary>
        public Flowable CollectAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CollectAlternativeChecked(exp, cframe, env, globals);
        }
        /// <summary>
        /// The expression must pass the functor check for CallType; the cdr of the checked
        /// compound, the call's argument list, goes to CollectAlternatives.
        /// </summary>
        public Flowable CollectAlternativeChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return CollectAlternatives(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the first call argument, requires a second one and matches it with
        /// EvaluateFunctorHead. Through call label 15, each resulting frame goes with the arguments
        /// after the second to SequenceFrom. Example: arguments (f p a b), where p passes the
        /// ParamListType check holding one element t, bind Time = t and leave (a b) for the
        /// sequence step. Arguments (f) or () give the empty stream.
        /// </summary>
        public Flowable CollectAlternatives(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                return EvaluateFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts SequenceLoop with the remaining call arguments as both the list to walk and iseg.
        /// </summary>
        public Flowable SequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the remaining elements, running EvaluateStep on each with the current frame. A
        /// single-frame result replaces the frame and the loop continues. A multi-frame result
        /// hands the rest of the list to call label 14, which re-enters this loop once per frame.
        /// An empty result stops the walk, and FinishSequence then reports failure because elements
        /// remain.
        /// </summary>
        public Flowable SequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable out_frame = null;
            Frame cframe2 = cframe;
            while (exp != Compound.nil) {
                if ((out_frame = EvaluateStep(exp.car, cframe2, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (out_frame.isSingletonStream()) {
                        cframe2 = (Frame)out_frame.getHead();
                    }
                    else {
                        return out_frame.flatmap(new GenericInternalFunction(this, 14, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    // exp is still non-nil here, so FinishSequence yields the empty stream.
                    return FinishSequence(exp, cframe, env, globals);
                }
            }
            // exp is nil once the loop ends, so FinishSequence returns the frame passed in as
            // cframe; because EvaluateStep returns its frame unchanged, that is the same frame the
            // loop carried.
            return FinishSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element without adding bindings, so the trailing call arguments are allowed
        /// in any number and form.
        /// </summary>
        public Flowable EvaluateStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe only when the whole list was consumed, and returns the empty stream
        /// otherwise.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second-argument matcher for the call shape: the element must pass the ParamListType
        /// functor check, and its contents go to BindSingleTerm.
        /// </summary>
        public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindSingleTerm(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element and binds it to Time, so (t) gives Time = t; an empty list
        /// or (t u) gives the empty stream.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Time, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct shape for closure 3: the whole Expression passes the ParamListType functor check
        /// and holds exactly one element, which BindTerm binds to Time.
        /// </summary>
        public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindTerm(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-element rule as BindSingleTerm, binding Time.
        /// </summary>
        public Flowable BindTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Time, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Used by closure id 2; same one-argument rule as ParseSingleArgument, binding Expression.
        /// </summary>
        public Flowable ParseSingleArgumentAlt(Compound exp, Environment env, Globals globals) {
            Frame E_frame = PairFrame.nil;
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                E_frame = E_frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return E_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closure id 2.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals) {
            return RunQueryBody(env, globals);
        }
        /// <summary>
        /// Matches either a four-element parameter list or a call whose second argument is such a
        /// list, binding AppName, Section, Key and Setting from the first solution. The result
        /// applies the MethodCall member, obtained from Helpers through MUtils.the_sexecuting, to a
        /// six-element list: InteractionHelperName, SaveSettingRegistryKeyName, then each of the
        /// four bound values wrapped as ForceType applied to (StringType applied to (), value). No
        /// match gives Compound.nil.
        /// </summary>
        public Flowable RunQueryBody(Environment env, Globals globals) {
            Sexp E_var = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable out_frame = null;
            Frame cframe = PairFrame.nil;
            // Only the head frame is used, even if the interleaved stream holds more solutions.
            if ((out_frame = InterleaveQuery(E_var, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)out_frame.getHead());
                // The four ForceType wrappers follow the binding order AppName, Section, Key,
                // Setting; reordering them changes the argument order of the built call.
                return MUtils.the_sexecuting(SymbolCatalog.MethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(VbFunctionMap.InteractionHelperName.crossCons(VbFunctionMap.SaveSettingRegistryKeyName.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.AppName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Section).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Setting).crossCons(Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)))))), null, globals);
            }
            else if ((out_frame = PassThroughQuery(E_var, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            }
            else {
                out_frame = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Returns its frame without looking at expr; reaching it only picks which branch returns
        /// Compound.nil.
        /// </summary>
        public Flowable PassThroughQuery(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Same interleaving as InterleaveAlternative, with EvaluateQueryTerm as the direct shape
        /// and call label 13 running CollectQuery lazily for the call shape.
        /// </summary>
        public Flowable InterleaveQuery(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframe2 = cframe;
            Flowable out_frame = null;
            out_frame = EvaluateQueryTerm(exp, cframe, env, globals);
            return out_frame.interleave(new GenericPromise(this, 13, new object[] { exp, cframe2, env, globals }));
        }
        public Flowable CollectQuery(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CollectQueryChecked(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires the CallType functor check to pass; the call's argument list goes to
        /// CollectQueryTerms.
        /// </summary>
        public Flowable CollectQueryChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return CollectQueryTerms(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the first call argument and matches the second with EvaluateQueryHead. Through
        /// call label 12, each frame continues into SequenceQuery with the arguments after the
        /// second. Fewer than two arguments give the empty stream.
        /// </summary>
        public Flowable CollectQueryTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                return EvaluateQueryHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Seeds SequenceQueryLoop with the remaining call arguments as both the list to walk and
        /// iseg.
        /// </summary>
        public Flowable SequenceQuery(Compound exp, Frame cframe, Environment env, Globals globals) {
            return SequenceQueryLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same walk as SequenceLoop: EvaluateQueryStep accepts each element and single-frame
        /// results advance in place. Multi-frame results continue per frame through call label 11,
        /// and FinishQuerySequence succeeds only on an exhausted list.
        /// </summary>
        public Flowable SequenceQueryLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable out_frame = null;
            Frame cframe2 = cframe;
            while (exp != Compound.nil) {
                if ((out_frame = EvaluateQueryStep(exp.car, cframe2, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (out_frame.isSingletonStream()) {
                        cframe2 = (Frame)out_frame.getHead();
                    }
                    else {
                        return out_frame.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    return FinishQuerySequence(exp, cframe, env, globals);
                }
            }
            return FinishQuerySequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any trailing argument without binding anything.
        /// </summary>
        public Flowable EvaluateQueryStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Returns cframe when exp is nil and the empty stream otherwise.
        /// </summary>
        public Flowable FinishQuerySequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second-argument matcher of the call shape: the element must pass the ParamListType
        /// functor check, then hold exactly four elements.
        /// </summary>
        public Flowable EvaluateQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindQueryFour(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the four elements in order to AppName, Section, Key and Setting, advancing exp
        /// after each. Length() is checked first, so a list of three or five elements yields the
        /// empty stream before any car is read. For example, (a s k v) gives AppName = a, Section =
        /// s, Key = k, Setting = v.
        /// </summary>
        public Flowable BindQueryFour(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.AppName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Section, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Key, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Setting, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct shape for closure 2: the Expression itself passes the ParamListType check and
        /// holds four elements.
        /// </summary>
        public Flowable EvaluateQueryTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindQueryFourAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same four bindings in the same order as BindQueryFour.
        /// </summary>
        public Flowable BindQueryFourAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.AppName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Section, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Key, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Setting, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Used by closure id 1; binds the single argument to Expression and fails on any other
        /// count.
        /// </summary>
        public Flowable ParseQueryArgument(Compound exp, Environment env, Globals globals) {
            Frame E_frame = PairFrame.nil;
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                E_frame = E_frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return E_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closure id 1.
        /// </summary>
        public Flowable RunAssert(Environment env, Globals globals) {
            return RunAssertBody(env, globals);
        }
        /// <summary>
        /// Has a single shape: a ParamListType-checked list of exactly two elements, bound to
        /// Picture and StringExpresion. A match continues to ApplyAssertion with the frame
        /// adjoined; otherwise the result is Compound.nil. Unlike the other bodies, no call-shape
        /// alternative is interleaved here.
        /// </summary>
        public Flowable RunAssertBody(Environment env, Globals globals) {
            Sexp E_var = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable out_frame = null;
            Frame cframe = PairFrame.nil;
            if ((out_frame = ParseAssertArg(E_var, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)out_frame.getHead());
                return ApplyAssertion(env, globals);
            }
            else {
                out_frame = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Runs one call for its effect, then builds the result from Picture and StringExpresion,
        /// both of which must already be bound in env by the adjoined match frame.
        /// </summary>
        public Flowable ApplyAssertion(Environment env, Globals globals) {
            // forceAllSolutions drives the LogDifferentBehaviorEwi call to completion before the
            // result is built, and the returned stream is discarded. CompoundSlot084 caches the
            // two-element argument list (SavePictureName ImageSaveName) after first use.
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply(VbFunctionMap.CompoundSlot084 == null ? (VbFunctionMap.CompoundSlot084 = new Compound(VbFunctionMap.SavePictureName, new Compound(VbFunctionMap.ImageSaveName, Compound.nil))) : VbFunctionMap.CompoundSlot084, null, globals).forceAllSolutions();
            // Returns CallKeyword applied to two arguments. The first is DotKeyword applied to
            // (ForceType applied to (TypeDot of IdType(StdoleName) and IdType(PictureName),
            // GetDefaultPropsToScalar applied to (Picture)), IdKeyword applied to (SaveName)). The
            // second is ForceType applied to (StringType applied to (), StringExpresion).
            return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.TypeDot).apply(env.lookupVariable(SymbolCatalog.IdType).apply(VbFunctionMap.CompoundSlot083 == null ? (VbFunctionMap.CompoundSlot083 = new Compound(VbFunctionMap.StdoleName, Compound.nil)) : VbFunctionMap.CompoundSlot083, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(VbFunctionMap.CompoundSlot082 == null ? (VbFunctionMap.CompoundSlot082 = new Compound(VbFunctionMap.PictureName, Compound.nil)) : VbFunctionMap.CompoundSlot082, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Picture).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot081 == null ? (VbFunctionMap.CompoundSlot081 = new Compound(VbFunctionMap.SaveName, Compound.nil)) : VbFunctionMap.CompoundSlot081, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringExpresion).crossCons(Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        /// <summary>
        /// Passes when exp passes the ParamListType functor check; its contents go to
        /// BindAssertPair.
        /// </summary>
        public Flowable ParseAssertArg(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindAssertPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs Length() == 2, then binds the first element to Picture and the second to
        /// StringExpresion. (p s) gives Picture = p and StringExpresion = s; one or three elements
        /// give the empty stream.
        /// </summary>
        public Flowable BindAssertPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Picture, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.StringExpresion, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Used by closure id 0; same one-argument rule as the other parsers, binding Expression.
        /// </summary>
        public Flowable ParseRuleArgument(Compound exp, Environment env, Globals globals) {
            Frame E_frame = PairFrame.nil;
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                E_frame = E_frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
                return E_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closure id 0.
        /// </summary>
        public Flowable RunRetract(Environment env, Globals globals) {
            return RunRetractBody(env, globals);
        }
        /// <summary>
        /// Tries three shapes in order and stops at the first that yields a frame. RetractFrame
        /// needs an identifier whose complete name equals VbaLTrimFunc, called with one
        /// single-element parameter list bound to P1, and builds a TrimName member call.
        /// EvaluateRetractHead accepts any one-element parameter list, binds P1 and builds a
        /// TrimEndName member call. The order matters: the second shape would also accept the first
        /// shape's direct input.
        /// </summary>
        public Flowable RunRetractBody(Environment env, Globals globals) {
            Sexp E_var = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable out_frame = null;
            Frame cframe = PairFrame.nil;
            if ((out_frame = RetractFrame(E_var, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)out_frame.getHead());
                // P1 is wrapped as ForceType applied to (StringType applied to (), P1) and
                // combined by DotKeyword with IdKeyword(TrimName); CallKeyword then receives that
                // single-element list.
                return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot086 == null ? (VbFunctionMap.CompoundSlot086 = new Compound(VbFunctionMap.TrimName, Compound.nil)) : VbFunctionMap.CompoundSlot086, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
            }
            else if ((out_frame = EvaluateRetractHead(E_var, cframe, env, globals)) != KStream.theEmptyStream) {
                // Reached only when both LTrim shapes failed; the frame binds P1 from a
                // one-element parameter list.
                env = env.adjoin((Frame)out_frame.getHead());
                // Same construction as the branch above, with the cached TrimEndName list
                // (CompoundSlot085) in place of TrimName.
                return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.P1).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot085 == null ? (VbFunctionMap.CompoundSlot085 = new Compound(VbFunctionMap.TrimEndName, Compound.nil)) : VbFunctionMap.CompoundSlot085, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
            }
            else if ((out_frame = PassThroughRetract(E_var, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            }
            else {
                out_frame = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Returns its frame unchanged; it only chooses which branch returns Compound.nil.
        /// </summary>
        public Flowable PassThroughRetract(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Fallback shape: exp passes the ParamListType functor check and must hold exactly one
        /// element for BindRetractTerm.
        /// </summary>
        public Flowable EvaluateRetractHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return BindRetractTerm(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the single element to P1; any other length gives the empty stream.
        /// </summary>
        public Flowable BindRetractTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Interleaves the direct shape from ProcessRuleEntry with the call shape from
        /// RetractEntry. The call shape sits behind a GenericPromise with label 10, so it is built
        /// only when the stream needs it. Both shapes bind TheId and P1 and both require the
        /// identifier's complete name to equal VbaLTrimFunc.
        /// </summary>
        public Flowable RetractFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframe2 = cframe;
            Flowable out_frame = null;
            out_frame = ProcessRuleEntry(exp, cframe, env, globals);
            return out_frame.interleave(new GenericPromise(this, 10, new object[] { exp, cframe2, env, globals }));
        }
        /// <summary>
        /// Reached from call label 10.
        /// </summary>
        public Flowable RetractEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return RetractEntryBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Call shape: Expression must pass the CallType functor check; its argument list goes to
        /// RetractEntryTerms.
        /// </summary>
        public Flowable RetractEntryBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return RetractEntryTerms(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the first call argument and matches the second with ProcessRuleStart. Through call
        /// label 9, each frame goes with the arguments after the second to
        /// ProcessRuleSequenceStart. Fewer than two arguments give the empty stream.
        /// </summary>
        public Flowable RetractEntryTerms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                return ProcessRuleStart(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Seeds ProcessRuleSequence with the remaining arguments as both the list and iseg.
        /// </summary>
        public Flowable ProcessRuleSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ProcessRuleSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same walk as SequenceLoop: ProcessRuleStep accepts each trailing argument and
        /// multi-frame results continue through call label 8. ProcessRuleFinish succeeds with
        /// cframe only on an exhausted list.
        /// </summary>
        public Flowable ProcessRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable out_frame = null;
            Frame cframe2 = cframe;
            while (exp != Compound.nil) {
                if ((out_frame = ProcessRuleStep(exp.car, cframe2, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (out_frame.isSingletonStream()) {
                        cframe2 = (Frame)out_frame.getHead();
                    }
                    else {
                        return out_frame.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    return ProcessRuleFinish(exp, cframe, env, globals);
                }
            }
            return ProcessRuleFinish(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element without new bindings.
        /// </summary>
        public Flowable ProcessRuleStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when exp is nil, returning cframe.
        /// </summary>
        public Flowable ProcessRuleFinish(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second argument of the call shape: it must pass the ParamListType check and hold exactly
        /// one element, which ProcessRuleStartTail checks.
        /// </summary>
        public Flowable ProcessRuleStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return ProcessRuleStartTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one element, handed to ProcessRuleStartHead; zero or several elements give the
        /// empty stream.
        /// </summary>
        public Flowable ProcessRuleStartTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return ProcessRuleStartHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must itself pass the CallType functor check; its argument list goes to
        /// ProcessRuleStartLoop.
        /// </summary>
        public Flowable ProcessRuleStartHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return ProcessRuleStartLoop(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner call's first argument with ProcessRuleHead. Through call label 7, each
        /// frame goes with the remaining inner arguments to RetractTermsTail. An inner call with no
        /// arguments fails.
        /// </summary>
        public Flowable ProcessRuleStartLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ProcessRuleHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner call must have exactly one argument after the identifier. Inner arguments (id
        /// q) leave (q), which goes on to RetractTermHeadCheck; (id) leaves nothing and (id q r)
        /// leaves two, and both fail.
        /// </summary>
        public Flowable RetractTermsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return RetractTermHeadCheck(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the ParamListType functor check; the contents go to RetractTermBindBody.
        /// </summary>
        public Flowable RetractTermHeadCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return RetractTermBindBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the single element to P1, the value later wrapped in ForceType and StringType.
        /// </summary>
        public Flowable RetractTermBindBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TheId to the inner call's first argument. The extended frame then serves as the
        /// stream to flatmap over, so call label 6 checks that same argument with ProcessRuleTerms.
        /// </summary>
        public Flowable ProcessRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable out_frame = null;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheId, (Flowable)exp));
            out_frame = cframe;
            return out_frame.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Requires exp to pass the IdType check via AssertFactChecked. Through call label 5, the
        /// frame is kept only if AssertFact returns a non-FALSE value.
        /// </summary>
        public Flowable ProcessRuleTerms(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return AssertFactChecked(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
        }
        /// <summary>
        /// Evaluated in the environment adjoined with the match frame, so TheId is visible. Applies
        /// EqualQuery to two values: the complete name that GetCompleteName, reached from
        /// SymbolTable through MUtils.the_sexecuting, returns for TheId, and VbaLTrimFunc. call
        /// compares the result with Globals.FALSE.
        /// </summary>
        public Flowable AssertFact(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheId).crossCons((Flowable)Compound.nil), null, globals).crossCons(VbFunctionMap.VbaLTrimFunc.crossCons((Flowable)Compound.nil)), null, globals);
        }
        public Flowable AssertFactChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return AssertFactTerms(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passes when exp passes the IdType functor check; its contents go to AssertFactTermsLoop.
        /// </summary>
        public Flowable AssertFactTerms(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
                return AssertFactTermsLoop(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element but binds nothing; the identifier is already bound as
        /// TheId, so this only checks the shape.
        /// </summary>
        public Flowable AssertFactTermsLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct LTrim shape: Expression must pass the ParamListType check and hold exactly one
        /// element.
        /// </summary>
        public Flowable ProcessRuleEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return ProcessRuleEntryTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Hands the single element to ProcessRuleEntryHead; other lengths fail.
        /// </summary>
        public Flowable ProcessRuleEntryTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return ProcessRuleEntryHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must pass the CallType check; its argument list goes to
        /// ProcessRuleEntryLoop.
        /// </summary>
        public Flowable ProcessRuleEntryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
                return ProcessRuleEntryLoop(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first inner argument with ProcessTermHead and, via call label 3, checks the
        /// rest with ProcessTermList. An empty argument list fails.
        /// </summary>
        public Flowable ProcessRuleEntryLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                return ProcessTermHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one remaining inner argument, passed to ProcessTermListHead.
        /// </summary>
        public Flowable ProcessTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return ProcessTermListHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs the ParamListType check; the contents go to ProcessTermListBind.
        /// </summary>
        public Flowable ProcessTermListHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                return ProcessTermListBind(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the single element to P1; other lengths give the empty stream.
        /// </summary>
        public Flowable ProcessTermListBind(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable)exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Counterpart of ProcessRuleHead for the direct shape: binds TheId and continues through
        /// call label 2 to ProcessTermAlt.
        /// </summary>
        public Flowable ProcessTermHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable out_frame = null;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheId, (Flowable)exp));
            out_frame = cframe;
            return out_frame.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Checks the identifier shape with ProcessFact, then call label 1 filters each frame by
        /// AssertFactAlt.
        /// </summary>
        public Flowable ProcessTermAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ProcessFact(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
        }
        /// <summary>
        /// Same comparison as AssertFact: EqualQuery on the complete name of TheId and
        /// VbaLTrimFunc, in the environment adjoined with the frame.
        /// </summary>
        public Flowable AssertFactAlt(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheId).crossCons((Flowable)Compound.nil), null, globals).crossCons(VbFunctionMap.VbaLTrimFunc.crossCons((Flowable)Compound.nil)), null, globals);
        }
        public Flowable ProcessFact(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ProcessFactCheck(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passes when exp passes the IdType check; ProcessFactBind then checks its contents.
        /// </summary>
        public Flowable ProcessFactCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
                return ProcessFactBind(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// One element required, nothing bound.
        /// </summary>
        public Flowable ProcessFactBind(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil
                && exp.cdr == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher. Every GenericPromise and GenericInternalFunction created in
        /// this class carries this instance, a label and a state array, and the label picks the
        /// case. For flatmap labels, arg is the frame or value the previous stream produced. For
        /// the promise labels 16, 13 and 10, arg is ignored and the frame comes from state. Each
        /// case's casts must match the array built where that label is created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                // Deferred call-shape alternative for closure 3, from InterleaveAlternative.
                case 16: {
                    ret = CollectAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // The second call argument has matched; continue with the trailing arguments.
                case 15: {
                    ret = SequenceFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Resumes SequenceLoop for one frame of a multi-frame step.
                case 14: {
                    ret = SequenceLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // Deferred call-shape alternative for closure 2, from InterleaveQuery.
                case 13: {
                    ret = CollectQuery((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // The four-element list has matched; continue with the trailing call arguments.
                case 12: {
                    ret = SequenceQuery((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Resumes SequenceQueryLoop for one frame of a multi-frame step.
                case 11: {
                    ret = SequenceQueryLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // Deferred call shape for closure 0, from RetractFrame.
                case 10: {
                    ret = RetractEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // Trailing arguments after the second in the call shape.
                case 9: {
                    ret = ProcessRuleSequenceStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Resumes ProcessRuleSequence for one frame of a multi-frame step.
                case 8: {
                    ret = ProcessRuleSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                }
                // TheId has been checked; the inner call's remaining arguments must be one
                // parameter list binding P1.
                case 7: {
                    ret = RetractTermsTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Checks the identifier bound as TheId in the frame passed as arg.
                case 6: {
                    ret = ProcessRuleTerms((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 5: {
                    {
                        // Runs AssertFact against the frame in arg. A single non-FALSE result
                        // keeps the frame, while FALSE or an empty stream drops it. A multi-value
                        // result flatmaps through label 4, so the frame appears once per non-FALSE
                        // value; for example, three values with one FALSE give the frame twice.
                        // The inner returns leave the switch early.
                        Flowable b_res = null;
                        if ((b_res = AssertFact(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) != KStream.theEmptyStream) {
                            if (b_res.isSingletonStream()) {
                                if (b_res != Globals.FALSE) {
                                    return arg;
                                }
                                else {
                                    ret = KStream.theEmptyStream;
                                }
                            }
                            else {
                                return b_res.flatmap(new GenericInternalFunction(this, 4, new object[] { arg }));
                            }
                        }
                        else {
                            ret = KStream.theEmptyStream;
                        }
                        break;
                    }
                }
                // Per-value filter for case 5: the saved frame in state[0] passes for each
                // non-FALSE value.
                case 4: {
                    if (arg != Globals.FALSE) {
                        ret = (Flowable)state[0];
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
                // Direct LTrim shape: the remaining inner arguments must be one parameter list
                // binding P1.
                case 3: {
                    ret = ProcessTermList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Checks the identifier for the direct shape.
                case 2: {
                    ret = ProcessTermAlt((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                case 1: {
                    {
                        // Same filtering as case 5, using AssertFactAlt and label 0.
                        Flowable b_res = null;
                        if ((b_res = AssertFactAlt(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) != KStream.theEmptyStream) {
                            if (b_res.isSingletonStream()) {
                                if (b_res != Globals.FALSE) {
                                    return arg;
                                }
                                else {
                                    ret = KStream.theEmptyStream;
                                }
                            }
                            else {
                                return b_res.flatmap(new GenericInternalFunction(this, 0, new object[] { arg }));
                            }
                        }
                        else {
                            ret = KStream.theEmptyStream;
                        }
                        break;
                    }
                }
                // Per-value filter for case 1.
                case 0: {
                    if (arg != Globals.FALSE) {
                        ret = (Flowable)state[0];
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // A label with no case leaves ret null.
            return ret;
        }
        /// <summary>
        /// Selects the closure that apply runs: 0 runs RunRetract, 1 RunAssert, 2 RunQuery and 3
        /// RunSearch; other values match no case in apply.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public SearchClosure(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Parses args with the parser for closureid and, when that yields a frame, runs the
        /// matching Run method in env adjoined with that frame. If the parser returned the empty
        /// stream, exp decides: CallXOperator gives the empty stream, any other SymbolAtom is
        /// returned as is, and anything else raises OutOfTheLanguageException. A closureid outside
        /// 0 to 3 leaves tmp and ret null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ret = null;
            Flowable tmp = null;
            switch (closureid) {
                case 0: {
                    tmp = ParseRuleArgument(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        // env is the environment held by the base class; the new frame only adds
                        // Expression on top of it.
                        ret = RunRetract(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                }
                case 1: {
                    tmp = ParseQueryArgument(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        ret = RunAssert(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                }
                case 2: {
                    tmp = ParseSingleArgumentAlt(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        ret = RunQuery(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                }
                case 3: {
                    tmp = ParseSingleArgument(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        ret = RunSearch(env.adjoin((Frame)tmp.getHead()), globals);
                    }
                    break;
                }
            }
            // Reached only when argument parsing failed, that is when args did not hold exactly
            // one element; a failed shape match inside a Run method returns Compound.nil instead.
            if (tmp == KStream.theEmptyStream) {
                if (exp == SymbolCatalog.CallXOperator) {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    ret = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return ret;
        }
        /// <summary>
        /// Copies keep closureid and take the given environment; null is passed for globals, which
        /// the constructor does not keep.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SearchClosure(closureid, env, null);
        }
    }
}

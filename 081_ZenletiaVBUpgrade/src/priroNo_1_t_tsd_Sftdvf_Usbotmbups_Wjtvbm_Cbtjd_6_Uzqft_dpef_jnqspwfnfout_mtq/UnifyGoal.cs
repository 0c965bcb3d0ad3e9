/*
 * Rewrites four kinds of call, chosen by closureid, into new expression trees built by applying
 * functions looked up in the environment, such as ColonFuncall, ColonId, ArrowRes and ForceType.
 * apply first binds the call's two arguments to Args and Expr in a fresh frame and adjoins it to
 * the captured environment. The chosen translator then matches the head of Args with hand-written
 * matchers. Each matcher returns a Frame of bindings on success, or the shared
 * KStream.theEmptyStream on failure. Alternatives are joined with interleave and sequences with
 * flatmap, and deferred steps come back through call by an integer label. The Shell translators
 * also match the statement held in StarCurrentStatement to choose between returning the call or a
 * dotted access on it, and they lazily fill VbNameMappings compounds that every later call reuses.
 */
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
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    /// <summary>
    /// Closure atom. apply picks the translator by closureid, call resumes deferred matching steps
    /// by label, and getcopy rebinds the same closureid to another environment. The matcher methods
    /// share one contract: they take the expression still to match and the frame built so far, and
    /// return either an extended Frame or the empty stream.
    /// </summary>
    [Serializable()]
    public class UnifyGoal : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly two arguments: the first is bound to Args and the second to Expr, in a
        /// new frame started from PairFrame.nil. Any other count, zero included, returns the empty
        /// stream, which makes apply take its fallback path. Example: (a e) gives {Args=a, Expr=e},
        /// while (a) or (a b c) fail. env and globals are not read here.
        /// </summary>
        public Flowable BindFileWidthArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                // addBinding returns the extended frame rather than changing cframe, so the result
                // has to be assigned back before the next binding is added.
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Args, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Expr, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Emits ColonFuncall applied to a list whose head is ColonId of the cached FileWidthText
        /// compound and whose tail is ArrowRes applied to the one-item list (Args). Nothing is
        /// matched first: any two-argument call that apply accepts for closureid 3 ends up here.
        /// </summary>
        public Flowable TranslateFileWidth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable funcall = env.lookupVariable(SymbolCatalog.ColonFuncall);
            Flowable ident = env.lookupVariable(SymbolCatalog.ColonId);
            // The one-item compound is created on first use and stored in the shared
            // VbNameMappings field, so every later call, from any instance, reuses the same
            // object.
            if (VbNameMappings.PendingCompound79 == null)
            {
                VbNameMappings.PendingCompound79 = new Compound(VbNameMappings.FileWidthText, Compound.nil);
            }
            // crossAppend puts the ArrowRes result in tail position, so its items follow the
            // identifier as separate entries of the ColonFuncall list. crossCons would instead
            // have nested that result as a single entry.
            return (funcall.apply(ident.apply(VbNameMappings.PendingCompound79, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Same two-argument rule as BindFileWidthArgs, used by apply for closureid 2. Args gets
        /// the first argument and Expr the second, and any other count returns the empty stream.
        /// </summary>
        public Flowable BindSwitchArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Args, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Expr, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry used by apply for closureid 2. All of the work happens in TranslateSwitchBody.
        /// </summary>
        public Flowable TranslateSwitch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TranslateSwitchBody(env, globals);
        }

        /// <summary>
        /// Tries to read the head of Args as a segment holding at least two items, bound as
        /// Condition, Val and Rest. On a match the frame is adjoined and the result is ArrowRes
        /// applied to a one-item list holding CiSwitchTo's result over the Args list. On no match
        /// it emits the same ColonFuncall shape that TranslateFileWidth builds, but headed by
        /// ColonId of the cached InteractionSwitchText compound. Both branches therefore return a
        /// translated expression, never the empty stream.
        /// </summary>
        public Flowable TranslateSwitchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead of the looked-up Args value yields the argument expression itself. Only a
            // SegmentAtom can pass the matcher below.
            Sexp exp = env.lookupVariable(SymbolCatalog.Args).getHead();
            Flowable fx_return_value = null;
            Frame cframe = PairFrame.nil;
            fx_return_value = MatchSwitchSegment(exp, cframe, env, globals);
            // The test compares by reference against the one shared empty-stream object, which is
            // what every matcher in this class returns on failure.
            if (!(fx_return_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // On success a matcher returns its Frame, and getHead of that value is cast back
                // to Frame and adjoined. This makes Condition, Val and Rest visible to later
                // lookups in env.
                env = env.adjoin(((Frame)fx_return_value.getHead()));
                // Args goes through crossAppend rather than crossCons, so CiSwitchTo receives the
                // Args list itself as its argument list instead of a one-item list that wraps it.
                return (env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.CiSwitchTo).apply(env.lookupVariable(SymbolCatalog.Args).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
            }
            else
            {
                // The fallback adjoins the empty PairFrame.nil, which adds no bindings. What this
                // branch emits depends only on Args.
                fx_return_value = PairFrame.nil;
                env = env.adjoin(((Frame)fx_return_value.getHead()));
                if (VbNameMappings.PendingCompound80 == null)
                {
                    VbNameMappings.PendingCompound80 = new Compound(VbNameMappings.InteractionSwitchText, Compound.nil);
                }
                return (env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound80, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
            }
        }

        /// <summary>
        /// Only a SegmentAtom is unpacked, by segmentValue, into its item list. Any other
        /// expression, whether a plain atom or an ordinary compound, fails.
        /// </summary>
        public Flowable MatchSwitchSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSwitchArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first item to Condition and the second to Val, and fails if either is missing.
        /// The remainder goes to BindSwitchRest. Example: items (c v x y) give Condition=c, Val=v
        /// and Rest as a segment of (x y). Items (c v) give Rest as a segment of the empty list.
        /// Items (c) or () fail.
        /// </summary>
        public Flowable MatchSwitchArgList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Condition, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This is recomputed after exp has advanced, so it now tests whether a second item
            // exists.
            noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Val, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice. The second copy fills the iseg parameter, which BindSwitchRest
            // does not read.
            return BindSwitchRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Always succeeds. Whatever items remain, even none, are wrapped in a new SegmentAtom and
        /// bound to Rest, so Rest keeps segment form for later use. iseg is not read.
        /// </summary>
        public Flowable BindSwitchRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Two-argument binder for closureid 1. Args gets the first argument and Expr the second,
        /// and any other count returns the empty stream so apply takes its fallback.
        /// </summary>
        public Flowable BindSlnArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Args, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Expr, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry used by apply for closureid 1. It forwards to TranslateSlnBody.
        /// </summary>
        public Flowable TranslateSln(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TranslateSlnBody(env, globals);
        }

        /// <summary>
        /// Requires Args to be a segment of exactly three items, bound as Cost, Salvage and Life.
        /// The output is ColonFuncall over ColonId of the cached FinancialSlnText compound,
        /// followed by three entries in Cost, Salvage, Life order. Each entry is ForceType applied
        /// to the AmpDouble result and the bound value. Unlike the Switch translator, a failed
        /// match returns Compound.nil rather than a fallback call.
        /// </summary>
        public Flowable TranslateSlnBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.Args).getHead();
            Flowable fx_return_value = null;
            fx_return_value = MatchSlnSegment(exp, PairFrame.nil, env, globals);
            // The empty stream marks failure here. Any other result is a Frame holding the three
            // bindings.
            if (!(fx_return_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)fx_return_value.getHead()));
                Flowable ident1 = env.lookupVariable(SymbolCatalog.ColonFuncall);
                Flowable ident2 = env.lookupVariable(SymbolCatalog.ColonId);
                if (VbNameMappings.PendingCompound81 == null)
                {
                    VbNameMappings.PendingCompound81 = new Compound(VbNameMappings.FinancialSlnText, Compound.nil);
                }
                // The nested crossCons calls build the list (identifier, cost entry, salvage
                // entry, life entry), ending in Compound.nil. The entries are positional, so their
                // order must stay Cost, Salvage, Life. AmpDouble is applied to an empty argument
                // list before each ForceType.
                return (ident1.apply(ident2.apply(VbNameMappings.PendingCompound81, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Cost).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Salvage).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Life).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals));
            }
            else
            {
                return Compound.nil;
            }
        }

        /// <summary>
        /// Unpacks a SegmentAtom and passes its items to MatchSlnArgList. A non-segment and a
        /// failed item match both give the empty stream. On success the value is cast to Frame,
        /// because MatchSlnArgList returns either a Frame or the empty stream.
        /// </summary>
        public Flowable MatchSlnSegment(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable fx_return_value;
            bool isSegment = expr is SegmentAtom;
            if (isSegment == true)
            {
                fx_return_value = MatchSlnArgList(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
                // The flag is reused here to mean that the items matched.
                isSegment = fx_return_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (isSegment == false)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return (Frame)fx_return_value;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly three items, tested with Length. Example: (1000 100 5) binds Cost=1000,
        /// Salvage=100, Life=5, while two or four items return the empty stream and no bindings at
        /// all.
        /// </summary>
        public Flowable MatchSlnArgList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Cost, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Salvage, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Life, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two-argument binder for closureid 0, the Shell case. Args gets the first argument and
        /// Expr the second, and any other count returns the empty stream.
        /// </summary>
        public Flowable BindShellArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Args, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Expr, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry used by apply for closureid 0. It forwards to TranslateShellBody.
        /// </summary>
        public Flowable TranslateShell(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TranslateShellBody(env, globals);
        }

        /// <summary>
        /// Tries the two Shell argument shapes in a fixed order and translates with the first one
        /// that matches, after adjoining its frame. The first shape is exactly two items whose
        /// second is not an operand-free AmpDefaultValue form. The second is a path followed only
        /// by such forms. If neither matches, Compound.nil is returned. Example: (p s) goes to
        /// TranslateShellWithStyle, (p) goes to TranslateShellPathOnly, and (p d), with d an
        /// operand-free default-value form, fails the first test and is then accepted by the
        /// second.
        /// </summary>
        public Flowable TranslateShellBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp match_lst = env.lookupVariable(SymbolCatalog.Args).getHead();
            Flowable fx_return_value = null;
            Frame cframe = PairFrame.nil;
            // The assignment inside the condition keeps the matcher's result so that its frame can
            // be adjoined on the next line.
            if ((fx_return_value = MatchShellWithStyleSegment(match_lst, PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)fx_return_value.getHead()));
                return (TranslateShellWithStyle(env, globals));
            }
            else
            {
                // second case
                if ((fx_return_value = MatchShellPathOnlySegment(match_lst, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin(((Frame)fx_return_value.getHead()));
                    return (TranslateShellPathOnly(env, globals));
                }
            }
            // otherwise
            return Compound.nil;
        }

        /// <summary>
        /// Logs through LogEwi with LogmUseArgumentsForParameters. It then defines Result in env as
        /// ColonCall over ColonId of the cached ProcessStartText compound, with the bound Path
        /// wrapped by ForceType and AmpString as the only argument. If the statement being
        /// translated is itself a bare Shell call with one parameter, Result is returned as it is.
        /// Otherwise the return value is ColonDot over Result and ColonId of the cached IdName
        /// compound.
        /// </summary>
        public Flowable TranslateShellPathOnly(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called on the log call's result, so the log step is run to
            // completion here instead of being left as an unconsumed stream.
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmUseArgumentsForParameters).crossCons(Compound.nil), null, globals).forceAllSolutions();
            if (VbNameMappings.PendingCompound83 == null)
            {
                VbNameMappings.PendingCompound83 = new Compound(VbNameMappings.ProcessStartText, Compound.nil);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound83, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            Flowable fx_return_value;
            // The decision reads StarCurrentStatement, not Args, and gets back Globals.TRUE or
            // Globals.FALSE. Only FALSE selects the dotted form.
            if (IsPathOnlyCallStatement(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Result is looked up again because it was just defined in env by defineVariable
                // above.
                fx_return_value = (env.lookupVariable(SymbolCatalog.Result));
            }
            else
            {
                if (VbNameMappings.PendingCompound82 == null)
                {
                    VbNameMappings.PendingCompound82 = new Compound(VbNameMappings.IdName, Compound.nil);
                }
                // ColonDot is applied to the two-item list (Result, ColonId of the IdName
                // compound).
                fx_return_value = env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound82, null, globals).crossCons(Compound.nil)), null, globals);
            }
            return fx_return_value;
        }

        /// <summary>
        /// Turns the statement matcher into a boolean. Any non-empty result gives Globals.TRUE, and
        /// the bindings it made, Path included, are discarded.
        /// </summary>
        public Flowable IsPathOnlyCallStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.StarCurrentStatement).getHead();
            Flowable fx_return_value = null;
            Frame cframe = PairFrame.nil;
            if ((fx_return_value = MatchPathOnlyStatement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Accepts two statement shapes: a call that MatchPathOnlyCall accepts, or an
        /// AmpCallExplicit form whose single operand is such a call. The second alternative is
        /// wrapped in a GenericPromise with label 14, and interleave merges its results with those
        /// of the first. sub_cframe keeps the incoming frame so that the deferred branch starts
        /// from the same bindings.
        /// </summary>
        public Flowable MatchPathOnlyStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchPathOnlyCall(exp, cframe, env, globals);
            // The label and the state layout (exp, frame, env, globals) must agree with case 14 of
            // call, which casts the four slots in exactly that order.
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 14;
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 14. It forwards unchanged to MatchPathOnlyExplicitCall.
        /// </summary>
        public Flowable MatchPathOnlyExplicitCallDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPathOnlyExplicitCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is taken as an AmpCallExplicit form,
        /// and its operands, the cdr, are checked next. A null result fails.
        /// </summary>
        public Flowable MatchPathOnlyExplicitCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCallExplicit)) != null)
            {
                return MatchPathOnlyExplicitCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand: the condition fails when the list is empty or has a second
        /// item. That operand must then be an AmpCall form, checked by the inner chain.
        /// </summary>
        public Flowable MatchPathOnlyExplicitCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr) == false)
            {
                return MatchPathOnlyInnerCall(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry of the inner chain. It is the same AmpCall check as MatchPathOnlyCall, but its
        /// continuations use labels 13, 12 and 11.
        /// </summary>
        public Flowable MatchPathOnlyInnerCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                return MatchPathOnlyInnerCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the callee against the first operand. For each frame that results, flatmap runs
        /// label 13 of call, which resumes MatchPathOnlyInnerCallRest on the remaining operands
        /// with that frame. An empty operand list fails at once.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchPathOnlyInnerCallee(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 13;
                // State holds (rest, env, globals). The frame is not stored, because flatmap hands
                // each matched frame to call as its arg.
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The next operand must be an AmpParamList form. Each frame it produces continues through
        /// label 12 into MatchPathOnlyInnerCallFlag on the operands after it. Running out of
        /// operands here fails.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchPathOnlyInnerCallParams(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 12;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail must be exactly one item that equals Globals.TRUE by equalp, and the frame is
        /// then passed through unchanged. Example: (TRUE) matches, while an empty tail, (TRUE x) or
        /// a single non-TRUE item fail.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallFlag(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpParamList form and passes its operands on. A null result from
        /// wfeFunctorCheckExpression fails.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallParams(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchPathOnlyInnerCallParamsArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The parameter list must hold exactly one item, which is bound to Path. Example: (p)
        /// gives Path=p, while () and (p q) fail, so a call with two parameters never satisfies
        /// this chain.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallParamsArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr) == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee may be a plain AmpId naming ShellName. Through a GenericPromise with label
        /// 11, it may instead be an AmpDot form whose last operand is that AmpId. interleave merges
        /// the frames of both alternatives.
        /// </summary>
        public Flowable MatchPathOnlyInnerCallee(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchPathOnlyInnerShellId(exp, cframe, env, globals);
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 11;
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 11. It forwards to MatchPathOnlyInnerQualified.
        /// </summary>
        public Flowable MatchPathOnlyInnerQualifiedDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPathOnlyInnerQualified(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks for an AmpDot form and passes its operands to MatchPathOnlyInnerQualifiedArgs.
        /// </summary>
        public Flowable MatchPathOnlyInnerQualified(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchPathOnlyInnerQualifiedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first operand to L, then requires exactly one more operand, which must be an
        /// AmpId naming ShellName. Example: (x id) with a matching id gives L=x, while (x) or (x y
        /// z) fail. An empty operand list fails before any binding is made.
        /// </summary>
        public Flowable MatchPathOnlyInnerQualifiedArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.L, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr);
            if (noMatch == false)
            {
                return MatchPathOnlyInnerQualifiedId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpId form and passes its operands on for the name test.
        /// </summary>
        public Flowable MatchPathOnlyInnerQualifiedId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchPathOnlyInnerQualifiedIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The AmpId must carry exactly one operand that is equalp to VbNameMappings.ShellName. The
        /// frame is returned unchanged, so this test adds no bindings.
        /// </summary>
        public Flowable MatchPathOnlyInnerQualifiedIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of the inner callee: a bare AmpId form.
        /// </summary>
        public Flowable MatchPathOnlyInnerShellId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchPathOnlyInnerShellIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same name test as MatchPathOnlyInnerQualifiedIdArgs: exactly one operand, equalp to
        /// ShellName, with no bindings added.
        /// </summary>
        public Flowable MatchPathOnlyInnerShellIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Outer form of the same shape as the inner chain: an AmpCall with a callee, then a
        /// parameter list with one item, then a single Globals.TRUE. Its continuations use labels
        /// 10, 9 and 8.
        /// </summary>
        public Flowable MatchPathOnlyCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                return MatchPathOnlyCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the callee against the first operand. flatmap then resumes each frame through
        /// label 10 into MatchPathOnlyCallRest on the remaining operands.
        /// </summary>
        public Flowable MatchPathOnlyCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchPathOnlyCallee(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 10;
                // The state layout (rest, env, globals) matches the casts in case 10 of call,
                // where the frame arrives as arg.
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second operand must be an AmpParamList form. Its frames continue through label 9
        /// into MatchPathOnlyCallFlag.
        /// </summary>
        public Flowable MatchPathOnlyCallRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchPathOnlyCallParams(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 9;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The remaining tail must be exactly (TRUE) by equalp, and the frame passes through
        /// unchanged. Anything else fails.
        /// </summary>
        public Flowable MatchPathOnlyCallFlag(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpParamList form and passes its operands to MatchPathOnlyCallParamsArgs.
        /// </summary>
        public Flowable MatchPathOnlyCallParams(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchPathOnlyCallParamsArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The parameter list must hold exactly one item, bound to Path. Example: (p) matches,
        /// while (p s) fails and is left to the with-style chain.
        /// </summary>
        public Flowable MatchPathOnlyCallParamsArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr) == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee is either AmpId of ShellName, tried first, or, through a GenericPromise with
        /// label 8, an AmpDot ending in that AmpId. interleave merges the results of both.
        /// </summary>
        public Flowable MatchPathOnlyCallee(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchPathOnlyShellId(exp, cframe, env, globals);
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 8;
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 8. It forwards to MatchPathOnlyQualified.
        /// </summary>
        public Flowable MatchPathOnlyQualifiedDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPathOnlyQualified(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks for an AmpDot form and passes its operands on.
        /// </summary>
        public Flowable MatchPathOnlyQualified(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchPathOnlyQualifiedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first operand to L. Exactly one operand must follow it, an AmpId naming
        /// ShellName. Example: (x id) gives L=x, while (x) or (x id y) fail.
        /// </summary>
        public Flowable MatchPathOnlyQualifiedArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.L, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr);
            if (noMatch == false)
            {
                return MatchPathOnlyQualifiedId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpId form inside the dotted callee.
        /// </summary>
        public Flowable MatchPathOnlyQualifiedId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchPathOnlyQualifiedIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, equalp to ShellName. No bindings are added.
        /// </summary>
        public Flowable MatchPathOnlyQualifiedIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of the outer callee: a bare AmpId form.
        /// </summary>
        public Flowable MatchPathOnlyShellId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchPathOnlyShellIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Name test for the bare callee: exactly one operand, equalp to ShellName.
        /// </summary>
        public Flowable MatchPathOnlyShellIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unpacks the Args segment for the path-only Shell shape. A non-segment fails.
        /// </summary>
        public Flowable MatchShellPathOnlySegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchShellPathOnlyArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first item to Path, then requires every remaining item to be an operand-free
        /// AmpDefaultValue form. Example: with d such a form, (p) and (p d d) both give Path=p,
        /// while (p s) fails because s is not one. An empty list fails before any binding is made.
        /// </summary>
        public Flowable MatchShellPathOnlyArgList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice. The second copy becomes iseg, which is only carried into the
            // label 7 state.
            return MatchTrailingDefaultValues(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the remaining items from left to right. While each item matches with a single
        /// frame, the loop goes on with that frame. When a match yields several frames, the rest of
        /// the walk is handed to flatmap with label 7, which calls this method again for each
        /// frame. The first item that fails stops the loop, and MatchEndOfArgs then fails because
        /// items are left.
        /// </summary>
        public Flowable MatchTrailingDefaultValues(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable tds = null;
            Frame fr = cframe;
            while (exp != Compound.nil)
            {
                if ((tds = MatchTrailingDefaultValue(exp.car, fr, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // The singleton case stays in the loop and avoids building a
                    // GenericInternalFunction for each item.
                    if (tds.isSingletonStream() == true)
                    {
                        fr = ((Frame)tds.getHead());
                    }
                    else
                    {
                        UnifyGoal fx_current_closure = this;
                        int fx_closureFunctionNo = 7;
                        // State is (remaining items, iseg, env, globals), in the order that case 7
                        // of call casts. exp has already moved past the matched item, so the
                        // resumed walk does not test it again.
                        object[] fx_state = new object[] { exp, iseg, env, globals };
                        return (tds.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
                    }
                }
                else
                {
                    // exp still holds the item that failed, so MatchEndOfArgs returns the empty
                    // stream.
                    return MatchEndOfArgs(exp, cframe, env, globals);
                }
            }
            // The loop ends only when exp is Compound.nil, so this call succeeds.
            return MatchEndOfArgs(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each trailing item is checked only for being a default-value form. The indirection adds
        /// nothing else.
        /// </summary>
        public Flowable MatchTrailingDefaultValue(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchDefaultValueExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on an empty list, returning the frame. This is what turns any leftover
        /// item into a failure.
        /// </summary>
        public Flowable MatchEndOfArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpDefaultValue form. Any other functor fails.
        /// </summary>
        public Flowable MatchDefaultValueExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return MatchDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The default-value form must have no operands. Any operand makes it fail, so a default
        /// value that carries something is not treated as an empty marker.
        /// </summary>
        public Flowable MatchDefaultValueArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Emits supporting statements first. It puts a fresh variable name from GetNewVarName into
        /// StartInfo. It then submits an assignment that sets that variable's member, named by the
        /// cached WindowStyleNameText compound, to Wstyle forced to the type from
        /// VbAppWinStyleNameText. Next it submits a declaration of StartInfo built with ColonDef
        /// and ColonNew from the ProcessStartInfoTypeText constructor and Path forced to AmpString.
        /// It then logs and defines Result as ColonCall over ProcessStartText with the StartInfo
        /// identifier as its only argument. Result, or Result dotted with IdName, is returned by
        /// the same statement test as the path-only case.
        /// </summary>
        public Flowable TranslateShellWithStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (VbNameMappings.PendingCompound87 == null)
            {
                VbNameMappings.PendingCompound87 = new Compound(VbNameMappings.StartInfoFieldText, Compound.nil);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.StartInfo, env.lookupVariable(SymbolCatalog.GetNewVarName).apply(VbNameMappings.PendingCompound87, null, globals))).forceAllSolutions();

            // preStats comes from MUtils.the_sexecuting with AddPreStats and the current
            // StarStatementsControl value. Applying it to a one-item list submits that statement.
            Flowable preStats = MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StarStatementsControl));
            Flowable startInfoId = env.lookupVariable(SymbolCatalog.ColonId).apply(env.lookupVariable(SymbolCatalog.StartInfo).crossCons(Compound.nil), null, globals);
            if (VbNameMappings.PendingCompound86 == null)
            {
                VbNameMappings.PendingCompound86 = new Compound(VbNameMappings.WindowStyleNameText, Compound.nil);
            }
            // The assignment target is ColonDot over (StartInfo identifier, ColonId of the
            // WindowStyleNameText compound).
            Flowable windowStyleTarget = env.lookupVariable(SymbolCatalog.ColonDot).apply(startInfoId.crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound86, null, globals).crossCons(Compound.nil)), null, globals);
            if (VbNameMappings.PendingCompound85 == null)
            {
                VbNameMappings.PendingCompound85 = new Compound(VbNameMappings.VbAppWinStyleNameText, Compound.nil);
            }
            // The result is forced at once, so the assignment is submitted before the declaration
            // below is even built.
            preStats.apply(env.lookupVariable(SymbolCatalog.ColonEq).apply(windowStyleTarget.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(VbNameMappings.PendingCompound85, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Wstyle).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

            // Fetched a second time for the declaration. Both statements go through AddPreStats,
            // and the assignment is submitted first.
            Flowable declarationStats = MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StarStatementsControl));
            if (VbNameMappings.PendingCompound84 == null)
            {
                VbNameMappings.PendingCompound84 = new Compound(VbNameMappings.ProcessStartInfoTypeText, Compound.nil);
            }
            // startInfoType and constructedType come from identical ColonConstructor calls. The
            // first serves as the declared type in ColonDef, the second as the type given to
            // ColonNew.
            Flowable startInfoType = env.lookupVariable(SymbolCatalog.ColonConstructor).apply(VbNameMappings.PendingCompound84, null, globals);
            Flowable constructedType = env.lookupVariable(SymbolCatalog.ColonConstructor).apply(VbNameMappings.PendingCompound84, null, globals);
            // ColonParam wraps a one-item list holding Path forced to AmpString. This is the
            // single constructor argument.
            Flowable pathParam = env.lookupVariable(SymbolCatalog.ColonParam).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            Flowable newStartInfo = env.lookupVariable(SymbolCatalog.ColonNew).apply(constructedType.crossCons(pathParam.crossCons(Compound.nil)), null, globals);
            // ColonDef receives the list (StartInfo name, declared type, new-expression) in that
            // order.
            declarationStats.apply(env.lookupVariable(SymbolCatalog.ColonDef).apply(env.lookupVariable(SymbolCatalog.StartInfo).crossCons(startInfoType.crossCons(newStartInfo.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();

            // Same logging step as in TranslateShellPathOnly, forced before Result is defined.
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmUseArgumentsForParameters).crossCons(Compound.nil), null, globals).forceAllSolutions();
            if (VbNameMappings.PendingCompound83 == null)
            {
                VbNameMappings.PendingCompound83 = new Compound(VbNameMappings.ProcessStartText, Compound.nil);
            }
            ((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.ColonCall).apply(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound83, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(env.lookupVariable(SymbolCatalog.StartInfo).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            Flowable fx_return_value;
            // The choice is the same as in the path-only translator, but it is tested with
            // IsWithStyleCallStatement, which accepts only calls with two parameters.
            if (IsWithStyleCallStatement(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                fx_return_value = (env.lookupVariable(SymbolCatalog.Result));
            }
            else
            {
                if (VbNameMappings.PendingCompound82 == null)
                {
                    VbNameMappings.PendingCompound82 = new Compound(VbNameMappings.IdName, Compound.nil);
                }
                // ColonDot over (Result, ColonId of IdName), built as in the path-only case.
                fx_return_value = env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(VbNameMappings.PendingCompound82, null, globals).crossCons(Compound.nil)), null, globals);
            }
            return fx_return_value;
        }

        /// <summary>
        /// Boolean form of MatchWithStyleStatement, run on StarCurrentStatement. The Path and
        /// Wstyle bindings it makes are thrown away.
        /// </summary>
        public Flowable IsWithStyleCallStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.StarCurrentStatement).getHead();
            Flowable fx_return_value = null;
            Frame cframe = PairFrame.nil;
            if ((fx_return_value = MatchWithStyleStatement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Two shapes are accepted: a direct call from MatchWithStyleCall, or through a
        /// GenericPromise with label 6, an AmpCallExplicit form wrapping one. interleave merges
        /// both, as in the path-only statement matcher.
        /// </summary>
        public Flowable MatchWithStyleStatement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchWithStyleCall(exp, cframe, env, globals);
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 6;
            // The state layout (exp, frame, env, globals) must match the casts in case 6 of call.
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 6. It forwards to MatchWithStyleExplicitCall.
        /// </summary>
        public Flowable MatchWithStyleExplicitCallDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchWithStyleExplicitCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks for an AmpCallExplicit form and passes its operands on.
        /// </summary>
        public Flowable MatchWithStyleExplicitCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCallExplicit)) != null)
            {
                return MatchWithStyleExplicitCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand, which must be an AmpCall form matched by the inner
        /// with-style chain.
        /// </summary>
        public Flowable MatchWithStyleExplicitCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr) == false)
            {
                return MatchWithStyleInnerCall(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry of the inner with-style chain. Its continuations use labels 5, 4 and 3.
        /// </summary>
        public Flowable MatchWithStyleInnerCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                return MatchWithStyleInnerCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the callee against the first operand. Each frame then continues through label 5
        /// into MatchWithStyleInnerCallRest on the remaining operands.
        /// </summary>
        public Flowable MatchWithStyleInnerCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchWithStyleInnerCallee(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 5;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The next operand must be an AmpParamList form. Its frames continue through label 4 into
        /// MatchWithStyleInnerCallFlag.
        /// </summary>
        public Flowable MatchWithStyleInnerCallRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchWithStyleInnerCallParams(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 4;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail must be exactly one item that is equalp to Globals.TRUE. The frame is returned
        /// unchanged.
        /// </summary>
        public Flowable MatchWithStyleInnerCallFlag(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpParamList form and passes its operands on.
        /// </summary>
        public Flowable MatchWithStyleInnerCallParams(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchWithStyleInnerCallParamsArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two parameters, bound as Path and Wstyle. This is the only structural difference
        /// from the path-only chain, whose parameter list holds one item. Example: (p s) matches,
        /// while (p) and (p s t) fail.
        /// </summary>
        public Flowable MatchWithStyleInnerCallParamsArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Wstyle, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee is AmpId of ShellName, or through a GenericPromise with label 3, an AmpDot
        /// ending in that AmpId. The frames of both are interleaved.
        /// </summary>
        public Flowable MatchWithStyleInnerCallee(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchWithStyleInnerShellId(exp, cframe, env, globals);
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 3;
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 3. It forwards to MatchWithStyleInnerQualified.
        /// </summary>
        public Flowable MatchWithStyleInnerQualifiedDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchWithStyleInnerQualified(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks for an AmpDot form and passes its operands on.
        /// </summary>
        public Flowable MatchWithStyleInnerQualified(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchWithStyleInnerQualifiedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first operand to L. Exactly one operand must follow it, an AmpId naming
        /// ShellName.
        /// </summary>
        public Flowable MatchWithStyleInnerQualifiedArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.L, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr);
            if (noMatch == false)
            {
                return MatchWithStyleInnerQualifiedId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpId form inside the dotted callee.
        /// </summary>
        public Flowable MatchWithStyleInnerQualifiedId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchWithStyleInnerQualifiedIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, equalp to ShellName. No bindings are added.
        /// </summary>
        public Flowable MatchWithStyleInnerQualifiedIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of the inner callee: a bare AmpId form.
        /// </summary>
        public Flowable MatchWithStyleInnerShellId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchWithStyleInnerShellIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Name test for the bare inner callee: exactly one operand, equalp to ShellName.
        /// </summary>
        public Flowable MatchWithStyleInnerShellIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Outer with-style call: an AmpCall with a callee, a parameter list of two items, then a
        /// single TRUE. Its continuations use labels 2, 1 and 0.
        /// </summary>
        public Flowable MatchWithStyleCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                return MatchWithStyleCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the callee against the first operand. Each frame then resumes through label 2
        /// into MatchWithStyleCallRest.
        /// </summary>
        public Flowable MatchWithStyleCallArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchWithStyleCallee(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 2;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second operand must be an AmpParamList form. Its frames continue through label 1
        /// into MatchWithStyleCallFlag.
        /// </summary>
        public Flowable MatchWithStyleCallRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matched = MatchWithStyleCallParams(exp.car, cframe, env, globals);
                UnifyGoal fx_current_closure = this;
                int fx_closureFunctionNo = 1;
                object[] fx_state = new object[] { exp.cdr, env, globals };
                return (matched.flatmap(new GenericInternalFunction(fx_current_closure, fx_closureFunctionNo, fx_state)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail must be exactly (TRUE) by equalp. The frame is returned unchanged.
        /// </summary>
        public Flowable MatchWithStyleCallFlag(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpParamList form and passes its operands on.
        /// </summary>
        public Flowable MatchWithStyleCallParams(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                return MatchWithStyleCallParamsArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two parameters, bound as Path and Wstyle. Any other count fails.
        /// </summary>
        public Flowable MatchWithStyleCallParamsArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Wstyle, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee is AmpId of ShellName, or through a GenericPromise with label 0, an AmpDot
        /// ending in that AmpId.
        /// </summary>
        public Flowable MatchWithStyleCallee(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame sub_cframe = cframe;
            Flowable fx_return_value = null;
            fx_return_value = MatchWithStyleShellId(exp, cframe, env, globals);
            UnifyGoal fx_current_closure = this;
            int fx_closureFunctionNo = 0;
            object[] fx_state = new object[] { exp, sub_cframe, env, globals };
            return (fx_return_value.interleave(new GenericPromise(fx_current_closure, fx_closureFunctionNo, fx_state)));
        }

        /// <summary>
        /// Reached from call label 0. It forwards to MatchWithStyleQualified.
        /// </summary>
        public Flowable MatchWithStyleQualifiedDeferred(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchWithStyleQualified(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks for an AmpDot form and passes its operands on.
        /// </summary>
        public Flowable MatchWithStyleQualified(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                return MatchWithStyleQualifiedArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first operand to L. Exactly one operand must follow it, an AmpId naming
        /// ShellName.
        /// </summary>
        public Flowable MatchWithStyleQualifiedArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool noMatch = exp == Compound.nil;
            if (noMatch == false)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.L, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            noMatch = (exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr);
            if (noMatch == false)
            {
                return MatchWithStyleQualifiedId(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpId form inside the dotted callee.
        /// </summary>
        public Flowable MatchWithStyleQualifiedId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchWithStyleQualifiedIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, equalp to ShellName. No bindings are added.
        /// </summary>
        public Flowable MatchWithStyleQualifiedIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of the outer with-style callee: a bare AmpId form.
        /// </summary>
        public Flowable MatchWithStyleShellId(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                return MatchWithStyleShellIdArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Name test for the bare outer callee: exactly one operand, equalp to ShellName.
        /// </summary>
        public Flowable MatchWithStyleShellIdArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Compound.nil || Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp.cdr || !exp.car.equalp(VbNameMappings.ShellName)) == false)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unpacks the Args segment for the with-style Shell shape. Non-segments and failed item
        /// matches both give the empty stream, and on success the result is cast to Frame.
        /// </summary>
        public Flowable MatchShellWithStyleSegment(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable fx_return_value;
            bool isSegment = expr is SegmentAtom;
            if (isSegment == true)
            {
                fx_return_value = MatchShellWithStyleArgList(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
                isSegment = fx_return_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (isSegment == false)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return (Frame)fx_return_value;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly two items. The first is bound to Path. The second is bound to Wstyle
        /// only when it is not an operand-free AmpDefaultValue form: a successful default-value
        /// match means failure here. Example: (p s) gives Path=p and Wstyle=s, while (p d) fails
        /// here and is left for the path-only shape.
        /// </summary>
        public Flowable MatchShellWithStyleArgList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Path, ((Flowable)exp.car)));
                exp = exp.cdr;
                // The test is inverted on purpose: a non-empty result from MatchStyleDefaultValue
                // means the second item is an empty default-value marker, so this shape is
                // rejected.
                if (MatchStyleDefaultValue(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    cframe = (Frame)cframe.addBinding(new Binding(SymbolCatalog.Wstyle, ((Flowable)exp.car)));
                    return cframe;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for an AmpDefaultValue form. Any other functor fails, which lets
        /// MatchShellWithStyleArgList accept the item as a style.
        /// </summary>
        public Flowable MatchStyleDefaultValue(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
            {
                return MatchStyleDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an AmpDefaultValue with no operands counts as the marker. One with operands fails
        /// here, so it is bound as Wstyle.
        /// </summary>
        public Flowable MatchStyleDefaultValueArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        #region Class's implementation of Closure interface
        /// <summary>
        /// Resumes deferred steps created by the matchers. Labels 0, 3, 6, 8, 11 and 14 come from
        /// GenericPromise alternatives: they read (exp, frame, env, globals) from state and ignore
        /// arg. Labels 1, 2, 4, 5, 9, 10, 12 and 13 come from flatmap: they take the frame from arg
        /// and (rest, env, globals) from state. Label 7 takes (rest, iseg, env, globals) from state
        /// with the frame in arg. Any label not listed returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnValue = null;
            switch (label)
            {
                case 0:
                    {
                        returnValue = MatchWithStyleQualifiedDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 1:
                    {
                        // Here the frame comes from arg, the value flatmap supplies for each
                        // matched frame, and not from state.
                        returnValue = MatchWithStyleCallFlag((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 2:
                    {
                        returnValue = MatchWithStyleCallRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 3:
                    {
                        returnValue = MatchWithStyleInnerQualifiedDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 4:
                    {
                        returnValue = MatchWithStyleInnerCallFlag((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 5:
                    {
                        returnValue = MatchWithStyleInnerCallRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 6:
                    {
                        returnValue = MatchWithStyleExplicitCallDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 7:
                    {
                        // Label 7 re-enters the trailing default-value walk with the frame
                        // produced for one of several matches.
                        returnValue = MatchTrailingDefaultValues((Compound)state[0], (Compound)state[1], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 8:
                    {
                        returnValue = MatchPathOnlyQualifiedDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 9:
                    {
                        returnValue = MatchPathOnlyCallFlag((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 10:
                    {
                        returnValue = MatchPathOnlyCallRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 11:
                    {
                        returnValue = MatchPathOnlyInnerQualifiedDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
                case 12:
                    {
                        returnValue = MatchPathOnlyInnerCallFlag((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 13:
                    {
                        returnValue = MatchPathOnlyInnerCallRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
                    }
                    break;
                case 14:
                    {
                        returnValue = MatchPathOnlyExplicitCallDeferred((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
                    }
                    break;
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Selects which translator apply runs: 0 is Shell, 1 is Sln, 2 is Switch and 3 is
        /// FileWidth, as laid out in apply's switch. getcopy copies it into the new closure.
        /// </summary>
        public int closureid = 0;

        #region Class's accessory methods and overloaded constructors
        /// <summary>
        /// Only the environment is passed to the base class. globals is accepted but not stored.
        /// </summary>
        public UnifyGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        #endregion

        #region Class's implementation of Closure interface
        /// <summary>
        /// Apply Closure
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Binds the two arguments with the binder chosen by closureid, adjoins the resulting
            // frame to the captured env, and runs the matching translator. tds keeps the binder's
            // result so that the fallback below can tell whether binding failed.
            Flowable fx_return_value = null;
            Flowable tds = null;
            switch (closureid)
            {
                case 3:
                    {
                        if ((tds = BindFileWidthArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // The frame is adjoined to this closure's own env, so the translator
                            // sees Args and Expr on top of the environment that was captured.
                            fx_return_value = TranslateFileWidth(env.adjoin((Frame)tds.getHead()), globals);
                        }
                    }
                    break;
                case 2:
                    {
                        if ((tds = BindSwitchArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            fx_return_value = TranslateSwitch(env.adjoin((Frame)tds.getHead()), globals);
                        }
                    }
                    break;
                case 1:
                    {
                        if ((tds = BindSlnArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            fx_return_value = TranslateSln(env.adjoin((Frame)tds.getHead()), globals);
                        }
                    }
                    break;
                case 0:
                    {
                        if ((tds = BindShellArgs(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            fx_return_value = TranslateShell(env.adjoin((Frame)tds.getHead()), globals);
                        }
                    }
                    break;
            }
            // The fallback runs only when the chosen binder failed, that is, when the argument
            // count was not two. If exp is CallxOperator, the result is the empty stream. Any
            // other SymbolAtom is returned unchanged, and anything else throws
            // OutOfTheLanguageException. A translator that returns Compound.nil after a successful
            // bind does not reach this branch.
            if (tds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
                {
                    fx_return_value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    fx_return_value = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return fx_return_value;
        }

        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. closureid is
        /// the only field this class declares, and globals is passed as null because the
        /// constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            UnifyGoal closure = new UnifyGoal(closureid, env, null);
            return closure;
        }
        #endregion
    }
}

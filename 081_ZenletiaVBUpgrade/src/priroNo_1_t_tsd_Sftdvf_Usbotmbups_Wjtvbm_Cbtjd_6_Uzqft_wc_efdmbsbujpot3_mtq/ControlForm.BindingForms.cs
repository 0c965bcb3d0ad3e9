/*
 * Matches argument lists shaped as s-expressions against expected functor symbols and runs the
 * statement each shape selects, all within one frame-and-environment evaluator. Each matcher
 * either returns the extended frame or KStream.theEmptyStream. The frame comes back in place of a
 * stream, so callers read it with getHead. EvaluateSequence reads the value bound to m82236, which
 * AddSingleVariableFrame binds, and tries its matchers in a fixed order. The first match adjoins
 * its frame to the environment and runs the paired Execute method. Those methods read and update
 * z182467, z182291 and z182475 through the environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class ControlForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a compound whose functor is m82478. Its argument list (the
        /// cdr) then goes to AddTwoBindings with the caller's frame. Any other shape yields the
        /// empty stream, which callers treat as "no match".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a functor mismatch, so exp is reassigned
            // and tested in one step; the cast to Compound is reached only after a non-null
            // result.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82478)) != null)
                return AddTwoBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the argument list of an m82478 form and binds its second and third elements into
        /// cframe. A list of any length other than exactly 3 gives the empty stream, leaving cframe
        /// unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTwoBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: a list (a b c) has Length 3 and passes; (a b) or (a b c d) fails the match
            // outright rather than binding part of it.
            if (exp.Length() == 3)
            {
                // The first element is skipped without being bound; only positions two and three
                // are captured.
                exp = exp.cdr;
                // addBinding's result is reassigned to cframe so the next binding extends the
                // frame that already holds z182475.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The third element is bound to z182291, the same name that ExecuteAssignment and
                // the guarded branches later read from the environment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable result; EvaluateSequence-style
                // callers recover it with getHead.
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a list of exactly one element and matches that element as an m82466 form,
        /// starting from an empty PairFrame. An empty list or one with two or more elements gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from PairFrame.nil, so the only bindings in the result are those
            // made by AddSingleBinding.
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame pairFramenil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is non-nil and its cdr is nil, i.e. exactly
            // one element; for (x) it matches x, for () or (x y) it returns empty.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return EvaluateSingleForm(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pairFramenil, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when exp is a compound with functor m82466, passing its argument list to
        /// AddSingleBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from the functor check means the shape differs, and the method returns the
            // empty stream instead of casting.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82466)) != null)
                return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires an argument list of exactly two elements and binds only the first to m82524 in
        /// cframe. The second element must be present for the length check to pass, but it is not
        /// captured.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: (v w) passes with v bound to m82524; (v) and (v w z) both give the empty
            // stream.
            if (exp.Length() == 2)
            {
                // m82524 is the name BuildApplication later reads, once for the dotted list it
                // builds and once as a trailing argument.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82524, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Both cdr steps only advance the local exp; nothing after them reads it, so the
                // result is the frame with one new binding.
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies the value of m82378 to a five-element list: z182379, DotSeparator, z182357,
        /// DotSeparator, m82524. It conses that result onto a list holding m82524's value. The
        /// resulting two-element list is handed to the executor that MUtils.the_sexecuting builds
        /// from z182523 and the value of z182455.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The innermost crossCons chain ends in Compound.nil, giving a proper list. Both apply
            // calls pass null as their second argument and share the same globals.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z182523, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182357).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82524).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82524).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Builds a fresh frame binding m82236 to the sole element of exp. That is the variable
        /// EvaluateSequence later reads to pick a branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleVariableFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Declared as Frame rather than PairFrame so that the Frame returned by addBinding can
            // be stored back into it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFramenil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one element is required; an empty list or a list of two or more gives the
            // empty stream and no frame.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The binding is made on PairFrame.nil, so the returned frame carries only m82236.
                pairFramenil = pairFramenil.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)pairFramenil;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSequence with the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSequence(env, globals);
        }

        /// <summary>
        /// Dispatches on the head of the value bound to m82236 by trying four matchers in order,
        /// each starting from an empty frame. The first non-empty result has its frame adjoined to
        /// env before the paired action runs. If none match, the environment is extended with an
        /// empty frame and the function bound to ResultKey is applied to an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame pairFramenil = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // getHead takes the first item of the looked-up value; every matcher below tests this
            // same expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp L_18_temp = env.lookupVariable(SymbolCatalog.m82236).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame L_18_pat = pairFramenil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable L_18_binding;
            // Results are compared by reference with KStream.theEmptyStream, which is the sentinel
            // every matcher here returns on failure.
            if ((object)(L_18_binding = EvaluateFunctorArguments(L_18_temp, L_18_pat, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The matched frame's bindings become visible to EvaluateNegation through the
                // adjoined environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)L_18_binding.getHead());
                return EvaluateNegation(env, globals);
            }
            else if ((object)(L_18_binding = EvaluateAltForm(L_18_temp, L_18_pat, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)L_18_binding.getHead());
                // EvaluateAltForm matched an m82502 form; ExecuteGuardedAssignment reads the
                // z182291 and z182475 bindings it produced.
                return ExecuteGuardedAssignment(env, globals);
            }
            else if ((object)(L_18_binding = EvaluateSecondForm2(L_18_temp, L_18_pat, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)L_18_binding.getHead());
                // EvaluateSecondForm2 and EvaluateConditionForm both require functor m82512.
                // Because this branch is tried first, an m82512 form reaches
                // ExecuteConditionAssignment only when FlatmapRemainingForms returns empty.
                return ExecuteAssignment(env, globals);
            }
            else if ((object)(L_18_binding = EvaluateConditionForm(L_18_temp, L_18_pat, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)L_18_binding.getHead());
                // Reached only for m82512 forms that the previous branch rejected; the frame comes
                // from FlatmapBindings.
                return ExecuteConditionAssignment(env, globals);
            }
            else
            {
                // An empty frame is still adjoined so the fallback runs in a new scope level like
                // the other branches.
                L_18_binding = pairFramenil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)L_18_binding.getHead());
                // Compound.nil as the argument list means the ResultKey function is called with no
                // arguments.
                return env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }

        /// <summary>
        /// Applies z182495 to z182291's value. When that yields anything other than Globals.FALSE,
        /// z182467 is set to z182493 applied to z182291's value and OneValue; otherwise the ternary
        /// just yields Globals.TRUE and nothing is set. forceAllSolutions runs whichever value is
        /// chosen before the return expression, which applies m82466 to z182475's value and the
        /// result of m82466 applied to m82414 and z182291.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteConditionAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((object)env.lookupVariable(SymbolCatalog.z182495).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z182467, env.lookupVariable(SymbolCatalog.z182493).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The inner m82466 call runs first, and its result becomes the second argument of the
            // outer m82466 call, after z182475's value.
            return env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Succeeds only for an m82512 form, handing its argument list to FlatmapBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same functor as EvaluateSecondForm2; the two differ only in how the argument list is
            // matched afterwards.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82512)) != null)
                return FlatmapBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument as a z182499 form. For each frame that produces, it continues
        /// through a GenericInternalFunction that calls back into this object with selector 7 and
        /// the remaining arguments, env and globals. An empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Guards against taking car of an empty list; () never matches.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // EvaluateFirstOperand may return the empty stream, in which case the flatmap has
                // no frame to map and the overall result is empty.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = EvaluateFirstOperand(exp.car, cframe, env, globals);
                // Selector 7 distinguishes this continuation from the 6 and 5 used by the sibling
                // flatmap methods; the captured exp.cdr is the list still to be matched.
                return frame.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, new object[] {  exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single element of exp to z182291 in cframe, giving the empty stream unless
        /// there is exactly one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes only for a one-element list: non-nil with a nil cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for a z182499 form, then requires its argument list to hold one element
        /// bound to z182475.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The functor check returns null on mismatch; only a non-null result is cast to
            // Compound.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z182499)) != null)
                return BindSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the lone argument of a z182499 form to z182475; zero or several arguments give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: (x) binds x; () or (x y) fails.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // z182475 is the first argument passed to the outer m82466 call in the Execute
                // methods.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Copies z182467's current value into z182291 by defining it in env, then sets z182467 to
        /// z182493 applied to that same value and OneValue. Both steps are forced in order, so
        /// z182291 holds the value from before the update. Then it builds the same nested m82466
        /// call as the guarded variants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z182291, env.lookupVariable(SymbolCatalog.z182467))).forceAllSolutions();
            // z182467 is looked up again here, after the define on the previous statement, and
            // still holds the old value because only z182291 was written.
            env.setVariable(SymbolCatalog.z182467, env.lookupVariable(SymbolCatalog.z182493).apply(env.lookupVariable(SymbolCatalog.z182467).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Reads z182291 after it was defined above, so the nested m82414 call sees the
            // pre-update value of z182467.
            return env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Tried before EvaluateConditionForm with the same m82512 functor; the argument list goes
        /// to FlatmapRemainingForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Null from the functor check means the form is not m82512 and yields the empty
            // stream.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82512)) != null)
                return FlatmapRemainingForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument as a z182499 form through EvaluateGuardForm. Every resulting
        /// frame is continued via selector 6 with the rest of the arguments, env and globals. An
        /// empty argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapRemainingForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // If the first argument does not match, this stream is empty and the flatmap below
                // yields nothing.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = EvaluateGuardForm(exp.car, cframe, env, globals);
                // Selector 6 routes the callback within this object; the captured exp.cdr is what
                // remains after the first argument.
                return frame.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[] {  exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one element and matches it as a z182509 form via EvaluateTailForm; other
        /// lengths give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The single-element test mirrors the other binders: exp must be non-nil with a nil
            // cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return EvaluateTailForm(exp.car, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only for a z182509 form, whose argument list ReturnEmptyFrame then requires to
        /// be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means a different functor, so the method returns the empty stream.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z182509)) != null)
                return ReturnEmptyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns cframe unchanged when exp is empty, adding no bindings; any arguments at all
        /// make the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: a z182509 form written with no arguments passes, while one with a single
            // argument returns the empty stream.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a z182499 form and binds its single argument to z182475 through BindGuardSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a non-null functor check leads to the cast and the binding step.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z182499)) != null)
                return BindGuardSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the lone argument to z182475 in cframe; any list that is not exactly one element
        /// long gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Non-nil with a nil cdr is the one-element condition used throughout these binders.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests z182495 applied to z182291's value. Only when the result is not Globals.FALSE is
        /// z182467 set to z182493 applied to z182291's value and OneValue. Either way the chosen
        /// value is forced, and the method returns m82466 applied to z182475's value and to m82466
        /// applied to m82414 and z182291.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGuardedAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((object)env.lookupVariable(SymbolCatalog.z182495).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.z182467, env.lookupVariable(SymbolCatalog.z182493).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownSymbols.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The forced update above must finish first so that any change to z182467 is in place
            // before these calls run.
            return env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Succeeds only for an m82502 form, handing its argument list to FlatmapAlternativeForms.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the empty stream when the functor is not m82502, letting EvaluateSequence
            // try the next matcher.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m82502)) != null)
                return FlatmapAlternativeForms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument through EvaluateHeadForm and continues each resulting frame
        /// via selector 5 with the rest of the arguments, env and globals. An empty argument list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapAlternativeForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // An empty result here leaves the flatmap with nothing to map, so the whole match
                // fails.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = EvaluateHeadForm(exp.car, cframe, env, globals);
                // Selector 5 identifies this continuation inside this object; exp.cdr, env and
                // globals are captured for it.
                return frame.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[] {  exp.cdr, env, globals }));
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the single element of exp to z182291, the name read by the guard and assignment
        /// methods; other lengths give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one element: exp must be non-nil and its cdr nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a z182499 form and passes its argument list, with the current frame, to
        /// BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // On a functor mismatch the check returns null and the method returns the empty
            // stream.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z182499)) != null)
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}

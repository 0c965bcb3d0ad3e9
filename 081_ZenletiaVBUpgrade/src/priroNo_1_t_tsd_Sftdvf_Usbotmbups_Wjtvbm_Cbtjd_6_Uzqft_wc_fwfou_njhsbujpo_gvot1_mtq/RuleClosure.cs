/*
 * Implements four rewrite rules over parsed VB declarations as one closure, with closureid picking
 * the rule. Rule 0 rebuilds a VbSubDecl whose third field is a name string: it binds the string's
 * characters before its last z1132027 literal as CompName and those after it as EventName. Rule 1
 * maps rule 2 over a sub's Args, rule 2 replaces the first VbArg field with FALSE, and rule 3
 * substitutes a supplied argument list. apply parses the call arguments into a stream of binding
 * frames and runs the matching body in the closure environment extended with a frame. call
 * dispatches the numbered continuations that stream operations hand back, including chains of
 * Reduce methods that evaluate or-style conditions, and the nested PatternMatcher does rule 0's
 * string split.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    /// <summary>
    /// Besides the base environment the closure carries only closureid, which apply uses to choose
    /// both the parser and the body, so two instances with the same id and environment behave
    /// alike.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Parser for rule 3. The call must supply exactly two arguments: the first is any value
        /// and is bound to NewArgList, and the second must be a VbSubDecl form with exactly seven
        /// fields. It returns the resulting frame as a one-solution stream, or theEmptyStream when
        /// the shape does not fit, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseUnaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frames are persistent: addBinding returns a new frame, so every binding step
            // reassigns cframe, starting from the empty PairFrame.nil.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil is compared by reference, so an empty argument list is detected here
            // and gives theEmptyStream before any binding is made.
            bool cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!cond) {
                // The first argument is bound as is, with no check on its shape;
                // ApplySevenFormCall later puts its value where the Args field was.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewArgList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Rejects the call unless exactly one argument remains after the first. For example,
            // three arguments leave exp.cdr non-nil, and one argument leaves exp nil; both give
            // theEmptyStream.
            cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond) {
                // The frame already holding NewArgList is passed on, so the seven field bindings
                // are added on top of it and the body sees all eight names.
                return ParseUnaryBody(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the value is headed by the VbSubDecl functor. A null result from
        /// wfeFunctorCheckExpression fails the rule; otherwise the result is cast to Compound and
        /// its cdr, the fields after the functor, goes to BindSevenFormFields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseUnaryBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.VbSubDecl)) != null) {
                return BindSevenFormFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the VbSubDecl fields by position to Modifiers, Type, MethodName, Args, Imps, Body
        /// and Handles. The count must be exactly seven: six or eight fields give theEmptyStream
        /// rather than a partial frame, so no later lookup of these names meets a missing binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenFormFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 7) {
                // Each step binds exp.car and then moves exp to its cdr, so the order of these
                // pairs fixes which field gets which name; swapping two pairs would swap the
                // values without any error.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Handles, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                // The Frame itself is returned as the stream of solutions; apply reads it back
                // through getHead or flatmap.
                return cframe;
            } else {
                // A length other than seven ends the rule with no solution.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 3. It rebuilds the VbSubDecl with the same fields except that NewArgList
        /// stands where Args was; Args is still bound but is not passed on. The nested crossCons
        /// calls build the argument list from the innermost Compound.nil outward, so the output
        /// keeps the written order, Modifiers first and Handles last. The stream from applying
        /// VbSubDecl is returned directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySevenFormCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.NewArgList).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.Handles).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Parser for rule 1. It accepts exactly one argument, which must be a seven-field
        /// VbSubDecl; zero or two arguments give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSevenForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The left test guards the cdr access: exp must be non-nil before exp.cdr is read, and
            // the cdr must be nil for a single argument.
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ParseSevenFormBody(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same functor check as ParseUnaryBody, but it starts from an empty frame because rule 1
        /// has no leading argument to bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSevenFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.VbSubDecl)) != null) {
                return ParseSevenFormFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the same seven names in the same order as BindSevenFormFields, with the same
        /// exact-length requirement, so ExpandSevenForm can read Args and the other fields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSevenFormFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 7) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Handles, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 1. NewArgs is defined as MapSegment applied to a new closure with closureid
        /// 2 over this environment and to the bound Args, and the definition is forced with
        /// forceAllSolutions before anything reads it. The VbSubDecl is then rebuilt with NewArgs
        /// in place of Args, and every other field passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSevenForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewArgs, env.lookupVariable(Symbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Reads NewArgs back from env, so this step depends on the define above having been
            // forced first.
            return env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.NewArgs).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.Handles).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Parser for rule 2, the rule that ExpandSevenForm maps over argument lists. It takes
        /// exactly one argument, a VbArg form with at least one field.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseExpandForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ParseExpandFormBody(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A value not headed by VbArg gives theEmptyStream, which apply then handles through its
        /// fallback on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseExpandFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.VbArg)) != null) {
                return BindExpandFormArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first VbArg field to ByRef and leaves the remaining fields to BindSegmentArgs.
        /// A VbArg with no fields fails here with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpandFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ByRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice because the segment binder takes the current list position and
            // the segment start separately, and here both are the same cell.
            return BindSegmentArgs(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom that runs from exp to Compound.nil, so Rest holds every
        /// remaining field, possibly none. The new frame is returned as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body of rule 2. It rebuilds VbArg with Globals.FALSE in the first position and splices
        /// the fields held in Rest after it with crossAppend. For example, a VbArg of x, a, b
        /// becomes a VbArg of FALSE, a, b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((env.lookupVariable(Symbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Parser for rule 0. It needs exactly two arguments. The first is bound to NewEventName,
        /// and the second is passed to the library matcher with a single PatternMatcher, which
        /// requires a VbSubDecl whose third field is a string. The result is a stream of frames,
        /// empty when the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseMatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!cond) {
                // NewEventName starts as whatever the caller supplied; CompileMatchRules may later
                // overwrite it with EventTemp.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Same exactly-two-arguments check as ParseUnaryForm: nothing left, or more than one
            // element left, fails the rule.
            cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!cond) {
                // MatchSchArgs runs the matcher list against the second argument, starting from
                // the frame that holds NewEventName. Its result is flatmapped through a
                // SchMatcherInternalFunction built with Symbols.Sch, an equal matcher list and the
                // same argument. Each list holds a new PatternMatcher over this closure's
                // environment.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList) null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of rule 0. It first defines HandlesName as empty and sets OriginalControlName and
        /// OriginalEventName to StringKeyword applied to the spliced CompName and EventName
        /// segments. NewControlName comes from RenameThisComponentIfNecessary, HandlesEventName
        /// from literal z1131903, and EventTemp from RenameThisEventIfNecessary. The remaining
        /// statements refine NewEventName, HandlesEventName and HandlesName through or-chains of
        /// Reduce methods, update FullEventName, and return the rebuilt VbSubDecl. Each define or
        /// set is forced before the next step reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompileMatchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.OriginalControlName, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.OriginalEventName, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewControlName, env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.HandlesEventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Literals.z1131903)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.EventTemp, env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.NewControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.NewEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // activeXCheck is IsActiveX of the control's IdRef and, only when that is not FALSE,
            // IsDefinedInAxHost of the control name and EventTemp. The next statement ors it
            // through label 1, ReduceDoHead, with the negation of IsActiveX. NewEventName
            // therefore becomes EventTemp in every case except an ActiveX control for which
            // IsDefinedInAxHost gives FALSE, which keeps the caller's NewEventName.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXCheck = (object) env.lookupVariable(Symbols.IsActiveX).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsDefinedInAxHost).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons(env.lookupVariable(Symbols.EventTemp).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            ((object) activeXCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewEventName, env.lookupVariable(Symbols.EventTemp))).forceAllSolutions();
            // userControlMigration holds only while IsMigratingUserControl is set and the control
            // name equals CurrentModuleName; the ternary skips the comparison when the flag is
            // FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable userControlMigration = (object) env.lookupVariable(Symbols.IsMigratingUserControl).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventCheck;
            // Label 8 ors userControlMigration with IsAUserControl of the type name that
            // GetTypeName returns from SymbolTable, through ReduceCaseHead and then
            // ReduceCaseFalse. eventCheck is computed only when that or is not FALSE; every other
            // path sets it to FALSE.
            if ((object) userControlMigration.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals })).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notOnForm;
                // notOnForm is the negation of IsControlOnForm for the control's IdRef. It is held
                // as explicit TRUE or FALSE values because every condition here compares against
                // Globals.FALSE by reference.
                if ((object) env.lookupVariable(Symbols.IsControlOnForm).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    notOnForm = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    notOnForm = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                if ((object) notOnForm.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable notUserControlEvent;
                    // notUserControlEvent is FALSE only when the control's type is a user control
                    // and the event name equals literal z1133883. The inner ternary skips the
                    // IsEqual call when IsAUserControl gives FALSE.
                    if ((object) ((object) env.lookupVariable(Symbols.IsAUserControl).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.OriginalEventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        notUserControlEvent = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    } else {
                        notUserControlEvent = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                    // eventDefined calls EventDefined with literal m132134 and the event name, but
                    // only if notUserControlEvent holds; otherwise it is FALSE without the call.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable eventDefined = (object) notUserControlEvent.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.EventDefined).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132134).crossCons(env.lookupVariable(Symbols.OriginalEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                    // Label 6, ReduceLetRecursive, passes a non-FALSE eventDefined through. A
                    // FALSE one is replaced by the negation of an or: the property is not
                    // shadowable, or the conflict resolution scheme equals literal m133868. For
                    // example, a shadowable property with a different scheme makes eventCheck
                    // TRUE.
                    eventCheck = eventDefined.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals }));
                } else {
                    // A control on the form skips the event check.
                    eventCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            } else {
                // Neither a migrating self-reference nor a user-control type, so the check is
                // skipped.
                eventCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            ((object) eventCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { env, globals })).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(Symbols.HandlesEventName, env.lookupVariable(Symbols.NewEventName)) : env.setVariable(Symbols.HandlesEventName, env.lookupVariable(Symbols.OriginalEventName))).forceAllSolutions();
            // The statement above ors eventCheck through label 9, ReduceNamedLet, with the case of
            // a user-library control type whose DoYouHaveThisEvent lookup fails for this event and
            // argument count. A non-FALSE result sets HandlesEventName to OriginalEventName;
            // otherwise HandlesEventName takes NewEventName. controlCheck below holds only while
            // migrating a user control whose control is not on the form.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlCheck;
            if ((object) env.lookupVariable(Symbols.IsMigratingUserControl).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                if ((object) env.lookupVariable(Symbols.IsControlOnForm).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    controlCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    controlCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            } else {
                controlCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable renameCheck;
            // Label 11, ReduceSequenceHead, ors controlCheck with IsAUserControl of the control's
            // type name; renameCheck is evaluated only when that or is not FALSE.
            if ((object) controlCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { env, globals })).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // The two function values are fetched before the TypeRef argument list is
                // prepared, and are then used in the call that builds renameCheck.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable doYouHaveThisEvent = env.lookupVariable(Symbols.DoYouHaveThisEvent);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeRef = env.lookupVariable(Symbols.TypeRef);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
                // The one-element argument list for TypeRef, holding literal m132134, is built on
                // first use and stored in Literals.z1132135. Later calls, including those from
                // ReduceNamedLet, reuse the same Compound.
                if ((object) Literals.z1132135 != null) {
                    typeArgs = Literals.z1132135;
                } else {
                    typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132134, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    Literals.z1132135 = typeArgs;
                }
                // renameCheck holds when the type named by m132134 has this event, with
                // Compound.nil as the third argument, and IsAnEventRenamed reports a rename from
                // OriginalEventName to the current HandlesEventName. The statement after this
                // block then sets HandlesEventName back to OriginalEventName; a FALSE check leaves
                // it as it is.
                renameCheck = (object) doYouHaveThisEvent.apply(typeRef.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.OriginalEventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsAnEventRenamed).apply(env.lookupVariable(Symbols.OriginalEventName).crossCons(env.lookupVariable(Symbols.HandlesEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            } else {
                // Without the control or user-control condition, no rename check runs and
                // HandlesEventName is kept.
                renameCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            ((object) renameCheck.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.HandlesEventName, env.lookupVariable(Symbols.OriginalEventName))).forceAllSolutions();
            // userControlCheck requires IsAUserControl of the IdRef and NewControlName equal to
            // CurrentModuleName. Label 13, ReduceGuardChain, ors it with a second test: migrating
            // a user control and CompName equal to Segment of a cached literal list. The result of
            // the or is defined as IsUserControl and forced.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable userControlCheck = (object) env.lookupVariable(Symbols.IsAUserControl).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.NewControlName).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.IsUserControl, userControlCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { env, globals })))).forceAllSolutions();
            // formCheck compares NewControlName with literal m133346. Labels 17, 16, 15 and 14 or
            // it in turn with three further tests. The first is equality to z1133345. The second
            // is CurrentModuleName's ancestors equal to TypeRef of m133346, with NewControlName
            // equal to CurrentModuleName. The third is the same test against TypeRef of z1133345.
            // The first non-FALSE value becomes IsForm, and if all fail, IsForm is FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable formCheck = env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.NewControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133346).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.IsForm, formCheck.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { env, globals })))).forceAllSolutions();
            ((object) env.lookupVariable(Symbols.IsUserControl).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { env, globals })).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? (object) env.lookupVariable(Symbols.IsForm).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? (object) env.lookupVariable(Symbols.IsControlArray).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        ? (object) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                            ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                            : env.setVariable(Symbols.HandlesName, env.lookupVariable(Symbols.HandlesKeyword).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.NewControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132130).crossCons(env.lookupVariable(Symbols.HandlesEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
                        : env.setVariable(Symbols.HandlesName, env.lookupVariable(Symbols.HandlesKeyword).apply(env.lookupVariable(Symbols.GenerateCtrlArrayHandlers).apply(env.lookupVariable(Symbols.NewControlName).crossCons(env.lookupVariable(Symbols.HandlesEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
                    : env.setVariable(Symbols.HandlesName, env.lookupVariable(Symbols.HandlesKeyword).apply(env.lookupVariable(Symbols.HandlesEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))
                : env.setVariable(Symbols.HandlesName, env.lookupVariable(Symbols.HandlesKeyword).apply(env.lookupVariable(Symbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132232).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132130).crossCons(env.lookupVariable(Symbols.HandlesEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // The preceding statement sets HandlesName from the first branch that applies, each
            // wrapped by HandlesKeyword. IsUserControl, or through label 19 a form while
            // GenerateCSharp is FALSE, gives m132232, m132130 and HandlesEventName appended. Next,
            // a form gives HandlesEventName alone, and a control array gives
            // GenerateCtrlArrayHandlers output spliced in. Otherwise HandlesName is
            // NewControlName, m132130 and HandlesEventName appended. FullEventName, first bound by
            // the pattern to the whole name string, is then passed through FixEventName with the
            // module and NewEventName.
            env.setVariable(Symbols.FullEventName, env.lookupVariable(Symbols.FixEventName).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(env.lookupVariable(Symbols.FullEventName).crossCons(env.lookupVariable(Symbols.NewEventName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
            // Rebuilds VbSubDecl as Modifiers, Type, FullEventName, Args, the spliced Rest fields,
            // and HandlesName last. For a seven-field input Rest holds the last three fields, so
            // the rebuilt form has eight. Caret is applied to Sch and that form.
            return env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.FullEventName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Rest).crossAppend(env.lookupVariable(Symbols.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Continuation for label 19, which decides the first HandlesName branch. As in every
        /// Reduce method here, a symbolic arg throws UnknownErrorException and a non-FALSE arg is
        /// returned unchanged, which gives or-semantics. A FALSE arg is replaced by IsForm when
        /// GenerateCSharp is FALSE, and by FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                // The throw makes a condition that did not reduce to a constant surface as an
                // exception instead of as a failed match.
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notCSharp;
                // notCSharp inverts GenerateCSharp, so IsForm is looked up only when C# generation
                // is off.
                if ((object) env.lookupVariable(Symbols.GenerateCSharp).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    notCSharp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    notCSharp = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = (object) notCSharp.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsForm);
                // Label 18 returns condval unchanged once it has passed the constant check.
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Final link of the label 19 chain. After the constant check it returns arg, since the
        /// FALSE branch returns Globals.FALSE, the same object arg was compared with.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 17, the second test of the IsForm chain. When formCheck is FALSE it compares
        /// NewControlName with literal z1133345 and passes the result on through label 16.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                // Only this comparison's result, or a non-FALSE one from later links, can reach
                // IsForm in this branch.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.NewControlName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133345).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 16, the third test of the IsForm chain. It compares the ancestors that
        /// GetAncestorAllSources returns for CurrentModuleName with TypeRef of m133346. Only if
        /// they are equal does it also require NewControlName to equal CurrentModuleName. The
        /// result continues into label 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable isEqual = env.lookupVariable(Symbols.IsEqual);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ancestors = env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeRef = env.lookupVariable(Symbols.TypeRef);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
                // The TypeRef argument list holding m133346 is built once and cached in
                // Literals.m133904 for later calls.
                if ((object) Literals.m133904 != null) {
                    typeArgs = Literals.m133904;
                } else {
                    typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133346, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    Literals.m133904 = typeArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = (object) isEqual.apply(ancestors.crossCons(typeRef.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.NewControlName).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 15, the fourth test of the IsForm chain. It is the same as ReduceAndRest except
        /// that the type is TypeRef of z1133345, cached in Literals.z1133903, and its result goes
        /// to label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable isEqual = env.lookupVariable(Symbols.IsEqual);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ancestors = env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeRef = env.lookupVariable(Symbols.TypeRef);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
                if ((object) Literals.z1133903 != null) {
                    typeArgs = Literals.z1133903;
                } else {
                    typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133345, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    Literals.z1133903 = typeArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = (object) isEqual.apply(ancestors.crossCons(typeRef.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.NewControlName).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 14, the last link of the IsForm chain. It returns arg after the constant check, so
        /// a FALSE here makes IsForm FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceOrRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 13, the second half of IsUserControl. When the user-control-and-module test is
        /// FALSE and IsMigratingUserControl is not FALSE, it compares CompName with Segment applied
        /// to a fixed literal list. Without the migration flag it yields FALSE. The value continues
        /// to label 12.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval;
                if ((object) env.lookupVariable(Symbols.IsMigratingUserControl).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable isEqual = env.lookupVariable(Symbols.IsEqual);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable compName = env.lookupVariable(Symbols.CompName);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(Symbols.Segment);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentArgs;
                    // The literal list is assembled once and cached in Literals.z1133897, and
                    // later calls reuse that Compound.
                    if ((object) Literals.z1133897 != null) {
                        segmentArgs = Literals.z1133897;
                    } else {
                        segmentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133894, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133321, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132050, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1132167, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133895, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133896, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132052, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1132053, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1132167, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133896, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133305, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
                        Literals.z1133897 = segmentArgs;
                    }
                    condval = isEqual.apply(compName.crossCons(segment.apply(segmentArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                } else {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 12 closes the label 13 chain by returning the constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceGuardFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 11, the second operand of the controlCheck or. When controlCheck is FALSE it tests
        /// IsAUserControl on the type name that GetTypeName, run against SymbolTable, returns for
        /// the control's IdRef.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = env.lookupVariable(Symbols.IsAUserControl).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 10 closes the label 11 chain; renameCheck is evaluated only when this yields a
        /// non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSequenceFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 8, the second operand of the userControlMigration or. It uses the same
        /// IsAUserControl type-name test as ReduceSequenceHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCaseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = env.lookupVariable(Symbols.IsAUserControl).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 7 closes the label 8 chain by returning the constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCaseFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 6, the second operand for eventDefined. A FALSE arg is replaced by the negation of
        /// an or: EvaluateLetBindings' not-shadowable test, then the conflict-scheme test. The
        /// result is TRUE only when both parts are FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLetRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                // bindings is the not-shadowable test from EvaluateLetBindings, or FALSE when no
                // PmeSignature could be matched.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = EvaluateLetBindings(env, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval;
                // Label 4 ors bindings with the conflict-scheme test, and the branch below negates
                // that or. For example, a shadowable property, which makes bindings FALSE,
                // together with a scheme other than m133868 gives condval TRUE.
                if ((object) bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                // Label 5 returns condval unchanged after the constant check.
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Calls PmeSignature with literal m131946, nil, the event name, nil and an empty Segment,
        /// then matches the first solution against a five-field PmeSignature pattern. On a match it
        /// returns TRUE when IsShadowableProp rejects literal z1133881 joined with PmeName, and
        /// FALSE when it accepts it. With no match it returns FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLetBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp xp = env.lookupVariable(Symbols.PmeSignature).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m131946).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.OriginalEventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable overpat = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame denv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The identity test against theEmptyStream is how a failed shape check from
            // MatchLetBindings is recognised.
            if (!((object) (overpat = MatchLetBindings(xp, denv, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // The adjoined environment is kept only in the local parameter, for the PmeName
                // lookup below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) overpat.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval;
                if ((object) env.lookupVariable(Symbols.IsShadowableProp).apply(env.lookupVariable(Symbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1133881).crossCons(env.lookupVariable(Symbols.PmeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                return condval;
            } else {
                overpat = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // A missing PmeSignature match counts as FALSE, which ReduceLetRecursive then ors
                // with the scheme test.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Functor check for PmeSignature. A value with another head gives theEmptyStream, which
        /// EvaluateLetBindings tests by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.PmeSignature)) != null) {
                return BindLetFiveFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds exactly five fields by position to PmeClass, AccessType, PmeName, ReturnType and
        /// ArgTypes; any other count fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetFiveFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 5) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PmeClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.AccessType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PmeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ReturnType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgTypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 4, the second operand for bindings. It compares literal m133868 with
        /// GetConflictResolutionScheme, called with the same PmeSignature call as
        /// EvaluateLetBindings and with GetAccessLevel of the bound Modifiers. The result passes
        /// through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLetStarChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval = env.lookupVariable(Symbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m133868).crossCons(env.lookupVariable(Symbols.GetConflictResolutionScheme).apply(env.lookupVariable(Symbols.PmeSignature).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m131946).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.OriginalEventName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.GetAccessLevel).apply(env.lookupVariable(Symbols.Modifiers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 3 closes the label 4 chain by returning the constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLetStarFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 5 returns the negated value computed in ReduceLetRecursive after the constant
        /// check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLetFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 9, the second operand for eventCheck. When the control's object type comes from a
        /// user library, the value is TRUE if DoYouHaveThisEvent on TypeRef of m132134 fails for
        /// this event with the argument count from SegmentLength of Args, and FALSE if it succeeds.
        /// Outside a user library it is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNamedLet(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval;
                if ((object) env.lookupVariable(Symbols.IsFromUserLibrary).apply(env.lookupVariable(Symbols.GetObjectTypeName).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable doYouHaveThisEvent = env.lookupVariable(Symbols.DoYouHaveThisEvent);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeRef = env.lookupVariable(Symbols.TypeRef);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
                    // Shares the cached m132134 argument list with CompileMatchRules, so whichever
                    // runs first builds it.
                    if ((object) Literals.z1132135 != null) {
                        typeArgs = Literals.z1132135;
                    } else {
                        typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.m132134, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        Literals.z1132135 = typeArgs;
                    }
                    if ((object) doYouHaveThisEvent.apply(typeRef.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.OriginalEventName).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    } else {
                        condval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                } else {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                // Label 2 returns condval unchanged, and its value decides whether
                // HandlesEventName keeps OriginalEventName.
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 2 closes the label 9 chain by returning the constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNamedLetFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 1, the second operand for activeXCheck: TRUE when IsActiveX of the control's IdRef
        /// is FALSE, and FALSE otherwise. When activeXCheck is FALSE because IsDefinedInAxHost
        /// failed, IsActiveX is true, this yields FALSE, and NewEventName is left alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDoHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condval;
                if ((object) env.lookupVariable(Symbols.IsActiveX).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.OriginalControlName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else {
                    condval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                return condval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 0 closes the label 1 chain by returning the constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDoFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool cond = !arg.symbolicP();
            if (!cond) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            cond = !((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!cond) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction built with this closure carries a
        /// label and a state array, and the labels used in this class match these cases. Labels 20
        /// to 23 receive a frame as arg and Globals in state[0], and run a rule body in the closure
        /// environment extended with that frame. Labels 0 to 19 receive a constant condition, with
        /// env and globals in state, and continue the or-chains. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

            switch (label) {
                case 23:
                    // The extended environment is stored in the static addjoinresult on
                    // InternalFunction before the body receives it as its env.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Rule 3 body, reached when apply flatmaps over every parse frame.
                    result = ApplySevenFormCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 22:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Rule 1 body, reached the same way.
                    result = ExpandSevenForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 21:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Rule 2 body, reached the same way.
                    result = ExpandWithCrossAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 20:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Rule 0 body, reached the same way.
                    result = CompileMatchRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 19:
                    // From here down each label forwards to the Reduce method whose chain link it
                    // is, casting state[0] to Environment and state[1] to Globals.
                    result = ReduceConditionTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 18:
                    result = ReduceConditionFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 17:
                    result = ReduceAndFirst(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 16:
                    result = ReduceAndRest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 15:
                    result = ReduceOrFirst(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 14:
                    result = ReduceOrRest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 13:
                    result = ReduceGuardChain(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 12:
                    result = ReduceGuardFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 11:
                    result = ReduceSequenceHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 10:
                    result = ReduceSequenceFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 9:
                    result = ReduceNamedLet(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 8:
                    result = ReduceCaseHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 7:
                    result = ReduceCaseFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 6:
                    result = ReduceLetRecursive(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 5:
                    result = ReduceLetFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 4:
                    result = ReduceLetStarChain(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 3:
                    result = ReduceLetStarFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 2:
                    result = ReduceNamedLetFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 1:
                    result = ReduceDoHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
                case 0:
                    result = ReduceDoFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule in apply: 0 for the name-string rewrite, 1 for Args mapping, 2 for the
        /// VbArg rewrite and 3 for argument-list substitution. ExpandSevenForm creates id 2
        /// instances.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base closure; globals is not stored, and apply receives it on each
        /// call instead.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Parses args with the parser for closureid and runs the rule body. When exp is
        /// CallXOperator, every frame of the parse stream goes through flatmap to the body via
        /// labels 20 to 23. Otherwise only the first frame from getHead is used and later frames
        /// are ignored.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fret = null;
            bool cond;
            // In each case a failed parse leaves result null here; the block after the switch
            // supplies the fallback value.
            switch(closureid) {
                case 2:
                    // Rule 2 parse, then the VbArg rebuild.
                    fret = ParseExpandForm(args, env, globals);
                    cond = (object) fret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!cond) {
                        cond = (object) exp == (object) Symbols.CallXOperator;
                        if (!cond) {
                            // A single solution: the first frame is adjoined to the closure
                            // environment directly, with no continuation object.
                            result = ExpandWithCrossAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fret.getHead()), globals);
                        } else {
                            // Label 21 runs ExpandWithCrossAppend once per frame.
                            result = fret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { globals }));
                        }
                    }
                    break;
                case 3:
                    // Rule 3 parse, then the argument-list substitution; label 23 serves the
                    // CallXOperator path.
                    fret = ParseUnaryForm(args, env, globals);
                    cond = (object) fret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!cond) {
                        cond = (object) exp == (object) Symbols.CallXOperator;
                        if (!cond) {
                            result = ApplySevenFormCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fret.getHead()), globals);
                        } else {
                            result = fret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    // Rule 1 parse, then Args mapping; label 22 serves the CallXOperator path.
                    fret = ParseSevenForm(args, env, globals);
                    cond = (object) fret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!cond) {
                        cond = (object) exp == (object) Symbols.CallXOperator;
                        if (!cond) {
                            result = ExpandSevenForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fret.getHead()), globals);
                        } else {
                            result = fret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // Rule 0 parse, then CompileMatchRules; label 20 serves the CallXOperator
                    // path.
                    fret = ParseMatchForm(args, env, globals);
                    cond = (object) fret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!cond) {
                        cond = (object) exp == (object) Symbols.CallXOperator;
                        if (!cond) {
                            result = CompileMatchRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) fret.getHead()), globals);
                        } else {
                            result = fret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Fallback when the parser found no frame: CallXOperator callers get theEmptyStream,
            // and a SymbolAtom exp is returned unchanged as the result. Anything else raises
            // OutOfTheLanguageException carrying exp. In the matched case result was already set
            // inside the switch.
            cond = (object) fret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (cond) {
                cond = (object) exp == (object) Symbols.CallXOperator;
                if (cond) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    cond = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (cond) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same rule to another environment. Passing null globals has no effect because
        /// the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }

        /// <summary>
        /// Matcher given to MatchSchArgs for rule 0. It accepts a VbSubDecl with at least four
        /// fields whose third field is a string, and binds Modifiers, Type, FullEventName,
        /// CompName, EventName, Args and Rest. The string must contain literal z1132027: CompName
        /// takes the characters before its last occurrence and EventName the characters after it.
        /// </summary>
        [System.Serializable]
        public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            /// <summary>
            /// Set by the constructor; the methods below take their own env parameter, which
            /// shadows this field.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

            public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }

            /// <summary>
            /// Entry point from match. The value must be headed by VbSubDecl, and the fields after
            /// the functor go to MatchPatternTail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.VbSubDecl)) != null) {
                    return MatchPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Binds Modifiers and Type from the first two fields, then matches the third as the
            /// name string. Each frame from that match continues through label 3 with the fields
            /// after the third. Fewer than three fields give theEmptyStream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                bool cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!cond) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!cond) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                cond = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                if (!cond) {
                    // The state array carries the list after the name field, so MatchSegmentHead
                    // can bind Args from the fourth field.
                    return MatchSubPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires a fourth field, which is bound to Args; everything after it becomes Rest,
            /// which may be empty. For example, with seven fields Rest spans fields five to seven.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // As in BindSegmentArgs, the same cell is passed as both position and segment
                // start.
                return BindSegmentRest(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds Rest to a SegmentAtom from exp to Compound.nil and returns the frame as the
            /// single solution.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// Matches the name string and, through label 2, adds FullEventName bound to the whole
            /// string atom to each resulting frame. A non-string third field yields theEmptyStream,
            /// so the flatmap produces no frames.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
                itret = MatchStringLiteral(exp, cframe, env, globals);
                return itret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
            }

            /// <summary>
            /// Label 2 continuation: binds FullEventName to the string atom itself, not to its
            /// character list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullEventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
                return cframe;
            }

            /// <summary>
            /// Only a StringAtom can match; it is turned into a character list with toCharList so
            /// the segment search can walk it cell by cell.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                    return MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Starts the CompName search with the segment start and the current position both at
            /// the first character.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSegmentLoop(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Searches for the end of CompName. xp covers iseg up to exp and is bound as CompName;
            /// each pass tries MatchPrefix at exp and, on failure, moves exp one character and
            /// widens xp with setEnd. Example with characters a, b, L, c, where L is z1132027: an
            /// empty CompName fails at a, CompName a fails at b, and CompName ab matches L and
            /// gives EventName c.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // sframe keeps the incoming frame without CompName, so a resumed search can bind a
                // new CompName.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable overpat = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
                // A new SegmentAtom for each call. setEnd changes it in place, and a frame
                // returned on success holds it, so the method returns before any further setEnd
                // and later candidates start in a new call.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) xp));
                while(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // A candidate can also fail after the separator. With a, L, b, L, c, CompName
                    // a fails because its event part contains L, and the loop goes on until
                    // CompName a, L, b succeeds.
                    if (!((object) (overpat = MatchPrefix(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // On a match the found frames are interleaved with a label 1 promise that
                        // resumes the search from the next character with a longer CompName. That
                        // can only find more frames if another z1132027 follows, which the
                        // accepted EventName rules out.
                        return overpat.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, sframe, env, globals }));
                    }
                    exp = exp.cdr;
                    xp.setEnd(exp);
                }
                // After the last character exp is nil and MatchPrefix returns theEmptyStream, so a
                // string with no z1132027 yields no frame.
                return MatchPrefix(exp, cframe, env, globals);
            }

            /// <summary>
            /// Succeeds only when the current character equals literal z1132027. It then consumes
            /// that character and matches the remainder as EventName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The nil test comes first, so exp.car is never read past the end of the list.
                if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1132027))) {
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return MatchSuffixSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Binds EventName as a segment starting at iseg and grown to the end, accepting each
            /// character that is not z1132027. An empty remainder gives an empty EventName: the
            /// loop is skipped and MatchEmptyEnd returns the frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSuffixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable qmret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
                // fframe is the frame used for the per-character checks; cframe, which holds the
                // EventName binding, is what MatchEmptyEnd returns on success.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame fframe = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom xp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) xp));
                while(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // A non-empty result means the character is not z1132027 and may join
                    // EventName.
                    if (!((object) (qmret = MatchSegmentTail(exp.car, fframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        exp = exp.cdr;
                        // With one solution the loop continues in place. With several, each frame
                        // resumes through label 0 from the next character.
                        if (qmret.isSingletonStream()) {
                            fframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) qmret.getHead();
                        } else {
                            return qmret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                        }
                    } else {
                        // Reached at a z1132027 character, where exp is still non-nil, so
                        // MatchEmptyEnd returns theEmptyStream and the candidate split fails.
                        return MatchEmptyEnd(exp, cframe, env, globals);
                    }
                    xp.setEnd(exp);
                }
                // The whole remainder was accepted, so exp is nil here and the frame with
                // EventName is returned.
                return MatchEmptyEnd(exp, cframe, env, globals);
            }

            /// <summary>
            /// Inverse of MatchEqualAtom: theEmptyStream for the literal, and the frame itself for
            /// any other character.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object) MatchEqualAtom(exp, cframe, env, globals) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Succeeds only at the end of the list, which forces EventName to cover every
            /// remaining character.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Compares with equalp against literal z1132027 and returns the unchanged frame on
            /// equality.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Literals.z1132027)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }

            /// <summary>
            /// Continuation dispatcher for the matcher. Labels 3 and 2 resume after the name field
            /// and after the string match, label 1 resumes the CompName search, and label 0 resumes
            /// the EventName scan. The frame always arrives as arg.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    
                switch (label) {
                    case 3:
                        result = MatchSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                        break;
                    case 2:
                        result = BindSingleVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                        break;
                    case 1:
                        // Resumes the CompName search one character past state[0], starting from
                        // the saved frame without CompName.
                        result = MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                        break;
                    case 0:
                        // Continues the EventName scan from state[0] with the segment start kept
                        // in state[1].
                        result = MatchSuffixSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                        break;
                }
                return result;
            }

            /// <summary>
            /// Library entry point, which delegates to MatchPattern with the given frame and
            /// environment.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPattern(exp, cframe, env, globals);
            }
        }

    }
}

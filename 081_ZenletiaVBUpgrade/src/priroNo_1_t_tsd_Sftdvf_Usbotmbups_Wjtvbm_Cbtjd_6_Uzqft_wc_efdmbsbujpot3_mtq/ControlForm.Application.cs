/*
 * Matches s-expression patterns against terms and returns each way a pattern fits as a frame of
 * bindings, with KStream.theEmptyStream meaning no match. Each method handles one piece of a
 * pattern: a functor check through WfeHelper.wfeFunctorCheckExpression, a length test on a list, a
 * binding added to the frame, or a step over a list whose remaining elements are matched by
 * continuations passed to flatmap or interleave. DispatchFormKind ties these together. It reads
 * the term bound to m82236, which BindSingleArgument binds, and tries four form matchers in a
 * fixed order. For the first matcher that succeeds, it calls a function from the environment with
 * the values that match bound. Frames grow through addBinding and are passed along as parameters,
 * so each step sees the bindings made by earlier steps.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class ControlForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    { 
        /// <summary>
        /// Matches a nonempty list. Its first element goes to EvaluateOperands under the incoming
        /// frame. Each frame that match yields is passed, with the rest of the list, env and
        /// globals, to the continuation built here through flatmap. An empty list fails at once
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateApplication(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Only the head is matched here; the tail is left to the continuation, so each
                // alternative frame from the head carries on separately.
                Kablok.Runtime.evaluator.streams.Flowable __frames = EvaluateOperands(exp.car, cframe, env, globals);
                ControlForm __self = this;
                // The object array captures the tail and the context, because the continuation
                // runs later, once for each frame the head match produces.
                return __frames.flatmap(new GenericInternalFunction(__self, 13, new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a whole list as one segment by passing the list as both the segment start and
        /// the current tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds z182313 to a SegmentAtom built from exp and Compound.nil and returns the extended
        /// frame itself as the single result. Nothing here can fail, so even an empty list matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Succeeds only when exp is a compound with functor z182439 and no arguments;
        /// FinishIfExhausted then passes the frame through unchanged. For example, a term with that
        /// functor and one argument fails, because its argument list is not nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The check returns null for any term without the expected functor. On success the
            // reassigned exp is a Compound, which is why the cast below holds.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182439)) != null)
            {
                return FinishIfExhausted(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an exhausted argument list and passes the frame through as the single
        /// match; any leftover argument makes the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches an argument list of exactly one element and binds m82236 to that element in a
        /// fresh frame; DispatchFormKind later reads m82236 back from the environment. An empty
        /// list and a list of two or more both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from PairFrame.nil rather than an incoming frame, so the result holds only
            // this binding.
            Kablok.Runtime.evaluator.environments.Frame __frame_0 = PairFrame.nil; 
            // The test means "exp is nonempty and its tail is nil", i.e. exactly one element: for
            // (x) it passes, for () or (x y) it fails. The same test appears in the other
            // one-element matchers below.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                __frame_0 = __frame_0.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, (exp.car)));
                return __frame_0;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for classifying the bound term; it adds nothing to DispatchFormKind and
        /// passes env and globals straight through.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return DispatchFormKind(env, globals);
        }

        /// <summary>
        /// Tries the form matchers in order: guard form, then m82502, then EvaluateDefinition, then
        /// EvaluateRestForm, and uses only the first that matches. Each matcher starts from an
        /// empty PairFrame, and only the first frame of its stream is used. On a match the frame is
        /// adjoined to env and the same call is made in every branch; if nothing matches, the
        /// result is Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFormKind(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The term to classify is the first value of the m82236 binding, which
            // BindSingleArgument places in a frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp_0 = env.lookupVariable(SymbolCatalog.m82236).getHead();
            Kablok.Runtime.evaluator.streams.Flowable __frame_0 = null;
            Kablok.Runtime.evaluator.environments.Frame __frame_1 = PairFrame.nil;
            // The assignment inside the condition keeps the matcher's stream for the body. The
            // comparison is by reference against the shared empty stream.
            if ((__frame_0 = EvaluateGuardForm2(__exp_0, __frame_1, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the match frame makes the names bound by the matcher, such as z182475,
                // visible to the lookups in the next statement.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__frame_0.getHead());
                // Applies the m82552 function to an argument list built with crossCons onto
                // Compound.nil. That list is made from the value of z182475, the value of z182533,
                // and the result of applying z182553 to a list of m82408's value and z182475's
                // value. The inner apply is evaluated first, while the outer argument list is
                // built.
                return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182533).crossCons(env.lookupVariable(SymbolCatalog.z182553).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
            }
            else
                if ((__frame_0 = EvaluateSecondForm(__exp_0, __frame_1, env, globals)) != KStream.theEmptyStream)
            {
                // Same adjoin and call as in the guard branch; only the matcher that supplied the
                // frame differs.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__frame_0.getHead());
                return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182533).crossCons(env.lookupVariable(SymbolCatalog.z182553).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
            }
            else
                if ((__frame_0 = EvaluateDefinition(__exp_0, __frame_1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__frame_0.getHead());
                return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182533).crossCons(env.lookupVariable(SymbolCatalog.z182553).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
            }
            else
                if ((__frame_0 = EvaluateRestForm(__exp_0, __frame_1, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__frame_0.getHead());
                return env.lookupVariable(SymbolCatalog.m82552).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.z182533).crossCons(env.lookupVariable(SymbolCatalog.z182553).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182475).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
            }
            else
            {
                // No form matched, so the result is Compound.nil rather than the empty stream.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Matches a term with functor m82512 and walks its arguments through EvaluateRestItems.
        /// EvaluateDefinition checks the same functor and runs earlier in DispatchFormKind, so this
        /// matcher runs only when that one has failed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82512)) != null)
            {
                return EvaluateRestItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with EvaluateHeadOperand and continues each resulting frame
        /// over the remaining arguments through flatmap; an empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Kablok.Runtime.evaluator.streams.Flowable __frames = EvaluateHeadOperand(exp.car, cframe, env, globals);
                ControlForm __self = this;
                // The continuation receives the rest of the list, env and globals; the frame
                // itself comes from the head match.
                return __frames.flatmap(new GenericInternalFunction(__self, 12, new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds z182291 to the only element of a one-element list in the given frame; any other
        /// length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, (exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a z182499 term and passes its arguments to BindNamedFirst, so for a z182499
        /// term with one argument, that argument ends up bound to z182475.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
            {
                return BindNamedFirst(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds z182475 to the sole argument. DispatchFormKind reads z182475 after a match, so
        /// this is one place that value enters the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a term with functor m82512 and matches its arguments through
        /// EvaluateArgumentList; DispatchFormKind tries this before EvaluateRestForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82512)) != null)
            {
                return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument goes to EvaluateFirstOperand2, and the rest go to a flatmap
        /// continuation for each frame; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Kablok.Runtime.evaluator.streams.Flowable __frames = EvaluateFirstOperand2(exp.car, cframe, env, globals);
                ControlForm __self = this;
                return __frames.flatmap(new GenericInternalFunction(__self, 11, new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a one-element list whose element must be a z182509 term with no arguments. The
        /// frame is returned unchanged, so this match adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateSingleExpression(exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the z182509 functor and leaves the argument check to ReturnFrameIfEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182509)) != null)
            {
                return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame unchanged only when no arguments remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a z182499 term with exactly one argument, which BindSecondValue binds to
        /// z182475.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
            {
                return BindSecondValue(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Adds z182475 for the single element to the incoming frame; with zero or several elements
        /// the whole match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a term with functor m82502 and walks its arguments with EvaluateTailForms;
        /// DispatchFormKind tries this after the guard form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82502)) != null)
            {
                return EvaluateTailForms(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with EvaluateThirdOperand and sends each resulting frame,
        /// with the remaining arguments, into a flatmap continuation; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                Kablok.Runtime.evaluator.streams.Flowable __frames = EvaluateThirdOperand(exp.car, cframe, env, globals);
                ControlForm __self = this;
                return __frames.flatmap(new GenericInternalFunction(__self, 10, new object[]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds z182291 to the sole element of a one-element list, extending the given frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182291, (exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a z182499 term and binds its single argument through BindFourthValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
            {
                return BindFourthValue(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds z182475 to the single argument; a z182499 term with no arguments or with several
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182475, (exp.car)));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a ParseKey term and passes its whole argument list to the segment search in
        /// EvaluateGuardBody; this is the first matcher DispatchFormKind tries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardForm2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey)) != null)
            {
                return EvaluateGuardBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the segment search with the argument list as both the segment start and the
        /// current tail, so the segment begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for a split of the list into a leading segment, bound to m82488, and a final
        /// single element matched by EvaluateBindingForm. Each step moves one element into the
        /// segment. For example, with (a b c) the tails (a b c) and (b c) fail the one-element
        /// test. At (c) the segment's end has moved past a and b, and c is matched. The first split
        /// that yields frames is returned, interleaved with a GenericPromise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise below captures this frame, which does not yet hold the m82488 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __not_lifted_frame = cframe; 
            Kablok.Runtime.evaluator.streams.Flowable __frame_0 = null;
            // Built from the segment start iseg and the current tail exp; setEnd below moves its
            // end as exp advances.
            SegmentAtom __acc = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82488, __acc));
            // Each pass tests whether the remaining tail is a single element that matches; exp
            // reaches Compound.nil after the last element.
            while (exp != Compound.nil)
            {
                if ((__frame_0 = EvaluateLastForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Kablok.Runtime.evaluator.streams.Flowable __frame_1 = __frame_0;
                    ControlForm __self = this;
                    // Returns at the first tail that matches. The promise receives the current
                    // tail, the segment start and the frame from before the segment binding,
                    // together with env and globals.
                    return __frame_1.interleave(new GenericPromise(__self, 9, new object[]{exp,iseg,__not_lifted_frame,env,globals}));
                }
                // Moves the next element into the segment and records the new tail as the
                // segment's end.
                exp = exp.cdr;
                __acc.setEnd(exp);
            }
            // Here exp is Compound.nil, and EvaluateLastForm rejects nil, so a list with no
            // matching split yields the empty stream. An empty argument list reaches this line at
            // once.
            return EvaluateLastForm(exp, cframe, env, globals);
        } 

        /// <summary>
        /// Matches a one-element list by matching its element with EvaluateBindingForm in the given
        /// frame; other lengths fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return EvaluateBindingForm(exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
    }
}

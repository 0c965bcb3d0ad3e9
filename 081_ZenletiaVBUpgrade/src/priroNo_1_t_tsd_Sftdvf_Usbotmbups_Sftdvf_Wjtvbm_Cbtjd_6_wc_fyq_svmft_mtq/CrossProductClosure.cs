/*
 * Matches a call's argument list against one of four list shapes, picked by closureid, and on
 * success applies a function looked up in the environment to a list rebuilt from the matched
 * pieces. Each shape is checked by a chain of small methods, and each method returns either a
 * Frame of bindings or KStream.theEmptyStream. Where a step can yield several frames, flatmap or
 * interleave carries the remaining work as a continuation tagged with a label and a state array,
 * which call later decodes. apply runs the matcher for the current closureid and then either
 * composes from the first frame or flatmaps over every frame, depending on exp. The Compose
 * methods read the bound symbols back with env.lookupVariable after the frame is adjoined to the
 * inherited env.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
    /// <summary>
    /// One class holds four rule bodies and selects them by closureid. The matching methods are
    /// public and take exp, cframe, env and globals explicitly, so a continuation can resume any of
    /// them from call.
    /// </summary>
    [Serializable]
    public class CrossProductClosure : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs: 3 is the segment search, 2 the two-plus-one argument
        /// shape, 1 the two argument-free elements, and 0 the head-plus-rest shape. getcopy carries
        /// it over, so a copy runs the same rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only cid and env are kept, with env handed to the base class. getcopy relies on this and
        /// passes null for globals.
        /// </summary>
        public CrossProductClosure(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

    /// <summary>
    /// Entry point for closureid 3. It starts the split search with the whole list as both the
    /// current position and the start of the prefix segment, and with an empty frame.
    /// </summary>
    public  Kablok.Runtime.evaluator.streams.Flowable StartSegments(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Frame cframe;

            // Every top-level match starts from PairFrame.nil, so bindings from earlier calls
            // never leak into this one.
            cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = this.InterleaveSegments(exp, exp, cframe, env, globals);
            return result;
        }


        /// <summary>
        /// Walks the list to find an element that EvaluateFunctor accepts. Everything before that
        /// element becomes a prefix segment bound to m33820, the element's single argument is bound
        /// to z133821, and the tail after it is bound to m33822. The first successful split is
        /// returned immediately, interleaved with a promise that resumes the search one element
        /// further on. For (a (F b) c), if only (F b) passes the check, the prefix is the segment
        /// holding a, z133821 is b and m33822 is the segment holding c.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the incoming frame without the prefix binding, so that a resumed search can
            // add a fresh prefix binding instead of stacking a second one.
            Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg;
            // The segment runs from iseg up to exp. On the first call both are the same list, so
            // the prefix starts empty.
            seg = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the seg object itself. Moving its end with setEnd further down
            // therefore also changes the prefix seen through this frame.
            cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.m33820, seg)));
              // Each pass tries the current element as the matched one. The loop stops at the
              // first success or when the list runs out.
              while (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Kablok.Runtime.evaluator.streams.Flowable resultC;
                resultC = this.FlatmapExpressions(exp, cframe, env, globals);
                // Emptiness is tested by reference against the shared empty stream, so any other
                // result counts as at least one match.
                if (!(resultC == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                Kablok.Runtime.evaluator.streams.Flowable ref67 = resultC;
                CrossProductClosure thiz = this;
                object[] params68 = new object[5];
                params68[0] = exp;
                params68[1] = iseg;
                // The promise receives the saved frame and the current exp, not the advanced one.
                // Case 7 in call takes exp.cdr itself and builds a new SegmentAtom, so the seg
                // already captured in the returned frames is never moved afterwards.
                params68[2] = cframe_;
                params68[3] = env;
                params68[4] = globals;
                int label69 = 7;
                // Interleaving lets solutions for later split points be produced lazily, only when
                // the stream is consumed past the current ones.
                return (ref67.interleave((new Kablok.Runtime.utils.GenericPromise(thiz, label69, params68))));
            }

                // Moves one element to the right and extends the prefix to cover the element that
                // just failed. With (a (F b) c), after a fails the prefix covers a and exp becomes
                // ((F b) c).
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only when exp is nil. FlatmapExpressions then returns theEmptyStream, so an
            // exhausted search yields no solutions.
            result = this.FlatmapExpressions(exp, cframe, env, globals);
            return result;
        }


        /// <summary>
        /// Tries the first element of exp as the matched call. Each frame from EvaluateFunctor is
        /// passed through label 6, which binds the remainder of the list as the suffix. An empty
        /// exp yields theEmptyStream.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable FlatmapExpressions(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Kablok.Runtime.parser.sexpressions.Sexp e;
                e = exp.car;
                Kablok.Runtime.evaluator.streams.Flowable ref66 = EvaluateFunctor(e, cframe, env, globals);
                CrossProductClosure thiz = this;
                object[] params67 = new object[3];
                // Only exp.cdr, env and globals are stored. The frame under construction arrives
                // later as the arg of call, not through state.
                params67[0] = exp.cdr;
                params67[1] = env;
                params67[2] = globals;
                int label68 = 6;
                // Label 6 selects the case in call that passes state[0] on to BindSegment as the
                // suffix list.
                return (ref66.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label68, params67))));
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Continuation target for label 6. It starts the suffix segment at exp, with exp also
        /// passed as the segment start.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindSegment(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = this.BindSegmentFrame(exp, exp, cframe, env, globals);
            return result;
        }


        /// <summary>
        /// Binds m33822 to a segment from exp to the end of the list. The iseg argument does not
        /// enter the segment here.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // The segment ends at Compound.nil, so the suffix always takes everything after the
            // matched element. An empty suffix is allowed.
            cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.m33822, (new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            result = cframe;
            return result;
        }


        /// <summary>
        /// Accepts exp only if wfeFunctorCheckExpression, given z133829, returns a compound. The
        /// compound's cdr, which holds the call's arguments, then goes to BindLastArgument. A null
        /// result means no match.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(
                    Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // The cast result is tested for null, so an expression that fails the check never
            // reaches c.cdr.
            if (!((c = ((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133829))) == null)) {
                result = this.BindLastArgument(c.cdr, cframe, env, globals);
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Succeeds only when exp has exactly one element, and binds z133821 to that element. A
        /// list that is empty or has two or more elements yields theEmptyStream.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // The condition reads as "not nil and the cdr is nil", which is the one-element test.
            // For (b) it binds b, and for (b d) it fails.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.z133821, exp.car)));
                result = cframe;
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Result builder for closureid 3. It applies the value bound to m33816 to a list made from
        /// the prefix segment, then the single argument, then the suffix segment. The segments are
        /// joined with crossAppend and the single value with crossCons, in that order.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ComposeResults(
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            // The expression nests from the inside out: the suffix is appended to nil, the
            // argument is consed in front of it, and the prefix is appended in front of both. The
            // call passes null as the stream argument to apply.
            result = env.lookupVariable(Symbols.m33816).apply(env.lookupVariable(Symbols.m33820).crossAppend(env.lookupVariable(Symbols.z133821).crossCons((env.lookupVariable(Symbols.m33822).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            return result;
        }


        /// <summary>
        /// Entry point for closureid 2. The first element of args must pass EvaluateFirstFunctor
        /// with exactly two arguments, and the rest of args must be exactly one element, checked by
        /// label 4 through BindSingleArgument. Empty args yields theEmptyStream.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ProcessFirstExpression(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Frame cframe;

            cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Kablok.Runtime.parser.sexpressions.Sexp t;
                t = exp.car;
                // The two-argument check runs on the first element alone. Its frames are then
                // flatmapped so that the remaining list is checked against each of them.
                Kablok.Runtime.evaluator.streams.Flowable ref57 = EvaluateFirstFunctor(t, cframe, env, globals);
                CrossProductClosure thiz = this;
                object[] params58 = new object[3];
                params58[0] = exp.cdr;
                params58[1] = env;
                params58[2] = globals;
                int label59 = 4;
                return (ref57.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label59, params58))));
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Continuation target for label 4. It requires the rest of the list to have exactly one
        /// element and binds z133787 to it. For (r) it binds r, while nil or (r s) fails.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.z133787, exp.car)));
                result = cframe;
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Same shape as EvaluateFunctor, but the check uses z133815 and the arguments go to
        /// BindTwoArguments.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(
                    Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!((c = ((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133815))) == null)) {
                result = this.BindTwoArguments(c.cdr, cframe, env, globals);
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Requires exactly two arguments, binding the first to m33808 and the second to z133809.
        /// Any other count, measured by Length(), yields theEmptyStream. For (p q) the frame gains
        /// m33808 = p and z133809 = q.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // The length is checked up front, so both car reads below are sure to find an element.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.m33808, exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.z133809, exp.car)));
                exp = exp.cdr;
                result = cframe;
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Result builder for closureid 2. It applies the value of z133807 to the three-element
        /// list (m33808 z133809 z133787), built by consing each value in front of nil from the
        /// right.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ComposeTwoArguments(
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = env.lookupVariable(Symbols.z133807).apply(env.lookupVariable(Symbols.m33808).crossCons((env.lookupVariable(Symbols.z133809).crossCons((env.lookupVariable(Symbols.z133787).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            return result;
        }


        /// <summary>
        /// Entry point for closureid 1. The first element must pass EvaluateHeadFunctor with no
        /// arguments, and the rest must be exactly one element that passes EvaluateArgumentFunctor,
        /// also with no arguments. No symbol is bound, so a successful frame is just PairFrame.nil.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ProcessExpressionList(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Frame cframe;

            cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Kablok.Runtime.parser.sexpressions.Sexp t;
                t = exp.car;
                Kablok.Runtime.evaluator.streams.Flowable ref43 = EvaluateHeadFunctor(t, cframe, env, globals);
                CrossProductClosure thiz = this;
                object[] params44 = new object[3];
                params44[0] = exp.cdr;
                params44[1] = env;
                params44[2] = globals;
                int label45 = 2;
                return (ref43.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label45, params44))));
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Continuation target for label 2. Once the rest is checked to be exactly one element,
        /// that element goes through the z133805 check instead of being bound.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                result = this.EvaluateArgumentFunctor(exp.car, cframe, env, globals);
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Uses the z133805 check and then demands an empty argument list through CheckNilTail.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentFunctor(
                    Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!((c = ((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133805))) == null)) {
                result = this.CheckNilTail(c.cdr, cframe, env, globals);
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Passes the frame through unchanged when exp is nil and fails otherwise. It accepts only
        /// a checked call that has no arguments.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable CheckNilTail(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                result = cframe;
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Uses the z133795 check on the first element and demands an empty argument list through
        /// CheckNilTailSecond.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(
                    Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!((c = ((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z133795))) == null)) {
                result = this.CheckNilTailSecond(c.cdr, cframe, env, globals);
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Same test as CheckNilTail: a nil exp returns the frame unchanged, and anything else
        /// yields theEmptyStream.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable CheckNilTailSecond(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                result = cframe;
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Result builder for closureid 1. It calls z133795 with no arguments and z133725 with the
        /// cached keyword list, passes those two results as a list to m33702, and then applies
        /// m33776 to a one-element list holding that result.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ComposeFinalResult(
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            Kablok.Runtime.parser.sexpressions.compounds.Compound keywordArgs;
            // The keyword argument list is built once, as a single-element list of
            // Keywords.m33796, stored in Keywords.z133797 and reused on every later call.
            if (Keywords.z133797 != null) {
                keywordArgs = Keywords.z133797;
            }
 else {
                keywordArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m33796, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Keywords.z133797 = keywordArgs;
            }

            // Each inner apply gets null for its stream argument. The evaluation order is z133795,
            // then z133725, then m33702, then m33776.
            result = env.lookupVariable(Symbols.m33776).apply(env.lookupVariable(Symbols.m33702).apply(((env.lookupVariable(Symbols.z133795).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons((env.lookupVariable(Symbols.z133725).apply(keywordArgs, null, globals)).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            return result;
        }


        /// <summary>
        /// Entry point for closureid 0. The first element must pass EvaluateSequenceFunctor with at
        /// least one argument, and label 0 then requires the rest of args to be exactly one
        /// element, which is bound to z133787.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Frame cframe;

            cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Kablok.Runtime.parser.sexpressions.Sexp t;
                t = exp.car;
                Kablok.Runtime.evaluator.streams.Flowable ref29 = EvaluateSequenceFunctor(t, cframe, env, globals);
                CrossProductClosure thiz = this;
                object[] params30 = new object[3];
                params30[0] = exp.cdr;
                params30[1] = env;
                params30[2] = globals;
                int label31 = 0;
                return (ref29.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label31, params30))));
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Continuation target for label 0. It binds z133787 to the sole remaining element and
        /// fails on an empty list or on two or more elements.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindValue(
                    Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.z133787, exp.car)));
                result = cframe;
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Uses the m33732 check and passes the arguments to BindHeadArgument.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceFunctor(
                    Kablok.Runtime.parser.sexpressions.Sexp exp,
                    Kablok.Runtime.evaluator.environments.Frame cframe,
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            if (!((c = ((Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m33732))) == null)) {
                result = this.BindHeadArgument(c.cdr, cframe, env, globals);
            }
 else {
                result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return result;
        }


        /// <summary>
        /// Binds m33688 to the first argument and lets BindRemainingSegment take the rest. An
        /// argument list with no elements yields theEmptyStream.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // After this step exp is the tail behind the head. For (h t1 t2) that tail is (t1 t2),
            // and for (h) it is nil, which is still accepted.
            if (!(exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.m33688, exp.car)));
                exp = exp.cdr;
            }
 else {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            result = this.BindRemainingSegment(exp, exp, cframe, env, globals);
            return result;
        }


        /// <summary>
        /// Binds m33786 to a segment from exp to the end of the list, so it holds every argument
        /// after the head, possibly none.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                        Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                        Kablok.Runtime.evaluator.environments.Frame cframe,
                        Kablok.Runtime.evaluator.environments.Environment env,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            // As in BindSegmentFrame, the segment always runs to Compound.nil.
            cframe = cframe.addBinding((new Kablok.Runtime.evaluator.environments.Binding(Symbols.m33786, (new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            result = cframe;
            return result;
        }


        /// <summary>
        /// Result builder for closureid 0. It rebuilds the argument list by consing the head value
        /// in front of the appended rest segment, passes that list to m33734, and then applies
        /// m33784 to a two-element list of that result followed by z133787.
        /// </summary>
        public  Kablok.Runtime.evaluator.streams.Flowable ComposeSequenceResult(
                    Kablok.Runtime.evaluator.environments.Environment env,
                    Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = env.lookupVariable(Symbols.m33784).apply((env.lookupVariable(Symbols.m33734).apply((env.lookupVariable(Symbols.m33688).crossCons(env.lookupVariable(Symbols.m33786).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossCons((env.lookupVariable(Symbols.z133787).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            return result;
        }


        /// <summary>
        /// Decodes continuations created by flatmap and interleave. The label chooses the step,
        /// state holds the values stored when the continuation was made, and arg is the value the
        /// stream delivers. Labels 0, 2, 4 and 6 receive the frame itself as arg and keep matching.
        /// Labels 1, 3, 5 and 8 adjoin arg.getHead() to the inherited env and compose a result.
        /// Label 7 resumes the segment search. An unknown label returns null.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(
                    int label,
                    object[] state,
                    Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;

            switch (label) {
                case 8: {
                    // InternalFunction.addjoinresult is a static slot shared through the
                    // InternalFunction type. It is written and then read at once within each case.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ComposeResults(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                case 7: {
                    // The search resumes one element past the position stored in state[0], reusing
                    // the prefix start iseg and the frame saved before the prefix binding.
                    result = InterleaveSegments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                }
                case 6: {
                    // state[0] is the list following the matched element, so the suffix is bound
                    // starting there.
                    result = BindSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)arg), ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                case 5: {
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ComposeTwoArguments(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                case 4: {
                    result = BindSingleArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)arg), ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                case 3: {
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ComposeFinalResult(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                case 2: {
                    result = BindOneArgument(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)arg), ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                case 1: {
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = ComposeSequenceResult(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                case 0: {
                    result = BindValue(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Kablok.Runtime.evaluator.environments.Frame)arg), ((Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
            }

            return result;
        }



    public override Kablok.Runtime.evaluator.streams.Flowable apply(
                        Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                        Kablok.Runtime.evaluator.streams.Flowable exp,
                        Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.streams.Flowable result;
            result = null;
            Kablok.Runtime.evaluator.streams.Flowable ret;
            ret = null;
            // Each case runs its matcher and breaks early if the result is theEmptyStream. A
            // closureid outside 0 to 3 matches no case, leaving ret and result null, so the empty
            // check below does not fire and null is returned.
            switch (this.closureid) {
                case 3: {
                    ret = StartSegments(args, env, globals);
                    // The double negation means "ret is the empty stream". Failure handling is
                    // left to the check after the switch.
                    if (!(ret != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        break;
                    }

                    // When exp is not m33700, only the first frame is used and exactly one result
                    // is composed directly. When exp is m33700, the frames are flatmapped through
                    // the composing continuation.
                    if (!(exp == Symbols.m33700)) {
                        result = ComposeResults(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
                    }
 else {
                        Kablok.Runtime.evaluator.streams.Flowable ref93 = ret;
                        CrossProductClosure thiz = this;
                        object[] params94 = new object[1];
                        params94[0] = globals;
                        int label95 = 8;
                        // Label 8 adjoins each frame to env and calls ComposeResults, so every
                        // split found by InterleaveSegments contributes a result.
                        result = (ref93.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label95, params94))));
                    }
                    break;
                }
                case 2: {
                    ret = ProcessFirstExpression(args, env, globals);
                    if (!(ret != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        break;
                    }

                    if (!(exp == Symbols.m33700)) {
                        result = ComposeTwoArguments(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
                    }
 else {
                        Kablok.Runtime.evaluator.streams.Flowable ref88 = ret;
                        CrossProductClosure thiz = this;
                        object[] params89 = new object[1];
                        params89[0] = globals;
                        int label90 = 5;
                        result = (ref88.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label90, params89))));
                    }
                    break;
                }
                case 1: {
                    ret = ProcessExpressionList(args, env, globals);
                    if (!(ret != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        break;
                    }

                    if (!(exp == Symbols.m33700)) {
                        result = ComposeFinalResult(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
                    }
 else {
                        Kablok.Runtime.evaluator.streams.Flowable ref83 = ret;
                        CrossProductClosure thiz = this;
                        object[] params84 = new object[1];
                        params84[0] = globals;
                        int label85 = 3;
                        result = (ref83.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label85, params84))));
                    }
                    break;
                }
                case 0: {
                    ret = ProcessSequence(args, env, globals);
                    if (!(ret != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        break;
                    }

                    if (!(exp == Symbols.m33700)) {
                        result = ComposeSequenceResult(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
                    }
 else {
                        Kablok.Runtime.evaluator.streams.Flowable ref78 = ret;
                        CrossProductClosure thiz = this;
                        object[] params79 = new object[1];
                        params79[0] = globals;
                        int label80 = 1;
                        result = (ref78.flatmap((new Kablok.Runtime.utils.GenericInternalFunction(thiz, label80, params79))));
                    }
                    break;
                }
            }

            // On a failed match, exp decides the outcome. m33700 gives an empty stream, any other
            // SymbolAtom is returned as the result, and any other value raises
            // OutOfTheLanguageException.
            if (ret == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.m33700) {
                    result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
 else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // The symbol passed in becomes the answer, so a caller can receive a symbol of
                    // its choice instead of an empty stream.
                    result = exp;
                }
 else {
                    // Reached for a failed match when exp is neither m33700 nor a SymbolAtom,
                    // including a null exp, since the is test fails on null.
                    throw (new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                }
            }

            return result;
        }


        /// <summary>
        /// Makes a new closure with the same closureid bound to the given env, so the copy runs the
        /// same rule against a different environment.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env) {
            return new CrossProductClosure(this.closureid, env, null);
        }
    }
}

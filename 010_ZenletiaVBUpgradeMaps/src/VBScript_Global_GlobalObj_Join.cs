/*
 * Matches the single argument of a call against a series of structural patterns and builds a
 * replacement expression from the first pattern that succeeds. apply binds the incoming arguments
 * through MUtils.mmpat. z12671 then takes the head of the bound value and tries three matchers in
 * turn: z12699, z12707 and z12711. Each matcher returns either KStream.theEmptyStream or a stream
 * of frames that bind m2296, and in one case z12295. The first frame is adjoined to the
 * environment, and a nested call to the m892 closure is assembled from other closures looked up
 * there. Matching work that has to continue over a whole stream of frames is resumed through call,
 * keyed by an integer label.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// A closure over the environment given at construction. apply is its entry point; the other
    /// public methods are pattern-matching steps that call each other directly or are reached later
    /// through call.
    /// </summary>
    [System.Serializable]
    public class VBScript_Global_GlobalObj_Join : ClosureAtom
    {
        /// <summary>
        /// Only passes env to ClosureAtom, which keeps it as this.env; apply uses that environment
        /// when binding the arguments.
        /// </summary>
        public VBScript_Global_GlobalObj_Join(Environment env) : base(env)
        {
            // empty constructor
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds the incoming args against the pattern named by xxxx.z1521 in the closure's own
            // environment. This produces the environment in which z12671 looks that same name up
            // again.
            env = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, this.env);
            // globals is passed through unchanged to every nested apply call.
            return z12671(env, globals);
        }

        /// <summary>
        /// Chooses among the three matchers by order: z12699 first, then z12707, then z12711.
        /// z12707 and z12711 both accept an m526 form with exactly two arguments. So a form whose
        /// second argument equals xxxxx.z12705 is taken by z12707 before z12711 is tried, unless
        /// z12699 has already matched. For example, (m526 a (m1380)) matches z12699 and takes the
        /// first branch.
        /// </summary>
        public Flowable z12671(Environment env, Globals globals)
        {
            // The matchers work on the head of the value bound to z1521, not on that value itself.
            Sexp head = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
            Flowable acc = null;
            // Every matcher starts from the empty PairFrame.nil, so the only bindings visible in a
            // result come from the pattern that matched.
            Frame cframe = PairFrame.nil;
            // Matchers signal failure by returning the KStream.theEmptyStream instance, so the
            // test is a reference comparison against it.
            if (!((acc = z12699(head, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // Only the head of the result stream is used; later frames, including any deferred
                // in a promise, are not read here.
                env = env.adjoin((Frame)acc.getHead());
                // Builds a three-element argument list for m892. The first element is z1789
                // applied to (z1789 applied to (z115 of m1436, z115 of m1020), z115 of m2704). The
                // second is xxxxx.m2584. The third is m546 applied to (m2054 applied to (z1765
                // applied to nil), the value bound to m2296). Each one-element list such as m1436
                // is created on first use and cached in its xxxxx field, so later calls reuse the
                // same Compound.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11435, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11019, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12703, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2584.crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            else
            {
                // Reached only when z12699 produced no frame.
                if (!((acc = z12707(head, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    env = env.adjoin((Frame)acc.getHead());
                    // Same shape as the first branch, with two differences. The inner z115 call
                    // uses the cached list in z12709 instead of m2704. The argument list for m892
                    // has only two elements: there is no xxxxx.m2584 entry, just the m546 call
                    // over m2054 and the m2296 binding.
                    return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11435, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11019, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12709 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12709 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12709 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2708, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                }
                else
                {
                    // Reached only when neither z12699 nor z12707 matched; this matcher also binds
                    // the second argument to z12295.
                    if (!((acc = z12711(head, cframe, env, globals)) == KStream.theEmptyStream))
                    {
                        env = env.adjoin((Frame)acc.getHead());
                        // Uses m2704 like the first branch, and the m892 argument list again has
                        // three elements. The middle one is m546 applied to (z1765 applied to nil,
                        // the value bound to z12295) instead of xxxxx.m2584. The last is the same
                        // m546 call over m2054 and m2296.
                        return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1436 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11435, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1020 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11019, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2704 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12703, (Compound)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2054).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                    }
                    else
                    {
                        // When no matcher yields a frame, m2712 is still called with a fresh empty
                        // frame, but both outcomes of the conditional are Compound.nil, so the
                        // result is Compound.nil.
                        return (acc = m2712(head, PairFrame.nil, env, globals)) == KStream.theEmptyStream ? Compound.nil : Compound.nil;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the frame it is given without inspecting expr.
        /// </summary>
        public Flowable m2712(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Accepts only an m526 form and hands its argument list to m2710.
        /// </summary>
        public Flowable z12711(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a Compound whose cdr holds the form's arguments;
            // null means the functor did not match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return m2710(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m2710(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (m526 a b) the frame gets m2296 = a and z12295 =
            // b, while (m526 a) or (m526 a b c) yield the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an m526 form whose second argument equals xxxxx.z12705; the returned frame binds
        /// only m2296.
        /// </summary>
        public Flowable z12707(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return m2706(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m2706(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, as in m2710.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, exp.car));
                exp = exp.cdr;
                // equalp compares structurally, so the second argument must equal xxxxx.z12705. On
                // a mismatch the m2296 binding added above goes nowhere, because the empty stream
                // is returned instead of the frame.
                if (!(exp.car.equalp(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12705)))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Combines two alternatives. m2680 is evaluated at once, while the m2698 alternative is
        /// wrapped in a GenericPromise with label 4. That promise runs only when call(4, ...) is
        /// invoked for it while the interleaved stream is read.
        /// </summary>
        public Flowable z12699(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame fa = cframe;
            Flowable facc = null;
            facc = m2680(exp, cframe, env, globals);
            // fa holds the incoming frame, so the deferred alternative starts from the same empty
            // frame rather than from any binding made by m2680.
            return facc.interleave(new GenericPromise(this, 4, new object[] { exp, fa, env, globals }));
        }

        /// <summary>
        /// Entry for label 4: runs the deferred second alternative of z12699.
        /// </summary>
        public Flowable m2702(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m2698(exp, cframe, env, globals);
        }

        /// <summary>
        /// Second alternative: accepts an m538 form and passes its argument list to z12697.
        /// </summary>
        public Flowable m2698(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) != null)
            {
                return z12697(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Expects at least two arguments: the first is skipped without any check, and the second
        /// must match z12691. For (m538 p (m526 x) q r) the frame binds m2296 = x, and q, r are
        /// then handed on via label 3. A form with zero or one argument yields the empty stream.
        /// </summary>
        public Flowable z12697(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                // Each frame from z12691 is fed through flatmap into a GenericInternalFunction
                // with label 3, carrying the arguments after the second one.
                return z12691(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts m2696 with iseg set to the same list; iseg is only carried along into later
        /// continuations.
        /// </summary>
        public Flowable m2682(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return m2696(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list, threading the frame through z12693 for each element. While results are
        /// singletons it stays in the loop. A multi-frame result is handed to flatmap with label 2,
        /// so each frame resumes the walk on the remaining elements.
        /// </summary>
        public Flowable m2696(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable facc = null;
            Frame fa = cframe;
            while (exp != Compound.nil)
            {
                // z12693 returns the frame it receives, so each element is accepted here.
                if (!((facc = z12693(exp.car, fa, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (facc.isSingletonStream())
                    {
                        fa = (Frame)facc.getHead();
                    }
                    else
                    {
                        return facc.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // On a failed element exp is not nil, so m2694 returns the empty stream.
                    return m2694(exp, cframe, env, globals);
                }
            }
            // After the loop exp is nil, so m2694 returns cframe. z12693 adds no bindings, so
            // cframe carries the same bindings as fa.
            return m2694(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any element, returning the incoming frame unchanged.
        /// </summary>
        public Flowable z12693(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only at the end of the list: a nil list gives back the frame, and anything left
        /// over gives the empty stream.
        /// </summary>
        public Flowable m2694(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the m526 form inside an m538 form. It has the same shape as m2680 but continues
        /// through z12689 and label 1.
        /// </summary>
        public Flowable z12691(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return m2690(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one argument. The first is bound to m2296, and the rest must each be a
        /// bare m1380 form; (m526) with no arguments fails.
        /// </summary>
        public Flowable m2690(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return z12689(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same loop as m2696, but each element must pass m2684; a multi-frame result resumes
        /// through label 1.
        /// </summary>
        public Flowable z12689(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable facc = null;
            Frame fa = cframe;
            while (exp != Compound.nil)
            {
                if (!((facc = m2684(exp.car, fa, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (facc.isSingletonStream())
                    {
                        fa = (Frame)facc.getHead();
                    }
                    else
                    {
                        return facc.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // Any element that is not a bare m1380 form stops the match, because exp is
                    // non-nil here and z12685 yields the empty stream. For example, (m526 x
                    // (m1380) y) fails at y.
                    return z12685(exp, cframe, env, globals);
                }
            }
            return z12685(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates to z12687, the m1380 check.
        /// </summary>
        public Flowable m2684(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return z12687(exp, cframe, env, globals);
        }

        /// <summary>
        /// End-of-list check for z12689: nil gives back the frame, a leftover element gives the
        /// empty stream.
        /// </summary>
        public Flowable z12685(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts an m1380 form and, through m2686, requires that it has no arguments: (m1380)
        /// passes, (m1380 z) does not.
        /// </summary>
        public Flowable z12687(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null)
            {
                return m2686(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m2686(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of z12699: an m526 form with at least one argument whose remaining
        /// arguments are each a bare m1380 form. Examples are (m526 x) or (m526 x (m1380) (m1380));
        /// both bind m2296 = x.
        /// </summary>
        public Flowable m2680(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return z12679(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument to m2296 and passes the rest to m2678, with iseg pointing at
        /// that rest; an argument-less form fails.
        /// </summary>
        public Flowable z12679(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return m2678(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Threads the frame across the remaining arguments through z12673. Singleton results stay
        /// in the loop, and multi-frame results resume through flatmap with label 0.
        /// </summary>
        public Flowable m2678(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable facc = null;
            Frame fa = cframe;
            while (exp != Compound.nil)
            {
                if (!((facc = z12673(exp.car, fa, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (facc.isSingletonStream())
                    {
                        fa = (Frame)facc.getHead();
                    }
                    else
                    {
                        return facc.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // A failing element leaves exp non-nil, so m2674 yields the empty stream.
                    return m2674(exp, cframe, env, globals);
                }
            }
            // Reached with exp nil, so the frame passed into this call is returned.
            return m2674(exp, cframe, env, globals);
        }

        public Flowable z12673(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m2676(exp, cframe, env, globals);
        }

        public Flowable m2674(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks for the m1380 functor, then z12675 requires that the form has no arguments.
        /// </summary>
        public Flowable m2676(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null)
            {
                return z12675(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An m1380 form with any arguments is rejected here.
        /// </summary>
        public Flowable z12675(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resumes the deferred work created by the promise and the flatmap continuations above.
        /// Labels 0 to 3 receive the next frame as arg and rebuild the rest of their call from
        /// state, in the order it was packed. Label 4 ignores arg and takes all four values from
        /// state. Any other label leaves acc null, and null is returned.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable acc = null;
            switch (label)
            {
                // From z12699: state holds the expression, the original frame, env and globals.
                case 4:
                    acc = m2702((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // From z12697: state holds the arguments after the second one, env and globals;
                // arg is a frame from z12691.
                case 3:
                    acc = m2682((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // From m2696: state holds the elements not yet walked and iseg; arg is one frame
                // of a multi-frame result.
                case 2:
                    acc = m2696((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // From z12689: same packing as label 2, resuming the bare m1380 checks inside an
                // m538 form.
                case 1:
                    acc = z12689((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                // From m2678: same packing, resuming the bare m1380 checks of the first
                // alternative.
                case 0:
                    acc = m2678((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return acc;
        }
    }
}

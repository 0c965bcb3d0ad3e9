/*
 * Rewrites the value bound under z1521 by matching it against three patterns in turn and building
 * a new expression from the first pattern that fits; if none fits, the result is Compound.nil.
 * apply binds its arguments with MUtils.mmpat and passes the resulting environment to m1794, which
 * tries the clauses in order. Each matcher signals failure by returning KStream.theEmptyStream,
 * which callers compare by reference. Matchers that can yield several frames return lazy streams
 * and continue them through flatmap and interleave, using GenericInternalFunction or
 * GenericPromise objects whose integer labels come back through call. Each label in call must
 * therefore stay in step with the constructor call that uses it.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A ClosureAtom applied like a function: apply gets the argument list, and matching runs
    /// against this.env, the environment given to the constructor.
    /// </summary>
    [System.Serializable]
    public class VBScript_Global_GlobalObj_DateAdd : ClosureAtom
    {

        /// <summary>
        /// Hands env to the base class; apply later matches against it as this.env.
        /// </summary>
        public VBScript_Global_GlobalObj_DateAdd(Environment env) : base(env) { }
        /// <summary>
        /// Matches args against the pattern z1521 in this.env with MUtils.mmpat, then delegates to
        /// m1794 with the resulting Environment. The exp parameter is not read here.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The cast assumes mmpat yields an Environment; m1794 reads z1521 back out of it.
            env = (Environment)MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, this.env);
            return m1794(env, globals);
        }

        /// <summary>
        /// Tries four clauses in a fixed order and returns the output of the first whose matcher
        /// gives a non-empty result. Only the head Frame of that result is used, so any further
        /// matches a stream could yield are dropped. Order matters: the third clause accepts any
        /// three-argument m526 form, so moving it earlier would shadow the m526 cases of the first
        /// two clauses.
        /// </summary>
        public Flowable m1794(Environment env, Globals globals)
        {
            // Takes the head of the value bound to z1521; every clause inspects this one
            // expression.
            Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
            Flowable _Output = null;
            // Every clause starts from PairFrame.nil, so bindings from a failed clause never carry
            // over into the next one.
            Frame cframe = PairFrame.nil;
            // Clause one matches either a direct m526 form whose first argument equals z11795, or
            // such a form nested as the second argument of an m538 form; both paths bind z1771 and
            // z11495.
            if ((_Output = z11809(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the head frame makes z1771 and z11495 visible to the lookups that
                // build the output.
                env = env.adjoin((Frame) _Output.getHead());
                // Builds m892(z1789(m546(z1691(), z11495), z115(m1814)), m546(z1675(), z1771)),
                // where z1691 and z1675 are called with no arguments and crossCons joins each
                // result onto its argument list. For example, with z11495 bound to A and z1771 to
                // B, the last argument is m546 applied to z1675() and B. m1814 is a one-element
                // Compound of z11813 built on first use and stored in xxxxx; later calls reuse
                // that instance.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1814 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1814 : priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1814 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11813, (Compound)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1675).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1771).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }

            else if ((_Output = m1866(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause two matches an m526 form with exactly three arguments: first a
                // one-character StringAtom accepted by m1856, which binds z11819, then two
                // arguments bound to z1771 and z11495.
                env = env.adjoin((Frame) _Output.getHead());
                // Same shape as clause one, except that z115 receives the bound z11819 instead of
                // the cached m1814. The matched character therefore decides that argument.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1675).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1771).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)),(Flowable)null, globals);
            }

            else if ((_Output = m1870(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Clause three matches any m526 form with exactly three arguments, bound in order
                // to z11867, m1868 and z11495. It runs only after the first two clauses have
                // failed.
                env = env.adjoin((Frame) _Output.getHead());
                // Builds z1437(z115(m1872), m546(z1765(), z11867), m546(z1675(), m1868),
                // m546(z1691(), z11495)), a four-argument call. m1872 is created once and cached
                // in xxxxx, in the same way as m1814.
                return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115).apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1872 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1872 : priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1872 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11871, (Compound)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1675).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1868).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
            }

            else if ((_Output = z11873(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z11873 hands back the frame it was given without inspecting exp, so this clause
                // acts as the fallback and yields Compound.nil.
                return Compound.nil;
            }

            else
            {
                // Gives the same Compound.nil as the fallback clause, so a caller cannot tell
                // these two outcomes apart.
                _Output = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Accepts any expression without looking at it and returns cframe unchanged.
        /// </summary>
        public Flowable z11873(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Checks for a form with functor m526 using WfeHelper.wfeFunctorCheckExpression, where a
        /// null result means no match, then passes the argument list (the cdr) to z11869.
        /// </summary>
        public Flowable m1870(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return z11869(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three arguments and binds them by position: arguments (p q r) give
        /// z11867=p, m1868=q and z11495=r. Any other length fails with the empty stream.
        /// </summary>
        public Flowable z11869(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867,(Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1868,(Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495,(Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor check as m1870, but the arguments go to z11865, which splits off the first
        /// one for the character match.
        /// </summary>
        public Flowable m1866(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return z11865(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Fails on an empty argument list. Otherwise it matches the first argument with m1864, and
        /// for each frame that match produces, label 17 in call matches the remaining arguments
        /// with z11815.
        /// </summary>
        public Flowable z11865(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable _2 = m1864((Sexp)exp.car, cframe, env, globals);
                // The state array carries exp.cdr, env and globals so the continuation can run
                // later on each frame.
                return _2.flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two remaining arguments, bound in order to z1771 and z11495 on top of
        /// the frame from the character match. Clause two therefore needs three arguments in total.
        /// </summary>
        public Flowable z11815(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1771,(Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495,(Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a StringAtom and turns it into a character list; any other atom or a
        /// compound fails.
        /// </summary>
        public Flowable m1864(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return z11863((Compound)((StringAtom)exp).toCharList(), cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one element: the list is non-nil and its cdr is nil. A one-character
        /// string passes, while an empty or two-character string fails.
        /// </summary>
        public Flowable z11863(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return m1856((Sexp)exp.car, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries five single-character alternatives against the character. z11821 runs first;
        /// promises 16, 15, 14 and 13 then lead to z11829, z11837, m1844 and m1852. interleave
        /// merges their results, and the promises delay each later alternative until the stream
        /// needs it.
        /// </summary>
        public Flowable m1856(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // _0 keeps the incoming frame, so each deferred alternative starts from the same
            // bindings.
            Frame _0 = cframe;
            Flowable _1 = null;
            _1 = z11821(exp, cframe, env, globals);
            return _1.interleave(new GenericPromise(this, 16, new object[] { exp, _0, env, globals }));
        }
        /// <summary>
        /// Wrapper reached through label 13; it runs the last alternative, m1852.
        /// </summary>
        public Flowable m1862(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1852(exp, cframe, env, globals);
        }
        /// <summary>
        /// Wrapper reached through label 14; it runs m1844.
        /// </summary>
        public Flowable z11861(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1844(exp, cframe, env, globals);
        }
        /// <summary>
        /// Wrapper reached through label 15; it runs z11837.
        /// </summary>
        public Flowable m1860(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return z11837(exp, cframe, env, globals);
        }
        /// <summary>
        /// Wrapper reached through label 16; it runs z11829.
        /// </summary>
        public Flowable z11859(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return z11829(exp, cframe, env, globals);
        }
        /// <summary>
        /// Fails unless the character is equalp to m1848. On success it continues over cframe with
        /// label 12, which leads to m1850 and binds z11819 from the stream z11851.
        /// </summary>
        public Flowable m1852(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable _Output = null;
            if (!exp.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1848))
            {
                return KStream.theEmptyStream;
            }

            _Output = cframe;
            return _Output.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 12 target; the character has already been checked, so only the frame is passed on.
        /// </summary>
        public Flowable z11855(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1850(cframe, env, globals);
        }
        /// <summary>
        /// Adjoins cframe to env, then flatmaps the stream in xxxxx.z11851 through label 11, so
        /// each element of that stream yields its own frame with z11819 bound to it. If z11851 were
        /// empty, this alternative would fail even though the character matched.
        /// </summary>
        public Flowable m1850(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11851.flatmap(new GenericInternalFunction(this, 11, new object[] { cframe, env, globals }));
        }
        /// <summary>
        /// Label 11 target: binds z11819 to one element of z11851 on the frame saved in state.
        /// </summary>
        public Flowable z11849(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819,(Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Same pattern as m1852 with the constant m452; it continues through labels 10 and 9 to
        /// bind z11819 from z11843.
        /// </summary>
        public Flowable m1844(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable _Output = null;
            if (!exp.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m452))
            {
                return KStream.theEmptyStream;
            }

            _Output = cframe;
            return _Output.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 10 target; forwards the frame to m1842.
        /// </summary>
        public Flowable z11847(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1842(cframe, env, globals);
        }
        /// <summary>
        /// Works like m1850, but the values for z11819 come from the stream z11843.
        /// </summary>
        public Flowable m1842(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11843.flatmap(new GenericInternalFunction(this, 9, new object[] { cframe, env, globals }));
        }
        /// <summary>
        /// Label 9 target: binds z11819 to one element of z11843.
        /// </summary>
        public Flowable z11841(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819,(Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Same pattern as m1852 with the constant z11833; it continues through labels 8 and 7 to
        /// bind z11819 from m1836.
        /// </summary>
        public Flowable z11837(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable _Output = null;
            if (!exp.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11833))
            {
                return KStream.theEmptyStream;
            }

            _Output = cframe;
            return _Output.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 8 target; forwards the frame to z11835.
        /// </summary>
        public Flowable m1840(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return z11835(cframe, env, globals);
        }
        /// <summary>
        /// Works like m1850, but the values for z11819 come from the stream m1836.
        /// </summary>
        public Flowable z11835(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1836.flatmap(new GenericInternalFunction(this, 7, new object[] { cframe, env, globals }));
        }
        /// <summary>
        /// Label 7 target: binds z11819 to one element of m1836.
        /// </summary>
        public Flowable m1834(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819,(Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Same pattern as m1852 with the constant z11825; it continues through labels 6 and 5 to
        /// bind z11819 from m1828.
        /// </summary>
        public Flowable z11829(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable _Output = null;
            if (!exp.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11825))
            {
                return KStream.theEmptyStream;
            }

            _Output = cframe;
            return _Output.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 6 target; forwards the frame to z11827.
        /// </summary>
        public Flowable m1832(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return z11827(cframe, env, globals);
        }
        /// <summary>
        /// Works like m1850, but the values for z11819 come from the stream m1828.
        /// </summary>
        public Flowable z11827(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1828.flatmap(new GenericInternalFunction(this, 5, new object[] { cframe, env, globals }));
        }
        /// <summary>
        /// Label 5 target: binds z11819 to one element of m1828.
        /// </summary>
        public Flowable m1826(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819,(Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The first alternative tried by m1856. It checks equality with m1816, then continues
        /// through labels 4 and 3 to bind z11819 from m1820.
        /// </summary>
        public Flowable z11821(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable _Output = null;
            if (!exp.equalp((Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1816))
            {
                return KStream.theEmptyStream;
            }

            _Output = cframe;
            return _Output.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Label 4 target; forwards the frame to m1818.
        /// </summary>
        public Flowable m1824(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1818(cframe, env, globals);
        }
        /// <summary>
        /// Works like m1850, but the values for z11819 come from the stream m1820.
        /// </summary>
        public Flowable m1818(Frame cframe, Environment env, Globals globals)
        {
            env = env.adjoin(cframe);
            return priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1820.flatmap(new GenericInternalFunction(this, 3, new object[] { cframe, env, globals }));
        }
        /// <summary>
        /// Label 3 target: binds z11819 to one element of m1820.
        /// </summary>
        public Flowable z11817(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11819,(Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Matcher for clause one. It interleaves the direct form matched by z11797 with the nested
        /// m538 form, which is tried lazily through promise label 2 and m1812. Both paths bind
        /// z1771 and z11495, so m1794 handles either result the same way.
        /// </summary>
        public Flowable z11809(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame _0 = cframe;
            Flowable _1 = null;
            _1 = z11797(exp, cframe, env, globals);
            return _1.interleave(new GenericPromise(this, 2, new object[] { exp, _0, env, globals }));
        }
        /// <summary>
        /// Label 2 target; wraps m1808.
        /// </summary>
        public Flowable m1812(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m1808(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks for a form with functor m538 and passes its arguments to z11807.
        /// </summary>
        public Flowable m1808(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) != null)
            {
                return z11807(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument of the m538 form must be present but is skipped without being
        /// matched. The second must satisfy z11801, and everything after it goes to z11799 through
        /// label 1. For example, arguments (x F y z) succeed whenever F is a matching m526 form,
        /// whatever x, y and z are. Fewer than two arguments fail.
        /// </summary>
        public Flowable z11807(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }

            else
            {
                return KStream.theEmptyStream;
            }

            if (exp != Compound.nil)
            {
                Flowable _1 = z11801((Sexp)exp.car, cframe, env, globals);
                return _1.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs m1806 over the trailing arguments and passes the same list again as iseg.
        /// </summary>
        public Flowable z11799(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return m1806(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list, matching each element with z11803 against the frame built so far, and
        /// loops in place while each step yields a single frame. When a step yields several frames,
        /// the rest of the walk continues per frame through label 0. A failing element leads to
        /// m1804 with a non-empty list, which fails. Since z11803 accepts anything, any trailing
        /// list, including an empty one, ends by returning cframe.
        /// </summary>
        public Flowable m1806(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable _0 = null;
            for (Frame _1 = cframe; exp != Compound.nil; )
            {
                if ((_0 = z11803((Sexp)exp.car, _1, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (_0.isSingletonStream())
                    {
                        _1 = (Frame) _0.getHead();
                    }

                    else
                    {
                        return _0.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }

                else
                {
                    return m1804(exp, cframe, env, globals);
                }
            }

            return m1804(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element and adds no binding.
        /// </summary>
        public Flowable z11803(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds with cframe only when the whole list has been consumed; a non-empty remainder
        /// fails.
        /// </summary>
        public Flowable m1804(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Same functor check as z11797, applied to the form nested inside m538.
        /// </summary>
        public Flowable z11801(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return m1800(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same rules as m1796: exactly three arguments, the first equalp to z11795, and the next
        /// two bound to z1771 and z11495.
        /// </summary>
        public Flowable m1800(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                if (((Sexp)exp.car).equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11795))
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1771,(Flowable) exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495,(Flowable) exp.car));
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
        /// Checks for a form with functor m526 and passes its arguments to m1796.
        /// </summary>
        public Flowable z11797(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null)
            {
                return m1796(((Compound)exp).cdr, cframe, env, globals);
            }

            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three arguments, with the first equalp to z11795; the first is only
        /// compared, not bound. For example, (z11795 a b) binds z1771=a and z11495=b, while (z11795
        /// a) or (other a b) fails.
        /// </summary>
        public Flowable m1796(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                if (((Sexp)exp.car).equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11795))
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1771,(Flowable) exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495,(Flowable) exp.car));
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
        /// Resumes a deferred step by label. For labels 17, 12, 10, 8, 6, 4, 1 and 0, arg is the
        /// Frame being extended. For labels 11, 9, 7, 5 and 3, arg is an element of a constant
        /// stream and the frame comes from state[0]. For promise labels 16 to 13 and 2, arg is not
        /// read. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable AGHresult = null;
            switch (label)
            {
                // Continues z11865: matches the remaining arguments on the frame from the
                // character match.
                case 17:
                    {
                        AGHresult = z11815((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                // Promise chain for m1856: labels 16, 15 and 14 each run one alternative and
                // interleave it with a promise for the next, and 13 runs the last with no further
                // promise. The same four state values are passed along, so every alternative sees
                // the original character and frame.
                case 16:
                    {
                        Flowable _StateVariable2 = z11859((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        AGHresult = _StateVariable2.interleave(new GenericPromise(this, 15, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                        break;
                    }

                case 15:
                    {
                        Flowable _StateVariable4 = m1860((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        AGHresult = _StateVariable4.interleave(new GenericPromise(this, 14, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                        break;
                    }

                case 14:
                    {
                        Flowable _StateVariable6 = z11861((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        AGHresult = _StateVariable6.interleave(new GenericPromise(this, 13, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                        break;
                    }

                case 13:
                    {
                        AGHresult = m1862((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        break;
                    }

                case 12:
                    {
                        AGHresult = z11855((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 11:
                    {
                        AGHresult = z11849((Sexp) arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 10:
                    {
                        AGHresult = z11847((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 9:
                    {
                        AGHresult = z11841((Sexp) arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 8:
                    {
                        AGHresult = m1840((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 7:
                    {
                        AGHresult = m1834((Sexp) arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 6:
                    {
                        AGHresult = m1832((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 5:
                    {
                        AGHresult = m1826((Sexp) arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 4:
                    {
                        AGHresult = m1824((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                case 3:
                    {
                        AGHresult = z11817((Sexp) arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                // Deferred second half of z11809's interleave: the m538 form.
                case 2:
                    {
                        AGHresult = m1812((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        break;
                    }

                // Continues z11807 with the arguments after the nested m526 form.
                case 1:
                    {
                        AGHresult = z11799((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    }

                // Continues m1806 for one frame out of a step that yielded several; state[1]
                // carries iseg through.
                case 0:
                    {
                        AGHresult = m1806((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                        break;
                    }
            }

            return AGHresult;
        }
    }
}

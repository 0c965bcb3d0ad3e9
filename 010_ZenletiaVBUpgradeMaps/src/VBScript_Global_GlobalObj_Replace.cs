/*
 * Builds a result from one input expression by trying six pattern alternatives in a fixed order
 * and using the first that matches. apply binds the call's arguments into an environment, and
 * z12717 takes the head of the value bound to z1521 and passes it to each top-level matcher in
 * turn. A matcher returns KStream.theEmptyStream on failure or a stream of binding frames; on
 * success the head frame is adjoined to the environment, and functions looked up there assemble
 * the output. Nested matchers chain through flatmap and interleave and resume through numbered
 * labels that call dispatches, while ifmethod supplies the conditional pieces of the first
 * alternative. Small one-element argument lists are built once and cached in shared fields.
 */
#pragma warning disable 0219

namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// A closure with no fields of its own: it depends on the environment handed to the ClosureAtom
    /// base, which apply uses as the scope for argument binding. Stream continuations re-enter the
    /// instance through call, and the conditional builders of the first alternative re-enter it
    /// through ifmethod, so both overrides must keep their label numbers in step with the
    /// constructors that create them.
    /// </summary>
    [Serializable]
    public class VBScript_Global_GlobalObj_Replace: ClosureAtom
    {
        /// <summary>
        /// The environment passed here is kept by the base class and read back as this.env in
        /// apply, so every pattern binding and every function lookup in this class starts from it.
        /// </summary>
        public VBScript_Global_GlobalObj_Replace(Environment env): base(env)
        {		
        }
	
        /// <summary>
        /// Binds the incoming argument list against the z1521 pattern with MUtils.mmpat, starting
        /// from the closure's own env, and hands the resulting environment to z12717. globals is
        /// passed down unchanged, so every function applied while building the result sees the same
        /// globals object.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {	      
            Environment env = null;
            // The cast requires mmpat to produce an Environment. The value bound to z1521 in that
            // environment is the one z12717 reads before any matcher runs.
            env =(Environment) MUtils.mmpat(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, (Sexp) args, this.env) ;
            return z12717(env, globals);
        }
	
        /// <summary>
        /// Tries six matchers in a fixed order and returns the result built for the first one whose
        /// stream is not KStream.theEmptyStream, or Compound.nil when none matches. Every matcher
        /// is handed the same starting frame, PairFrame.nil. Order decides overlaps: m526(x, "c",
        /// "d") with a non-string x fails the first matcher at its second argument, while m526(k,
        /// "c", "d") with one-character strings satisfies both m2802 and m2820, and only the m2802
        /// branch runs.
        /// </summary>
        public Flowable z12717(Environment env, Globals globals)
        {
            // tmp0 is the head of the value bound to z1521. All six matchers below test this one
            // expression, and none of them sees the rest of that value.
            Sexp tmp0 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
            Flowable tmp1 = null;
            Frame cframe = PairFrame.nil;
           // Reference comparison with KStream.theEmptyStream is the failure test used throughout
           // this class. On success only the head frame of the stream is used, so any further
           // solutions the matcher could produce are dropped.
           if ((object) (tmp1 = (Flowable) m2802(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                // Adjoining the matched frame makes the pattern variables (m2296, z12729, m2744
                // and the others) visible to lookupVariable in the builder code that follows.
                env = env.adjoin((Frame) tmp1.getHead());
                Flowable tmp2 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                Flowable tmp3 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                // m546 is applied to a two-element list: the result of calling z1765 with no
                // arguments, and the m2296 binding. The same m546-over-z1765() shape converts each
                // bound argument in the later branches as well.
                Flowable tmp4 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons(Compound.nil)), null, globals);
                Flowable tmp5 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                Compound tmp6;
               // The one-element list holding m2806 is built only when xxxxx.z12807 is still null,
               // and it is then stored there. Later calls, and every other branch that tests this
               // field, reuse that single list object instead of allocating a new one.
               if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 != null) tmp6 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807; else {
                   tmp6 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2806, Compound.nil);
                   Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 = tmp6;
                }
                // The output is m892 applied to three items. The first is z1789 applied to the
                // converted m2296 value and z115's value for the cached list. The other two come
                // from z11163 applied to z12729 and to m2744, each paired with m2810, and each
                // result is flatmapped through an ifinternalfunction whose labels (162/161 and
                // 164/163) are served by ifmethod.
                return (Flowable) tmp2.apply(tmp3.apply(tmp4.crossCons(tmp5.apply(tmp6, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729).crossCons(((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2810).crossCons(Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(162, 161, this, env, globals)).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744).crossCons(((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2810).crossCons(Compound.nil)), null, globals).flatmap((InternalFunction)new ifinternalfunction(164, 163, this, env, globals)).crossCons(Compound.nil))), null, globals);
            }
           else {
               // Second alternative: exactly three leading arguments, followed only by
               // zero-argument m1380 forms. Its output starts with the same z1789 group as the
               // first branch, then converts z12295 and m2818 directly with m546 over z1765(),
               // without the z11163 steps.
               if ((object) (tmp1 = (Flowable) m2820(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                    env = env.adjoin((Frame) tmp1.getHead());
                    Flowable tmp7 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                    Flowable tmp8 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                    Flowable tmp9 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons(Compound.nil)), null, globals);
                    Flowable tmp10 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                    Compound tmp11;
                   if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 != null) tmp11 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807; else {
                       tmp11 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2806, Compound.nil);
                       Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 = tmp11;
                    }
                    // Unlike the first branch, all three items are plain conversions, so this
                    // result has no ifinternalfunction and no dependency on ifmethod.
                    return (Flowable) tmp7.apply(tmp8.apply(tmp9.crossCons(tmp10.apply(tmp11, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
               }
               else {
                   // Third alternative: four leading arguments, then an optional z12823(z12043)
                   // form, then zero-argument m1380 forms. With three arguments it fails, and the
                   // later alternatives get a chance.
                   if ((object) (tmp1 = (Flowable) z12837(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                        env = env.adjoin((Frame) tmp1.getHead());
                        Flowable tmp12 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                        Flowable tmp13 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                        // tmp14 and tmp15 look up the same functions as tmp12 and tmp13. They are
                        // used for the inner m892 value tmp19, which the outer call then wraps.
                        Flowable tmp14 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                        Flowable tmp15 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
                        Flowable tmp16 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons(Compound.nil)), null, globals);
                        Flowable tmp17 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                        Compound tmp18;
                       // A second cache, xxxxx.z12839, holds the one-element list of m2838. Only
                       // this branch reads or fills it.
                       if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12839 != null) tmp18 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12839; else {
                           tmp18 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2838, Compound.nil);
                           Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12839 = tmp18;
                        }
                        // tmp19 is a complete m892 value built in two parts. The first is z1789
                        // over the converted m2296 value and z115 of the m2838 list. The second is
                        // m2840 applied to m2080 of the pair [m546(z1573(), z12835), z12043], so
                        // the fourth argument is converted through z1573 rather than z1765.
                        Flowable tmp19 = tmp14.apply(tmp15.apply(tmp16.crossCons(tmp17.apply(tmp18, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2840).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2080).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1573).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12835).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                        Flowable tmp20 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                        Compound tmp21;
                       if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 != null) tmp21 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807; else {
                           tmp21 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2806, Compound.nil);
                           Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12807 = tmp21;
                        }
                        // The outer call wraps tmp19 again with z1789 and z115 of the m2806 list,
                        // then appends the z12295 and m2818 conversions. The m2296 argument
                        // therefore ends up nested two levels deep in the output.
                        return (Flowable) tmp12.apply(tmp13.apply(tmp19.crossCons(tmp20.apply(tmp21, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
                   }
                   else {
                       // Fourth alternative: a first argument, then two string arguments that pass
                       // the same one-character or two-character checks as the first branch, then
                       // any remaining arguments, even none, captured as a segment in z1683.
                       if ((object) (tmp1 = (Flowable) z12869(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                            env = env.adjoin((Frame) tmp1.getHead());
                            Flowable tmp22 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                            Flowable tmp23 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                            Compound tmp24;
                           if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 != null) tmp24 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871; else {
                               tmp24 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2870, Compound.nil);
                               Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 = tmp24;
                            }
                            // The output starts with z115 of the m2870 list rather than a z1789
                            // group. It then lists the m2296, z12729 and m2744 conversions, and
                            // ends with m834 applied to the z1683 segment. That last result is
                            // attached with crossAppend as the tail of the list, so its elements
                            // are spliced in rather than nested as one element.
                            return (Flowable) tmp22.apply(tmp23.apply(tmp24, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1683).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))))), null, globals);
                       }
                       else {
                           // Fifth alternative: exactly six arguments, each bound to its own
                           // variable by m2874.
                           if ((object) (tmp1 = (Flowable) z12875(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                                env = env.adjoin((Frame) tmp1.getHead());
                                Flowable tmp25 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
                                Flowable tmp26 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                                Compound tmp27;
                               if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 != null) tmp27 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871; else {
                                   tmp27 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2870, Compound.nil);
                                   Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 = tmp27;
                                }
                                // The same z115-of-m2870 head as the fourth branch. Here it is
                                // computed up front into tmp28 together with the other pieces,
                                // before the final m892 call.
                                Flowable tmp28 = tmp26.apply(tmp27, null, globals);
                                Flowable tmp29 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296).crossCons(Compound.nil)), null, globals);
                                Flowable tmp30 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295).crossCons(Compound.nil)), null, globals);
                                Flowable tmp31 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818).crossCons(Compound.nil)), null, globals);
                                // The fourth and fifth arguments are converted with m598() as the
                                // first element given to m546, where the first three use z1765().
                                Flowable tmp32 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m598).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12835).crossCons(Compound.nil)), null, globals);
                                Flowable tmp33 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m598).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2872).crossCons(Compound.nil)), null, globals);
                                Flowable tmp34 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546);
                                Flowable tmp180 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967);
                                Compound tmp35;
                               // The m2664 list is cached in xxxxx.z12665 on first use, like the
                               // other one-element lists. Only this branch touches that field.
                               if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12665 != null) tmp35 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12665; else {
                                   tmp35 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2664, Compound.nil);
                                   Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12665 = tmp35;
                                }
                                // m892 receives seven elements in order: the z115 head, five m546
                                // conversions, and one m546 value whose list pairs z1967's result
                                // for the m2664 list with z12873. The sixth argument is therefore
                                // the only one not combined with z1765 or m598.
                                return (Flowable) tmp25.apply(tmp28.crossCons(tmp29.crossCons(tmp30.crossCons(tmp31.crossCons(tmp32.crossCons(tmp33.crossCons(tmp34.apply(tmp180.apply(tmp35, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12873).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))))))), null, globals);
                           }
                           else {
                               // Last alternative: any form that passes the m526 functor check,
                               // with its whole argument list bound as the m928 segment. The
                               // output is z1437 applied to z115 of the m2870 list, followed by
                               // the spliced elements of m834's result for that segment.
                               if ((object) (tmp1 = (Flowable) m2878(tmp0, cframe, env, globals)) != (object) KStream.theEmptyStream) {
                                    env = env.adjoin((Frame) tmp1.getHead());
                                    Flowable tmp36 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
                                    Flowable tmp37 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
                                    Compound tmp38;
                                   if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 != null) tmp38 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871; else {
                                       tmp38 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2870, Compound.nil);
                                       Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12871 = tmp38;
                                    }
                                    return (Flowable) tmp36.apply(tmp37.apply(tmp38, null, globals).crossCons(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m928).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
                               }
                               else {
                                   // Every alternative failed. The method returns the empty list
                                   // Compound.nil, not KStream.theEmptyStream.
                                   tmp1 = PairFrame.nil;
                                   return (Flowable) Compound.nil;
                               }
                           }
                       }
                   }
               }
           }
        }
	
        /// <summary>
        /// Succeeds for every expression that passes the m526 functor check, because m2876 never
        /// fails. This matcher therefore has to stay last in z12717; placed earlier, it would
        /// shadow the five narrower patterns.
        /// </summary>
        public Flowable m2878(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) z12877(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Starts the segment binding with the argument list serving both as the remaining input
        /// and as iseg.
        /// </summary>
        public Flowable z12877(Compound exp, Frame cframe, Environment env, Globals globals)
        {return m2876(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Wraps the argument list in a SegmentAtom that runs from exp to Compound.nil and binds it
        /// to m928. For m526(a, b) this gives m928 = segment (a b); for m526() it gives an empty
        /// segment.
        /// </summary>
        public Flowable m2876(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {return (Flowable) (cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m928, (Flowable) new SegmentAtom(exp, Compound.nil))));
        }
	
        /// <summary>
        /// Passes only forms that clear the m526 functor check; their argument list (the cdr) goes
        /// to m2874, and anything else yields the empty stream at once.
        /// </summary>
        public Flowable z12875(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) m2874(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// For m526(a, b, c, d, e, f) this binds m2296=a, z12295=b, m2818=c, z12835=d, m2872=e and
        /// z12873=f. With five or seven arguments it fails, and z12717 falls through to m2878.
        /// </summary>
        public Flowable m2874(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           // The length is checked before the six car/cdr steps, so the walk cannot run past the
           // end of the list. The returned frame counts as a single-solution stream.
           if (exp.Length() == 6) {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12835, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2872, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12873, (Flowable) exp.car));
                exp = exp.cdr;
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires the m526 functor. m2868 then matches the first two arguments and schedules the
        /// rest.
        /// </summary>
        public Flowable z12869(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) m2868(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the first argument to m2296, then matches the second with m2850, which can yield
        /// several frames. Each frame resumes at label 25 in z12841 with the rest of the list. With
        /// zero or one argument the result is the empty stream.
        /// </summary>
        public Flowable m2868(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9001 = (object) exp ==(object) Compound.nil;
            if(!tmp9001)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9001 = (object) exp ==(object) Compound.nil;
            if(!tmp9001)
            {
                // The captured state is {rest, env, globals}. The frame itself reaches the
                // continuation as call's arg, so every frame from m2850 continues on its own path.
                Flowable tmp39 = (Flowable) m2850(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp40 = this;
                int tmp41 = 25;
                Object[] tmp42 =(Object[]) new Object[3];
                tmp42[0] = exp.cdr;
                tmp42[1] = env;
                tmp42[2] = globals;
                return (Flowable) tmp39.flatmap((InternalFunction)new GenericInternalFunction(tmp40, tmp41, tmp42));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires a third argument, which z12863 checks and binds to m2744. Each resulting frame
        /// continues at label 24, where m2854 binds whatever follows as the z1683 segment.
        /// </summary>
        public Flowable z12841(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9002 = (object) exp !=(object) Compound.nil;
            if(tmp9002)
            {
                Flowable tmp43 = (Flowable) z12863(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp44 = this;
                int tmp45 = 24;
                Object[] tmp46 =(Object[]) new Object[3];
                tmp46[0] = exp.cdr;
                tmp46[1] = env;
                tmp46[2] = globals;
                return (Flowable) tmp43.flatmap((InternalFunction)new GenericInternalFunction(tmp44, tmp45, tmp46));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the remaining arguments as a segment. It never fails, so m526(a, "c", "d") yields
        /// an empty z1683 segment.
        /// </summary>
        public Flowable m2854(Compound exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12867(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Same SegmentAtom construction as m2876, but the segment is bound to z1683, which the
        /// fourth branch later passes to m834.
        /// </summary>
        public Flowable z12867(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {return (Flowable) (cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1683, (Flowable) new SegmentAtom(exp, Compound.nil))));
        }
	
        /// <summary>
        /// Runs the string checks in z12859. For each frame they yield, label 23 binds the original
        /// expression to m2744 through m2866, so m2744 holds the whole string rather than its
        /// characters.
        /// </summary>
        public Flowable z12863(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp47 = null;tmp47 = (Flowable) z12859(exp, cframe, env, globals);
            Flowable tmp48 = tmp47;
            VBScript_Global_GlobalObj_Replace tmp49 = this;
            int tmp50 = 23;
            Object[] tmp51 =(Object[]) new Object[3];
            tmp51[0] = exp;
            tmp51[1] = env;
            tmp51[2] = globals;
            return (Flowable) tmp48.flatmap((InternalFunction)new GenericInternalFunction(tmp49, tmp50, tmp51));
        }
        /// <summary>
        /// Adds the m2744 binding to the frame supplied by the continuation and returns it as a
        /// one-frame result.
        /// </summary>
        public Flowable m2866(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges two string checks. m2856 accepts a one-character string and binds that character
        /// to z12735. The GenericPromise for label 22 runs m2862, which accepts exactly two
        /// characters each equalp to xxxxx.m2722 and adds no binding. Both start from the frame
        /// captured in tmp52; a three-character string fails both.
        /// </summary>
        public Flowable z12859(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp52 = (Frame) cframe;
            Flowable tmp53 = null;tmp53 = (Flowable) m2856(exp, cframe, env, globals);
            Flowable tmp54 = tmp53;
            VBScript_Global_GlobalObj_Replace tmp55 = this;
            int tmp56 = 22;
            Object[] tmp57 =(Object[]) new Object[4];
            tmp57[0] = exp;
            tmp57[1] = tmp52;
            tmp57[2] = env;
            tmp57[3] = globals;
            return (Flowable) tmp54.interleave((Forzable)new GenericPromise(tmp55, tmp56, tmp57));
        }
        /// <summary>
        /// Entry point reached through call for label 22; it forwards to the two-character check.
        /// </summary>
        public Flowable m2862(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2858(exp, cframe, env, globals);
        }
	
        public Flowable m2858(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-string expressions fail immediately. A string is tested as its list of
            // characters from toCharList.
            if (exp is StringAtom) {
                return (Flowable) z12857(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable z12857(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9003 = !(exp.Length() == 2);
            if(!tmp9003)
            {
                tmp9003 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9003)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9003 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9003)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same type test as m2858, feeding the one-character check instead.
        /// </summary>
        public Flowable m2856(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) z12855(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// The guard is false only for a one-element list. nil fails the first test and any longer
        /// list fails the cdr test, so a one-character string binds its character to z12735 while
        /// an empty string fails.
        /// </summary>
        public Flowable z12855(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9004 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9004)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12735, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// The same two-way string check as z12863, for the second argument. Each frame continues
        /// at label 21, which binds the whole string to z12729, while the one-character case also
        /// binds z12719.
        /// </summary>
        public Flowable m2850(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp58 = null;tmp58 = (Flowable) m2846(exp, cframe, env, globals);
            Flowable tmp59 = tmp58;
            VBScript_Global_GlobalObj_Replace tmp60 = this;
            int tmp61 = 21;
            Object[] tmp62 =(Object[]) new Object[3];
            tmp62[0] = exp;
            tmp62[1] = env;
            tmp62[2] = globals;
            return (Flowable) tmp59.flatmap((InternalFunction)new GenericInternalFunction(tmp60, tmp61, tmp62));
        }
        /// <summary>
        /// Records the original second argument under z12729 in the continuation's frame. The first
        /// branch's builder reads this binding through z11163 and ifmethod.
        /// </summary>
        public Flowable z12853(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges the one-character check, z12843, with the two-character check deferred in a
        /// GenericPromise for label 20. The starting frame is captured in tmp63, so both
        /// alternatives begin from the same bindings.
        /// </summary>
        public Flowable m2846(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp63 = (Frame) cframe;
            Flowable tmp64 = null;tmp64 = (Flowable) z12843(exp, cframe, env, globals);
            Flowable tmp65 = tmp64;
            VBScript_Global_GlobalObj_Replace tmp66 = this;
            int tmp67 = 20;
            Object[] tmp68 =(Object[]) new Object[4];
            tmp68[0] = exp;
            tmp68[1] = tmp63;
            tmp68[2] = env;
            tmp68[3] = globals;
            return (Flowable) tmp65.interleave((Forzable)new GenericPromise(tmp66, tmp67, tmp68));
        }
        /// <summary>
        /// Target of label 20; forwards to the string type test for the two-character case.
        /// </summary>
        public Flowable z12849(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12845(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2844.
        /// </summary>
        public Flowable z12845(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2844(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2844(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9005 = !(exp.Length() == 2);
            if(!tmp9005)
            {
                tmp9005 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9005)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9005 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9005)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2842.
        /// </summary>
        public Flowable z12843(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2842(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2842(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9006 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9006)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12719, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires the m526 functor before the four-argument prefix is read.
        /// </summary>
        public Flowable z12837(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) m2836(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the first four arguments in order to m2296, z12295, m2818 and z12835, failing as
        /// soon as one is missing. The remainder and the updated frame then go to z12827.
        /// </summary>
        public Flowable m2836(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9007 = (object) exp ==(object) Compound.nil;
            if(!tmp9007)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9007 = (object) exp ==(object) Compound.nil;
            if(!tmp9007)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9007 = (object) exp ==(object) Compound.nil;
            if(!tmp9007)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9007 = (object) exp ==(object) Compound.nil;
            if(!tmp9007)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12835, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Whatever follows the fourth argument, possibly nothing, is checked by z12827.
            return (Flowable) z12827(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Allows an optional leading z12823 form in the remainder. With nothing left it goes
        /// straight to z12825. Otherwise, if m2826 matches the first element, its frames resume at
        /// label 19 on the rest, and that stream is merged with z12825 applied to the whole
        /// remainder, which covers not consuming the first element.
        /// </summary>
        public Flowable z12827(Compound exp, Frame cframe, Environment env, Globals globals)
        { Flowable tmp69 = null;
            bool tmp9008 = Compound.nil !=(object) exp;
            if(!tmp9008)
            {
                // An empty remainder still passes through z12825, which returns the frame because
                // its loop has nothing to check.
                return (Flowable) z12825(exp, cframe, env, globals);
            }
            tmp69 = (Flowable) m2826(exp.car, cframe, env, globals);
            tmp9008 = (object) tmp69 == (object) KStream.theEmptyStream;
            if(!tmp9008)
            {
                Flowable tmp70 = tmp69;
                VBScript_Global_GlobalObj_Replace tmp71 = this;
                int tmp72 = 19;
                Object[] tmp73 =(Object[]) new Object[3];
                tmp73[0] = exp;
                tmp73[1] = env;
                tmp73[2] = globals;
                // The second stream here is computed immediately and cast to Forzable, rather than
                // deferred in a GenericPromise as in the other merges. Example: for
                // [z12823(z12043), m1380()], the first path succeeds, while the second path
                // requires every element to be a zero-argument m1380 form.
                return (Flowable) tmp70.flatmap((InternalFunction)new GenericInternalFunction(tmp71, tmp72, tmp73)).interleave((Forzable)z12825(exp, cframe, env, globals));
            }
            else
            {
                // If the optional form is absent, only the path over the whole remainder is tried.
                return (Flowable) z12825(exp, cframe, env, globals);
            }
        }
	
        /// <summary>
        /// Forwards to the check for the optional z12823 form.
        /// </summary>
        public Flowable m2826(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2822(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Starts the loop over the remainder, with the list serving both as input and as iseg.
        /// </summary>
        public Flowable z12825(Compound exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2834(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Requires every element to pass z12829. While each element yields a single frame, the
        /// loop advances in place. The first element that yields several frames hands the rest of
        /// the list to label 18, which re-enters this method once per frame. An element that fails
        /// sends the still-non-empty list to m2830, which returns the empty stream.
        /// </summary>
        public Flowable m2834(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { Flowable tmp74 = null;
            Frame tmp75 = (Frame) cframe;while((object) exp !=(object) Compound.nil){tmp74 = (Flowable) z12829(exp.car, tmp75, env, globals);
                bool tmp9009 = (object) tmp74 == (object) KStream.theEmptyStream;
               if(!tmp9009)
               {
                    exp = exp.cdr;
                   tmp9009 = !tmp74.isSingletonStream();
                   if(!tmp9009)
                   {
                        tmp75 =(Frame) tmp74.getHead();
                   }
                   else
                   {
                       Flowable tmp76 = tmp74;
                        VBScript_Global_GlobalObj_Replace tmp77 = this;
                        int tmp78 = 18;
                        Object[] tmp79 =(Object[]) new Object[4];
                        tmp79[0] = exp;
                        tmp79[1] = iseg;
                        tmp79[2] = env;
                        tmp79[3] = globals;
                        return (Flowable) tmp76.flatmap((InternalFunction)new GenericInternalFunction(tmp77, tmp78, tmp79));
                    }
                }
               else
               {
                    return (Flowable) m2830(exp, cframe, env, globals);
                }
            }
            // After the loop exp is nil, so m2830 returns cframe. The element check adds no
            // bindings, so this is the same frame the loop began with.
            return (Flowable) m2830(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Single-element step of the loop; forwards to the zero-argument m1380 check.
        /// </summary>
        public Flowable z12829(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2832(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Succeeds only at the end of the list, returning the frame unchanged; any leftover
        /// element is a failure.
        /// </summary>
        public Flowable m2830(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks for a zero-argument m1380 form. The functor check must pass, and z12831 then
        /// requires an empty argument list: m1380() passes, m1380(x) fails.
        /// </summary>
        public Flowable m2832(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null) {
                return (Flowable) z12831(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable z12831(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the z12823 functor; z12821 then inspects its single argument.
        /// </summary>
        public Flowable m2822(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12823)) != null) {
                return (Flowable) z12821(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable z12821(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool condFlowVar9010 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil ||!(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12043);
            if(!condFlowVar9010)
            {
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires the m526 functor for the second alternative.
        /// </summary>
        public Flowable m2820(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) z12819(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the first three arguments to m2296, z12295 and m2818, failing on a missing one,
        /// then checks the tail with z12817.
        /// </summary>
        public Flowable z12819(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9011 = (object) exp ==(object) Compound.nil;
            if(!tmp9011)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9011 = (object) exp ==(object) Compound.nil;
            if(!tmp9011)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12295, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9011 = (object) exp ==(object) Compound.nil;
            if(!tmp9011)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2818, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // The tail is passed both as the list to walk and as iseg, matching how the other
            // loops start.
            return (Flowable) z12817(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// The same loop as m2834: each element must be a zero-argument m1380 form. Elements that
        /// produce several frames resume at label 17, and a leftover element ends in z12813's
        /// failure. For m526(a, b, c, m1380(), m1380()) the loop runs twice and returns the frame.
        /// </summary>
        public Flowable z12817(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { Flowable tmp80 = null;
            Frame tmp81 = (Frame) cframe;while((object) exp !=(object) Compound.nil){tmp80 = (Flowable) m2812(exp.car, tmp81, env, globals);
                bool tmp9012 = (object) tmp80 == (object) KStream.theEmptyStream;
               if(!tmp9012)
               {
                    exp = exp.cdr;
                   tmp9012 = !tmp80.isSingletonStream();
                   if(!tmp9012)
                   {
                        tmp81 =(Frame) tmp80.getHead();
                   }
                   else
                   {
                       Flowable tmp82 = tmp80;
                        VBScript_Global_GlobalObj_Replace tmp83 = this;
                        int tmp84 = 17;
                        Object[] tmp85 =(Object[]) new Object[4];
                        tmp85[0] = exp;
                        tmp85[1] = iseg;
                        tmp85[2] = env;
                        tmp85[3] = globals;
                        return (Flowable) tmp82.flatmap((InternalFunction)new GenericInternalFunction(tmp83, tmp84, tmp85));
                    }
                }
               else
               {
                    return (Flowable) z12813(exp, cframe, env, globals);
                }
            }
            return (Flowable) z12813(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Single-element step of the second alternative's loop.
        /// </summary>
        public Flowable m2812(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12815(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// End-of-list test for the second alternative's loop; a non-empty list means failure.
        /// </summary>
        public Flowable z12813(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Zero-argument m1380 check, identical in effect to m2832.
        /// </summary>
        public Flowable z12815(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null) {
                return (Flowable) m2814(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable m2814(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Merges two shapes. z12757 matches the m526 form directly, and the GenericPromise for
        /// label 16 runs z12805, which matches the same m526 form nested as the second argument of
        /// an m538 form followed by zero-argument m1380 forms. Both shapes bind m2296, z12729 and
        /// m2744, plus z12719 or z12735 for one-character strings, so the builder in z12717 works
        /// with either.
        /// </summary>
        public Flowable m2802(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp86 = (Frame) cframe;
            Flowable tmp87 = null;tmp87 = (Flowable) z12757(exp, cframe, env, globals);
            Flowable tmp88 = tmp87;
            VBScript_Global_GlobalObj_Replace tmp89 = this;
            int tmp90 = 16;
            Object[] tmp91 =(Object[]) new Object[4];
            tmp91[0] = exp;
            tmp91[1] = tmp86;
            tmp91[2] = env;
            tmp91[3] = globals;
            return (Flowable) tmp88.interleave((Forzable)new GenericPromise(tmp89, tmp90, tmp91));
        }
        /// <summary>
        /// Target of label 16; forwards to the m538 check.
        /// </summary>
        public Flowable z12805(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12801(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Requires the m538 functor. m2800 then works on that form's argument list.
        /// </summary>
        public Flowable z12801(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) != null) {
                return (Flowable) m2800(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Skips the first argument of the m538 form without binding it. The second argument must
        /// be an m526 form matched by m2794, and for each of its frames, label 15 sends the
        /// arguments after it to z12759. Example: m538(k, m526(a, "c", "d"), m1380()) matches with
        /// m2296=a, while m538(k) fails.
        /// </summary>
        public Flowable m2800(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool condFlowVar9013 = (object) exp ==(object) Compound.nil;
            if(!condFlowVar9013)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            condFlowVar9013 = (object) exp ==(object) Compound.nil;
            if(!condFlowVar9013)
            {
                Flowable tmp92 = (Flowable) m2794(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp93 = this;
                int tmp94 = 15;
                Object[] tmp95 =(Object[]) new Object[3];
                tmp95[0] = exp.cdr;
                tmp95[1] = env;
                tmp95[2] = globals;
                return (Flowable) tmp92.flatmap((InternalFunction)new GenericInternalFunction(tmp93, tmp94, tmp95));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Starts the check of the arguments that follow the nested m526 form.
        /// </summary>
        public Flowable z12759(Compound exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12799(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Loop over the elements that follow the inner call. m2796 accepts only zero-argument
        /// m1380 forms, so any other element makes the match fail.
        /// </summary>
        public Flowable z12799(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { Flowable tmp96 = null;
            // A frame is a one-element stream, so the usual case advances in place without
            // creating continuations. Label 14 is used only when an element yields several frames.
            Frame tmp97 = (Frame) cframe;while((object) exp !=(object) Compound.nil){tmp96 = (Flowable) m2796(exp.car, tmp97, env, globals);
                bool tmp9014 = (object) tmp96 == (object) KStream.theEmptyStream;
               if(!tmp9014)
               {
                    exp = exp.cdr;
                   tmp9014 = !tmp96.isSingletonStream();
                   if(!tmp9014)
                   {
                        tmp97 =(Frame) tmp96.getHead();
                   }
                   else
                   {
                       Flowable tmp98 = tmp96;
                        VBScript_Global_GlobalObj_Replace tmp99 = this;
                        int tmp100 = 14;
                        Object[] tmp101 =(Object[]) new Object[4];
                        tmp101[0] = exp;
                        tmp101[1] = iseg;
                        tmp101[2] = env;
                        tmp101[3] = globals;
                        return (Flowable) tmp98.flatmap((InternalFunction)new GenericInternalFunction(tmp99, tmp100, tmp101));
                    }
                }
               else
               {
                    return (Flowable) z12797(exp, cframe, env, globals);
                }
            }
            return (Flowable) z12797(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Accepts only an m1380 form with no arguments and adds no binding.
        /// </summary>
        public Flowable m2796(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2790(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// End-of-list test for the outer m538 loop.
        /// </summary>
        public Flowable z12797(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires the m526 functor for the form nested inside m538.
        /// </summary>
        public Flowable m2794(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) z12793(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the nested form's first argument to m2296, then matches the second with z12769.
        /// Each frame continues at label 13, where m2760 handles the third argument.
        /// </summary>
        public Flowable z12793(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9015 = (object) exp ==(object) Compound.nil;
            if(!tmp9015)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9015 = (object) exp ==(object) Compound.nil;
            if(!tmp9015)
            {
                Flowable tmp102 = (Flowable) z12769(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp103 = this;
                int tmp104 = 13;
                Object[] tmp105 =(Object[]) new Object[3];
                tmp105[0] = exp.cdr;
                tmp105[1] = env;
                tmp105[2] = globals;
                return (Flowable) tmp102.flatmap((InternalFunction)new GenericInternalFunction(tmp103, tmp104, tmp105));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires a third argument and checks it with m2782, which binds m2744. Each frame
        /// continues at label 12 over the arguments after it, which must all be zero-argument m1380
        /// forms.
        /// </summary>
        public Flowable m2760(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9016 = (object) exp ==(object) Compound.nil;
            if(!tmp9016)
            {
                Flowable tmp106 = (Flowable) m2782(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp107 = this;
                int tmp108 = 12;
                Object[] tmp109 =(Object[]) new Object[3];
                tmp109[0] = exp.cdr;
                tmp109[1] = env;
                tmp109[2] = globals;
                return (Flowable) tmp106.flatmap((InternalFunction)new GenericInternalFunction(tmp107, tmp108, tmp109));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Starts the loop over the nested form's trailing arguments.
        /// </summary>
        public Flowable z12773(Compound exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2792(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Checks the nested m526 form's trailing arguments, each of which must be a zero-argument
        /// m1380 form. Elements with several frames resume at label 11, and m2788 reports failure
        /// for any element left unmatched.
        /// </summary>
        public Flowable m2792(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { Flowable tmp110 = null;
            Frame tmp111 = (Frame) cframe;while((object) exp !=(object) Compound.nil){tmp110 = (Flowable) z12787(exp.car, tmp111, env, globals);
                bool tmp9017 = (object) tmp110 == (object) KStream.theEmptyStream;
               if(!tmp9017)
               {
                    exp = exp.cdr;
                   tmp9017 = !tmp110.isSingletonStream();
                   if(!tmp9017)
                   {
                        tmp111 =(Frame) tmp110.getHead();
                   }
                   else
                   {
                       Flowable tmp112 = tmp110;
                        VBScript_Global_GlobalObj_Replace tmp113 = this;
                        int tmp114 = 11;
                        Object[] tmp115 =(Object[]) new Object[4];
                        tmp115[0] = exp;
                        tmp115[1] = iseg;
                        tmp115[2] = env;
                        tmp115[3] = globals;
                        return (Flowable) tmp112.flatmap((InternalFunction)new GenericInternalFunction(tmp113, tmp114, tmp115));
                    }
                }
               else
               {
                    return (Flowable) m2788(exp, cframe, env, globals);
                }
            }
            return (Flowable) m2788(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Single-element step for the nested loop.
        /// </summary>
        public Flowable z12787(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2790(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// End-of-list test for the nested loop.
        /// </summary>
        public Flowable m2788(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Shared by m2796 and z12787. It passes the argument list of an m1380 form to z12789 and
        /// rejects every other form.
        /// </summary>
        public Flowable m2790(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null) {
                return (Flowable) z12789(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable z12789(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Applies the two-way string check to the nested form's third argument. Each frame
        /// continues at label 10, which binds the whole string to m2744.
        /// </summary>
        public Flowable m2782(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp116 = null;tmp116 = (Flowable) m2778(exp, cframe, env, globals);
            Flowable tmp117 = tmp116;
            VBScript_Global_GlobalObj_Replace tmp118 = this;
            int tmp119 = 10;
            Object[] tmp120 =(Object[]) new Object[3];
            tmp120[0] = exp;
            tmp120[1] = env;
            tmp120[2] = globals;
            return (Flowable) tmp117.flatmap((InternalFunction)new GenericInternalFunction(tmp118, tmp119, tmp120));
        }
        /// <summary>
        /// Records the nested third argument under m2744. ifmethod labels 163 and 164 later build
        /// from this binding.
        /// </summary>
        public Flowable z12785(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges the one-character check with the two-character check deferred under label 9, both
        /// starting from the frame captured in tmp121.
        /// </summary>
        public Flowable m2778(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp121 = (Frame) cframe;
            Flowable tmp122 = null;tmp122 = (Flowable) z12775(exp, cframe, env, globals);
            Flowable tmp123 = tmp122;
            VBScript_Global_GlobalObj_Replace tmp124 = this;
            int tmp125 = 9;
            Object[] tmp126 =(Object[]) new Object[4];
            tmp126[0] = exp;
            tmp126[1] = tmp121;
            tmp126[2] = env;
            tmp126[3] = globals;
            return (Flowable) tmp123.interleave((Forzable)new GenericPromise(tmp124, tmp125, tmp126));
        }
        /// <summary>
        /// Target of label 9; forwards to the string type test.
        /// </summary>
        public Flowable z12781(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12777(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2776.
        /// </summary>
        public Flowable z12777(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2776(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2776(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9018 = !(exp.Length() == 2);
            if(!tmp9018)
            {
                tmp9018 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9018)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9018 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9018)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2774.
        /// </summary>
        public Flowable z12775(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2774(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2774(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9019 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9019)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12735, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Applies the two-way string check to the nested form's second argument. Each frame
        /// continues at label 8, which binds the whole string to z12729.
        /// </summary>
        public Flowable z12769(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp127 = null;tmp127 = (Flowable) z12765(exp, cframe, env, globals);
            Flowable tmp128 = tmp127;
            VBScript_Global_GlobalObj_Replace tmp129 = this;
            int tmp130 = 8;
            Object[] tmp131 =(Object[]) new Object[3];
            tmp131[0] = exp;
            tmp131[1] = env;
            tmp131[2] = globals;
            return (Flowable) tmp128.flatmap((InternalFunction)new GenericInternalFunction(tmp129, tmp130, tmp131));
        }
        /// <summary>
        /// Records the nested second argument under z12729, the same variable the direct shape
        /// binds.
        /// </summary>
        public Flowable m2772(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges the one-character check with the two-character check deferred under label 7, both
        /// starting from the frame captured in tmp132.
        /// </summary>
        public Flowable z12765(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp132 = (Frame) cframe;
            Flowable tmp133 = null;tmp133 = (Flowable) m2762(exp, cframe, env, globals);
            Flowable tmp134 = tmp133;
            VBScript_Global_GlobalObj_Replace tmp135 = this;
            int tmp136 = 7;
            Object[] tmp137 =(Object[]) new Object[4];
            tmp137[0] = exp;
            tmp137[1] = tmp132;
            tmp137[2] = env;
            tmp137[3] = globals;
            return (Flowable) tmp134.interleave((Forzable)new GenericPromise(tmp135, tmp136, tmp137));
        }
        /// <summary>
        /// Target of label 7; forwards to the string type test.
        /// </summary>
        public Flowable m2768(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2764(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to z12763.
        /// </summary>
        public Flowable m2764(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) z12763(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable z12763(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9020 = !(exp.Length() == 2);
            if(!tmp9020)
            {
                tmp9020 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9020)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9020 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9020)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to z12761.
        /// </summary>
        public Flowable m2762(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) z12761(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable z12761(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9021 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9021)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12719, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires the m526 functor for the direct shape of the first alternative.
        /// </summary>
        public Flowable z12757(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) != null) {
                return (Flowable) m2756(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Binds the first argument to m2296 and matches the second with m2730. Each frame
        /// continues at label 6 in m2718, and fewer than two arguments fail.
        /// </summary>
        public Flowable m2756(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9022 = (object) exp ==(object) Compound.nil;
            if(!tmp9022)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2296, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            tmp9022 = (object) exp ==(object) Compound.nil;
            if(!tmp9022)
            {
                Flowable tmp138 = (Flowable) m2730(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp139 = this;
                int tmp140 = 6;
                Object[] tmp141 =(Object[]) new Object[3];
                tmp141[0] = exp.cdr;
                tmp141[1] = env;
                tmp141[2] = globals;
                return (Flowable) tmp138.flatmap((InternalFunction)new GenericInternalFunction(tmp139, tmp140, tmp141));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Requires a third argument, checks it with z12745, and continues each frame at label 5,
        /// where the remaining arguments must all be zero-argument m1380 forms.
        /// </summary>
        public Flowable m2718(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9023 = (object) exp !=(object) Compound.nil;
            if(tmp9023)
            {
                Flowable tmp142 = (Flowable) z12745(exp.car, cframe, env, globals);
                VBScript_Global_GlobalObj_Replace tmp143 = this;
                int tmp144 = 5;
                Object[] tmp145 =(Object[]) new Object[3];
                tmp145[0] = exp.cdr;
                tmp145[1] = env;
                tmp145[2] = globals;
                return (Flowable) tmp142.flatmap((InternalFunction)new GenericInternalFunction(tmp143, tmp144, tmp145));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Starts the loop over the direct shape's trailing arguments.
        /// </summary>
        public Flowable m2734(Compound exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12755(exp, exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Checks the direct shape's trailing arguments, each of which must be a zero-argument
        /// m1380 form. Label 4 resumes the loop for an element with several frames. For m526(a,
        /// "c", "d") the list is empty and the frame is returned at once.
        /// </summary>
        public Flowable z12755(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { Flowable tmp146 = null;
            Frame tmp147 = (Frame) cframe;while((object) exp !=(object) Compound.nil){tmp146 = (Flowable) m2750(exp.car, tmp147, env, globals);
                bool tmp9024 = (object) tmp146 == (object) KStream.theEmptyStream;
               if(!tmp9024)
               {
                    exp = exp.cdr;
                   tmp9024 = !tmp146.isSingletonStream();
                   if(!tmp9024)
                   {
                        tmp147 =(Frame) tmp146.getHead();
                   }
                   else
                   {
                       Flowable tmp148 = tmp146;
                        VBScript_Global_GlobalObj_Replace tmp149 = this;
                        int tmp150 = 4;
                        Object[] tmp151 =(Object[]) new Object[4];
                        tmp151[0] = exp;
                        tmp151[1] = iseg;
                        tmp151[2] = env;
                        tmp151[3] = globals;
                        return (Flowable) tmp148.flatmap((InternalFunction)new GenericInternalFunction(tmp149, tmp150, tmp151));
                    }
                }
               else
               {
                    return (Flowable) z12751(exp, cframe, env, globals);
                }
            }
            return (Flowable) z12751(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Single-element step of the direct shape's loop.
        /// </summary>
        public Flowable m2750(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12753(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// End-of-list test for the direct shape's loop.
        /// </summary>
        public Flowable z12751(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Zero-argument m1380 check, the same as the other loops use.
        /// </summary>
        public Flowable z12753(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) != null) {
                return (Flowable) m2752(((Compound) exp).cdr, cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged.
        /// </summary>
        public Flowable m2752(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object) exp ==(object) Compound.nil) {
                return (Flowable) cframe;
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Applies the two-way string check to the third argument. Each frame continues at label 3,
        /// which binds the whole string to m2744.
        /// </summary>
        public Flowable z12745(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp152 = null;tmp152 = (Flowable) m2740(exp, cframe, env, globals);
            Flowable tmp153 = tmp152;
            VBScript_Global_GlobalObj_Replace tmp154 = this;
            int tmp155 = 3;
            Object[] tmp156 =(Object[]) new Object[3];
            tmp156[0] = exp;
            tmp156[1] = env;
            tmp156[2] = globals;
            return (Flowable) tmp153.flatmap((InternalFunction)new GenericInternalFunction(tmp154, tmp155, tmp156));
        }
        /// <summary>
        /// Records the third argument under m2744 in the continuation's frame.
        /// </summary>
        public Flowable m2748(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges the one-character check with the two-character check deferred under label 2, both
        /// starting from the frame captured in tmp157.
        /// </summary>
        public Flowable m2740(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp157 = (Frame) cframe;
            Flowable tmp158 = null;tmp158 = (Flowable) z12737(exp, cframe, env, globals);
            Flowable tmp159 = tmp158;
            VBScript_Global_GlobalObj_Replace tmp160 = this;
            int tmp161 = 2;
            Object[] tmp162 =(Object[]) new Object[4];
            tmp162[0] = exp;
            tmp162[1] = tmp157;
            tmp162[2] = env;
            tmp162[3] = globals;
            return (Flowable) tmp159.interleave((Forzable)new GenericPromise(tmp160, tmp161, tmp162));
        }
        /// <summary>
        /// Target of label 2; forwards to the string type test.
        /// </summary>
        public Flowable z12743(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) z12739(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2738.
        /// </summary>
        public Flowable z12739(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2738(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2738(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9025 = !(exp.Length() == 2);
            if(!tmp9025)
            {
                tmp9025 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9025)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9025 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9025)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2736.
        /// </summary>
        public Flowable z12737(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2736(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2736(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9026 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9026)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12735, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Applies the two-way string check to the second argument. Each frame continues at label
        /// 1, which binds the whole string to z12729.
        /// </summary>
        public Flowable m2730(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable tmp163 = null;tmp163 = (Flowable) z12725(exp, cframe, env, globals);
            Flowable tmp164 = tmp163;
            VBScript_Global_GlobalObj_Replace tmp165 = this;
            int tmp166 = 1;
            Object[] tmp167 =(Object[]) new Object[3];
            tmp167[0] = exp;
            tmp167[1] = env;
            tmp167[2] = globals;
            return (Flowable) tmp164.flatmap((InternalFunction)new GenericInternalFunction(tmp165, tmp166, tmp167));
        }
        /// <summary>
        /// Records the second argument under z12729 in the continuation's frame.
        /// </summary>
        public Flowable z12733(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729, (Flowable) exp));
            return (Flowable) cframe;
        }
	
        /// <summary>
        /// Merges the one-character check with the two-character check deferred under label 0, both
        /// starting from the frame captured in tmp168.
        /// </summary>
        public Flowable z12725(Sexp exp, Frame cframe, Environment env, Globals globals)
        { Frame tmp168 = (Frame) cframe;
            Flowable tmp169 = null;tmp169 = (Flowable) z12721(exp, cframe, env, globals);
            Flowable tmp170 = tmp169;
            VBScript_Global_GlobalObj_Replace tmp171 = this;
            int tmp172 = 0;
            Object[] tmp173 =(Object[]) new Object[4];
            tmp173[0] = exp;
            tmp173[1] = tmp168;
            tmp173[2] = env;
            tmp173[3] = globals;
            return (Flowable) tmp170.interleave((Forzable)new GenericPromise(tmp171, tmp172, tmp173));
        }
        /// <summary>
        /// Target of label 0; forwards to the string type test.
        /// </summary>
        public Flowable m2728(Sexp exp, Frame cframe, Environment env, Globals globals)
        {return (Flowable) m2724(exp, cframe, env, globals);
        }
	
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to z12723.
        /// </summary>
        public Flowable m2724(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) z12723(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable z12723(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9027 = !(exp.Length() == 2);
            if(!tmp9027)
            {
                tmp9027 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                if(!tmp9027)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    tmp9027 =(bool) exp.car.equalp((Sexp) Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2722);
                    if(!tmp9027)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                    {
                        exp = exp.cdr;
                        return (Flowable) cframe;
                    }
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects non-strings and passes the character list of a string to m2720.
        /// </summary>
        public Flowable z12721(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom) {
                return (Flowable) m2720(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
           else {
               return KStream.theEmptyStream;
            }
        }
	
        public Flowable m2720(Compound exp, Frame cframe, Environment env, Globals globals)
        { bool tmp9028 = (object) exp ==(object) Compound.nil ||(object) exp.cdr !=(object) Compound.nil;
            if(!tmp9028)
            {
                cframe = (Frame) cframe.addBinding(new Binding(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12719, (Flowable) exp.car));
                return (Flowable) cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
	
        /// <summary>
        /// Resumes a suspended match step by label. flatmap continuations receive the next frame as
        /// arg and read their rest, env and globals from state. Promise labels 0, 2, 7, 9, 16, 20
        /// and 22 instead take their frame from state[1] and ignore arg. An unknown label leaves
        /// the result null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        { Flowable tmp1 =(Flowable) null;
            switch(label)
            {
                case 25: tmp1 =(Flowable) z12841((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 24: tmp1 =(Flowable) m2854((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 23: tmp1 =(Flowable) m2866((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 22: tmp1 =(Flowable) m2862((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                case 21: tmp1 =(Flowable) z12853((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 20: tmp1 =(Flowable) z12849((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                // For label 19, state[0] is the remainder that still starts with the matched
                // z12823 form, so taking its cdr skips that form before the m1380 loop.
                case 19: tmp1 =(Flowable) z12825(((Compound) state[0]).cdr, (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                // Loop labels 18, 17, 14, 11 and 4 restart their loop with the unchecked rest of
                // the list in state[0], the original iseg in state[1], and the frame from arg.
                case 18: tmp1 =(Flowable) m2834((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
                case 17: tmp1 =(Flowable) z12817((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
                case 16: tmp1 =(Flowable) z12805((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                case 15: tmp1 =(Flowable) z12759((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 14: tmp1 =(Flowable) z12799((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
                case 13: tmp1 =(Flowable) m2760((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 12: tmp1 =(Flowable) z12773((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 11: tmp1 =(Flowable) m2792((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
                case 10: tmp1 =(Flowable) z12785((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 9: tmp1 =(Flowable) z12781((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                case 8: tmp1 =(Flowable) m2772((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 7: tmp1 =(Flowable) m2768((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                case 6: tmp1 =(Flowable) m2718((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 5: tmp1 =(Flowable) m2734((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 4: tmp1 =(Flowable) z12755((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); break;
                case 3: tmp1 =(Flowable) m2748((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 2: tmp1 =(Flowable) z12743((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
                case 1: tmp1 =(Flowable) z12733((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
                case 0: tmp1 =(Flowable) m2728((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
            }
            return tmp1;
}
        /// <summary>
        /// Builds the outcomes for the ifinternalfunction objects created in the first
        /// alternative's builder. Labels 161 and 163 apply z12583 to the bound z12729 or m2744
        /// value, while 162 and 164 apply it to the shared one-element m2808 list. An unknown label
        /// returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        { Flowable tmp1 =(Flowable) null;
            switch(label)
            {
                case 163: tmp1 =(Flowable) env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12583).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m2744).crossCons(Compound.nil), null, globals); break;
                case 164:
                    Flowable tmp2 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12583);
                    Compound tmp3;
                   // The m2808 list is cached in xxxxx.z12809 on first use. Labels 162 and 164
                   // share this field, so both reuse the same list object.
                   if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809 != null) tmp3 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809; else {
                       tmp3 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2808, Compound.nil);
                       Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809 = tmp3;
                    }
                    tmp1 =(Flowable) tmp2.apply(tmp3, null, globals); break;
                case 161: tmp1 =(Flowable) env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12583).apply(env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12729).crossCons(Compound.nil), null, globals); break;
                case 162:
                    Flowable tmp4 = env.lookupVariable(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z12583);
                    Compound tmp5;
                   if (Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809 != null) tmp5 = Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809; else {
                       tmp5 =(Compound) new Compound(Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m2808, Compound.nil);
                       Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z12809 = tmp5;
                    }
                    tmp1 =(Flowable) tmp4.apply(tmp5, null, globals); break;
            }
            return tmp1;
}
}

}

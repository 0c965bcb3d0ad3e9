/*
 * Rewrites one call form into a new five-element expression built by the builder bound to z1437,
 * choosing among a two-argument shape, a three-argument shape and a four-argument shape. apply
 * matches the incoming arguments against the pattern bound to z1521, and Rewrite then runs the
 * matchers in a fixed order: the two-argument forms, then the three-argument call, then the
 * four-argument call, and finally a fallback that ends in Compound.nil. Each matcher returns
 * either KStream.theEmptyStream or a stream of frames. Rewrite adjoins the first frame to the
 * environment, so the bindings z11867, z11495, z11921 and m1924 can be looked up while the result
 * is built. Matchers that must resume after a non-singleton stream or a delayed promise save their
 * parameters in an object array and re-enter through call with a numeric label. Several
 * one-element argument lists are created on first use and then kept in fields of the xxxxx holder,
 * so later rewrites reuse the same Compound instances.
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
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// A closure atom that the evaluator invokes through apply with an argument list. The
    /// environment handed to the base constructor is read back as this.env, which is where pattern
    /// matching starts.
    /// </summary>
    [Serializable]
    public class VBScript_Global_GlobalObj_DatePart : ClosureAtom
    {
        /// <summary>
        /// Hands env to ClosureAtom. apply later reads it as this.env and extends it with the
        /// pattern bindings for the arguments.
        /// </summary>
        public VBScript_Global_GlobalObj_DatePart(Environment env) : 
                base(env)
        {
        }
        /// <summary>
        /// Entry point: binds args against the pattern held by z1521, starting from this.env, and
        /// passes the resulting environment to Rewrite.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
             Environment env = null ;
            // Rewrite reads z1521 from this environment before doing anything else, so the match
            // must leave z1521 bound.
            env = MUtils.mmpat((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521), ((Sexp)(args)), ((Environment)(this.env))) ;
            return this.Rewrite((Environment)(env), (Globals)(globals)) ;
        }
        
        /// <summary>
        /// Tries each call shape in order and builds its result from the first shape that yields a
        /// frame. The order matters because the shapes overlap. For example, (a b E), where E is a
        /// bare (m1380) form, fits the two-argument matcher (two arguments plus a trailing bare
        /// m1380 form) and also the three-argument matcher. The two-argument rewrite wins because
        /// it is tried first.
        /// </summary>
        public Flowable Rewrite(Environment env, Globals globals)
        {
             Sexp target ;
            // The target is the first element of the value bound to z1521. Every matcher below
            // inspects this same expression.
            target = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead() ;
             Flowable matches = null ;
             Frame cframe ;
            // cframe is never reassigned in this method, so every matcher starts from the empty
            // PairFrame.nil and adds only its own bindings.
            cframe = PairFrame.nil ;
            // Tries the direct m526 call first and, lazily, the m538-wrapped form; see
            // MatchTwoArgumentForms.
            matches = this.MatchTwoArgumentForms((Sexp)(target), (Frame)(cframe), (Environment)(env), (Globals)(globals)) ;
            // Failure is detected by reference against the single KStream.theEmptyStream instance,
            // which every matcher here returns when it rejects the target.
            if (((object)(matches))!=KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Its z11867 and z11495 bindings
                // become visible to lookupVariable through the adjoined environment.
                env = ((Environment)(env)).adjoin((Frame)((object)(matches.getHead()))) ;
                 Flowable builder ;
                // The result is z1437 applied to a five-element list (head firstArg secondArg
                // thirdArg fourth). All three branches keep this layout and differ only in the
                // last two elements.
                builder = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437) ;
                 Flowable constantFn ;
                constantFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound constantArgs = null ;
                // The list (m1910) is built on the first rewrite and stored in xxxxx.z11911. Every
                // later rewrite, in any branch, reuses that same Compound, so any change made to
                // it would carry over to later rewrites.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911=constantArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1910)), (Compound)(Compound.nil))));
                } else
                {
                    constantArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911 ;
                }
                 Flowable head ;
                // head is z115 applied to the cached (m1910). The same z115 function also produces
                // the fourth element, and in this branch the third.
                head = ((Flowable)(constantFn)).apply((Compound)(constantArgs), (Flowable)(null), (Globals)(globals)) ;
                 Flowable firstArg ;
                // firstArg applies m546 to a two-element list: the result of calling z1765 with no
                // arguments, followed by the value bound to z11867, which is the call's first
                // argument. crossCons builds the list front to back, so the order is (z1765-result
                // arg1).
                firstArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable secondArg ;
                // secondArg has the same shape, using z1691 and the second call argument bound to
                // z11495.
                secondArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable thirdFn ;
                thirdFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound thirdArgs = null ;
                // In the two-argument form there is no third call argument, so the third slot is
                // z115 applied to the cached (z1225) list held in xxxxx.m226.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226=thirdArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1225)), (Compound)(Compound.nil))));
                } else
                {
                    thirdArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m226 ;
                }
                 Flowable thirdArg ;
                thirdArg = ((Flowable)(thirdFn)).apply((Compound)(thirdArgs), (Flowable)(null), (Globals)(globals)) ;
                 Flowable fourthFn ;
                fourthFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound fourthArgs = null ;
                // The fourth slot's list (m1912) is cached in xxxxx.z11913 and shared with the
                // three-argument branch.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913=fourthArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1912)), (Compound)(Compound.nil))));
                } else
                {
                    fourthArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913 ;
                }
                // Nested crossCons calls ending in Compound.nil produce (head firstArg secondArg
                // thirdArg fourth), and the fourth value is computed inline. The whole list is
                // then passed to z1437.
                return ((Flowable)(builder)).apply((Compound)(((Flowable)(head)).crossCons(((Flowable)(firstArg)).crossCons(((Flowable)(secondArg)).crossCons(((Flowable)(thirdArg)).crossCons(((Flowable)(fourthFn)).apply((Compound)(fourthArgs), (Flowable)(null), (Globals)(globals)).crossCons((Flowable)(Compound.nil))))))), (Flowable)(null), (Globals)(globals)) ;
            }
            // This line is reached only when the two-argument forms produced no frame. env is
            // still the environment from apply, because the earlier adjoin happens only inside the
            // branch that returns.
            matches = this.MatchThreeArgumentCall((Sexp)(target), (Frame)(cframe), (Environment)(env), (Globals)(globals)) ;
            if (((object)(matches))!=KStream.theEmptyStream)
            {
                // This frame adds z11921 as well. head, firstArg and secondArg below are built
                // exactly as in the two-argument branch.
                env = ((Environment)(env)).adjoin((Frame)((object)(matches.getHead()))) ;
                 Flowable builder ;
                builder = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437) ;
                 Flowable constantFn ;
                constantFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound constantArgs = null ;
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911=constantArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1910)), (Compound)(Compound.nil))));
                } else
                {
                    constantArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911 ;
                }
                 Flowable head ;
                head = ((Flowable)(constantFn)).apply((Compound)(constantArgs), (Flowable)(null), (Globals)(globals)) ;
                 Flowable firstArg ;
                firstArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable secondArg ;
                secondArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable convertFn ;
                convertFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546) ;
                 Flowable formatFn ;
                // z1967 here produces the computed value that is paired with the third call
                // argument.
                formatFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967) ;
                 Compound formatArgs = null ;
                // The (m1582) list is cached in xxxxx.z11583 and shared with the four-argument
                // branch.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583=formatArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1582)), (Compound)(Compound.nil))));
                } else
                {
                    formatArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583 ;
                }
                 Flowable thirdArg ;
                // thirdArg converts the third call argument. m546 is applied to (z1967-result
                // arg3), where arg3 is the value bound to z11921. This mirrors how firstArg pairs
                // a computed value with a bound argument.
                thirdArg = ((Flowable)(convertFn)).apply((Compound)(((Flowable)(formatFn)).apply((Compound)(formatArgs), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11921).crossCons((Flowable)(Compound.nil)))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable fourthFn ;
                fourthFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound fourthArgs = null ;
                // This is the same fourth slot as in the two-argument branch, so those two
                // rewrites differ only in the third element.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913=fourthArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1912)), (Compound)(Compound.nil))));
                } else
                {
                    fourthArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11913 ;
                }
                return ((Flowable)(builder)).apply((Compound)(((Flowable)(head)).crossCons(((Flowable)(firstArg)).crossCons(((Flowable)(secondArg)).crossCons(((Flowable)(thirdArg)).crossCons(((Flowable)(fourthFn)).apply((Compound)(fourthArgs), (Flowable)(null), (Globals)(globals)).crossCons((Flowable)(Compound.nil))))))), (Flowable)(null), (Globals)(globals)) ;
            }
            // The four-argument shape is tried last. Its argument matcher checks for exactly four
            // arguments up front instead of walking the list.
            matches = this.MatchFourArgumentCall((Sexp)(target), (Frame)(cframe), (Environment)(env), (Globals)(globals)) ;
            if (((object)(matches))!=KStream.theEmptyStream)
            {
                // The frame binds all four call arguments, to z11867, z11495, z11921 and m1924 in
                // order.
                env = ((Environment)(env)).adjoin((Frame)((object)(matches.getHead()))) ;
                 Flowable builder ;
                builder = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437) ;
                 Flowable constantFn ;
                constantFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115) ;
                 Compound constantArgs = null ;
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911=constantArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1910)), (Compound)(Compound.nil))));
                } else
                {
                    constantArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11911 ;
                }
                 Flowable head ;
                head = ((Flowable)(constantFn)).apply((Compound)(constantArgs), (Flowable)(null), (Globals)(globals)) ;
                 Flowable firstArg ;
                firstArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1765).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable secondArg ;
                secondArg = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546).apply(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1691).apply((Compound)(Compound.nil), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495).crossCons((Flowable)(Compound.nil))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable convertFn ;
                convertFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546) ;
                 Flowable formatFn ;
                formatFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967) ;
                 Compound formatArgs = null ;
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583=formatArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1582)), (Compound)(Compound.nil))));
                } else
                {
                    formatArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11583 ;
                }
                 Flowable thirdArg ;
                // This is the same third-slot conversion as in the three-argument branch.
                thirdArg = ((Flowable)(convertFn)).apply((Compound)(((Flowable)(formatFn)).apply((Compound)(formatArgs), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11921).crossCons((Flowable)(Compound.nil)))), (Flowable)(null), (Globals)(globals)) ;
                 Flowable fourthConvertFn ;
                fourthConvertFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m546) ;
                 Flowable fourthFormatFn ;
                fourthFormatFn = ((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1967) ;
                 Compound fourthFormatArgs = null ;
                // The fourth slot now converts the fourth call argument. z1967 is applied to the
                // cached (z11927) list in xxxxx.m1928, and m546 pairs that result with the value
                // bound to m1924.
                if (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1928==null) {
                    priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1928=fourthFormatArgs=((Compound)(new Compound(((Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z11927)), (Compound)(Compound.nil))));
                } else
                {
                    fourthFormatArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m1928 ;
                }
                // Same five-element layout as the other branches; only the inline fourth
                // computation differs.
                return ((Flowable)(builder)).apply((Compound)(((Flowable)(head)).crossCons(((Flowable)(firstArg)).crossCons(((Flowable)(secondArg)).crossCons(((Flowable)(thirdArg)).crossCons(((Flowable)(fourthConvertFn)).apply((Compound)(((Flowable)(fourthFormatFn)).apply((Compound)(fourthFormatArgs), (Flowable)(null), (Globals)(globals)).crossCons(((Environment)(env)).lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1924).crossCons((Flowable)(Compound.nil)))), (Flowable)(null), (Globals)(globals)).crossCons((Flowable)(Compound.nil))))))), (Flowable)(null), (Globals)(globals)) ;
            }
            // Fallback: MatchAnything returns PairFrame.nil unchanged. Whichever way the check
            // goes, the method ends with Compound.nil.
            matches = this.MatchAnything((Sexp)(target), (Frame)(PairFrame.nil), (Environment)(env), (Globals)(globals)) ;
            if (((object)(matches))!=KStream.theEmptyStream)
            {
                return Compound.nil;
            }
            matches = PairFrame.nil;
            return Compound.nil;
        }
        
        /// <summary>
        /// Accepts any expression by returning the incoming frame without adding bindings.
        /// </summary>
        public Flowable MatchAnything(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless exp has functor m526, and otherwise its cdr
        /// is the argument list. The same m526 check opens the direct two-argument, inner
        /// two-argument and three-argument matchers, so those shapes differ only in how their
        /// argument lists are matched.
        /// </summary>
        public Flowable MatchFourArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchFourArgumentCallArgs((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFourArgumentCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any other length is rejected before binding, so (a b c) and (a b c d e) both give
            // the empty stream. For (a b c d) the bindings are z11867=a, z11495=b, z11921=c and
            // m1924=d.
            if (exp.Length()==4)
            {
                // Each step binds the current car and then moves exp to its cdr, so the bindings
                // follow the call's argument order.
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11921, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1924, (Flowable)(exp.car))) ;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same functor test as the four-argument matcher; only the argument list tells the two
        /// shapes apart.
        /// </summary>
        public Flowable MatchThreeArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchThreeArgumentCallArgs((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the first three arguments in order. It returns the empty stream as soon as the
        /// list runs out, so a call with fewer than three arguments never matches. For example, (a
        /// b c) and (a b c (m1380)) match, while (a b c d) fails unless d is a bare m1380 form.
        /// </summary>
        public Flowable MatchThreeArgumentCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11921, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            // The remainder is passed twice: once as the list to walk and once as iseg, which is
            // carried unchanged into the saved continuation state.
            return this.MatchThreeArgTrailingEmptyArgs((Compound)(exp), (Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Walks the elements after the third argument, threading the frame through the element
        /// matcher. A singleton result replaces the frame and the walk continues. Any other
        /// non-empty stream stops the loop and flatmaps each of its frames through call label 5,
        /// which re-enters this method with the saved remainder. That remainder already points past
        /// the current element because exp advances before the singleton check.
        /// </summary>
        public Flowable MatchThreeArgTrailingEmptyArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
             Flowable matches = null ;
             Frame frame = null ;
            frame = cframe ;
            while (exp!=Compound.nil)
            {
                matches = this.MatchThreeArgEmptyArgElement((Sexp)(exp.car), (Frame)(frame), ((Environment)(env)), ((Globals)(globals))) ;
                if (((object)(matches))!=KStream.theEmptyStream)
                {
                    exp = ((Compound)(exp.cdr)) ;
                    if (matches.isSingletonStream())
                    {
                        frame = ((Frame)((object)(matches.getHead()))) ;
                    } else
                    {
                        return matches.flatmap((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 5, new object[] { exp, iseg, env, globals })));
                    }
                } else
                {
                    // exp still points at the rejected element here, so the End check sees a
                    // non-nil list and returns the empty stream.
                    return this.MatchThreeArgTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
                }
            }
            // The loop consumed every element, so exp is nil and the End check returns cframe, the
            // frame this call started with.
            return this.MatchThreeArgTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        public Flowable MatchThreeArgEmptyArgElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchThreeArgEmptyArg((Sexp)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Succeeds with cframe only when the whole list has been consumed.
        /// </summary>
        public Flowable MatchThreeArgTrailingEmptyArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts an element only if its functor is m1380 and nothing follows the functor. No
        /// bindings are added, so on success the frame comes back unchanged.
        /// </summary>
        public Flowable MatchThreeArgEmptyArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchThreeArgEmptyArgTail((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A nil tail means the element is (m1380) alone, whereas (m1380 x) gives the empty stream.
        /// </summary>
        public Flowable MatchThreeArgEmptyArgTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Combines the direct two-argument call with the m538-wrapped form. The direct matches are
        /// computed immediately. The wrapped alternative is a GenericPromise with label 4, which
        /// call runs only when interleave forces it. Because Rewrite takes just the first frame,
        /// the wrapped matcher may never run when the direct form matches.
        /// </summary>
        public Flowable MatchTwoArgumentForms(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
             Flowable matches ;
            matches = this.MatchTwoArgumentCall((Sexp)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals))) ;
            // The saved array (exp, cframe, env, globals) is the exact layout that call case 4
            // unpacks.
            return ((Flowable)(matches)).interleave((Forzable)(new GenericPromise(((DelayedCallInterface)(this)), 4, new object[] { exp, cframe, env, globals }))) ;
        }
        
        /// <summary>
        /// Target of label 4. A promise supplies no frame of its own, so the saved cframe is used.
        /// </summary>
        public Flowable MatchWrappedTwoArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchWrappedCall((Sexp)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// This is the only matcher here that requires the m538 functor; the other call matchers
        /// require m526.
        /// </summary>
        public Flowable MatchWrappedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchWrappedCallArgs((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument of the m538 form is skipped without a binding. The second argument
        /// must be an m526 call with at least two arguments, and the elements after it are accepted
        /// by MatchRemainingArgs. For example, (m538 x (m526 a b) y z) binds z11867=a and z11495=b,
        /// and x, y and z add no bindings. A form with fewer than two arguments gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchWrappedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                 Flowable matches ;
                matches = this.MatchInnerTwoArgumentCall((Sexp)(exp.car), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals))) ;
                // exp.cdr, the elements after the inner call, is saved for label 3. flatmap
                // supplies each inner-call frame as call's arg.
                return ((Flowable)(matches)).flatmap((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 3, new object[] { exp.cdr, env, globals })));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation for label 3. It starts the tail walk with the list itself as iseg.
        /// </summary>
        public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchRemainingArgList((Compound)(exp), (Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Uses the same walk as the trailing-element loops, but MatchAnyArg returns the frame it
        /// receives for any element and adds no bindings. Only a non-singleton result hands control
        /// to label 2.
        /// </summary>
        public Flowable MatchRemainingArgList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
             Flowable matches = null ;
             Frame frame = null ;
            frame = cframe ;
            while (exp!=Compound.nil)
            {
                matches = this.MatchAnyArg((Sexp)(exp.car), (Frame)(frame), ((Environment)(env)), ((Globals)(globals))) ;
                if (((object)(matches))!=KStream.theEmptyStream)
                {
                    exp = ((Compound)(exp.cdr)) ;
                    if (matches.isSingletonStream())
                    {
                        frame = ((Frame)((object)(matches.getHead()))) ;
                    } else
                    {
                        return matches.flatmap((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 2, new object[] { exp, iseg, env, globals })));
                    }
                } else
                {
                    return this.MatchRemainingArgListEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
                }
            }
            return this.MatchRemainingArgListEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Accepts any element of the wrapped form's tail unchanged.
        /// </summary>
        public Flowable MatchAnyArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only after the whole tail has been consumed.
        /// </summary>
        public Flowable MatchRemainingArgListEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Inner call of the wrapped form. It uses the same m526 check and the same z11867 and
        /// z11495 bindings as the direct call, so the builder sees identical variables either way.
        /// </summary>
        public Flowable MatchInnerTwoArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchInnerTwoArgumentCallArgs((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least two arguments, and anything after them must be bare m1380 forms, checked
        /// by MatchInnerTrailingEmptyArgs.
        /// </summary>
        public Flowable MatchInnerTwoArgumentCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchInnerTrailingEmptyArgs((Compound)(exp), (Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Mirrors MatchTrailingEmptyArgs for the inner call. A non-singleton element result
        /// resumes through label 1 with the list already advanced past that element.
        /// </summary>
        public Flowable MatchInnerTrailingEmptyArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
             Flowable matches = null ;
             Frame frame = null ;
            frame = cframe ;
            while (exp!=Compound.nil)
            {
                matches = this.MatchInnerEmptyArgElement((Sexp)(exp.car), (Frame)(frame), ((Environment)(env)), ((Globals)(globals))) ;
                if (((object)(matches))!=KStream.theEmptyStream)
                {
                    exp = ((Compound)(exp.cdr)) ;
                    if (matches.isSingletonStream())
                    {
                        frame = ((Frame)((object)(matches.getHead()))) ;
                    } else
                    {
                        return matches.flatmap((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 1, new object[] { exp, iseg, env, globals })));
                    }
                } else
                {
                    return this.MatchInnerTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
                }
            }
            return this.MatchInnerTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        public Flowable MatchInnerEmptyArgElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchInnerEmptyArg((Sexp)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Succeeds only when no element is left unmatched.
        /// </summary>
        public Flowable MatchInnerTrailingEmptyArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same bare-m1380 test as MatchEmptyArg, applied to the inner call's trailing elements.
        /// </summary>
        public Flowable MatchInnerEmptyArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchInnerEmptyArgTail((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchInnerEmptyArgTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Direct two-argument call: the functor must be m526, and the first two arguments are
        /// bound to z11867 and z11495.
        /// </summary>
        public Flowable MatchTwoArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m526)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchTwoArgumentCallArgs((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// For example, (a b) binds z11867=a and z11495=b and succeeds, and (a b (m1380)) also
        /// succeeds. (a) fails at the second check, and (a b c) fails unless c is a bare m1380
        /// form.
        /// </summary>
        public Flowable MatchTwoArgumentCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11867, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11495, (Flowable)(exp.car))) ;
                exp = ((Compound)(exp.cdr)) ;
            } else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchTrailingEmptyArgs((Compound)(exp), (Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Walks the trailing elements of the direct call. When an element yields more than one
        /// frame, the walk resumes through label 0 with the remainder saved past that element.
        /// </summary>
        public Flowable MatchTrailingEmptyArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
             Flowable matches = null ;
             Frame frame = null ;
            frame = cframe ;
            while (exp!=Compound.nil)
            {
                matches = this.MatchEmptyArgElement((Sexp)(exp.car), (Frame)(frame), ((Environment)(env)), ((Globals)(globals))) ;
                if (((object)(matches))!=KStream.theEmptyStream)
                {
                    exp = ((Compound)(exp.cdr)) ;
                    if (matches.isSingletonStream())
                    {
                        frame = ((Frame)((object)(matches.getHead()))) ;
                    } else
                    {
                        return matches.flatmap((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)(this)), 0, new object[] { exp, iseg, env, globals })));
                    }
                } else
                {
                    return this.MatchTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
                }
            }
            return this.MatchTrailingEmptyArgsEnd((Compound)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        public Flowable MatchEmptyArgElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchEmptyArg((Sexp)(exp), (Frame)(cframe), ((Environment)(env)), ((Globals)(globals)));
        }
        
        /// <summary>
        /// Succeeds only when every trailing element was a bare m1380 form.
        /// </summary>
        public Flowable MatchTrailingEmptyArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rejects any element whose functor is not m1380; the tail check below rejects extra
        /// contents.
        /// </summary>
        public Flowable MatchEmptyArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1380)) ;
            if (((object)(exp))!=null)
            {
                return this.MatchEmptyArgTail((Compound)(((Compound)((object)(exp))).cdr), (Frame)(cframe), (Environment)(env), (Globals)(globals));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchEmptyArgTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dispatches continuations by label. Labels 0, 1, 2 and 5 resume the trailing-element
        /// walks with the frame that flatmap passes as arg. Label 3 starts the wrapped form's tail
        /// walk with arg as its frame. Label 4 runs the wrapped two-argument alternative from saved
        /// state without reading arg. Each case's state indices must match the object array built
        /// where that label is created. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case 5:
                    return this.MatchThreeArgTrailingEmptyArgs((Compound)(((Compound)(state[0]))), (Compound)(((Compound)(state[1]))), (Frame)((object)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                case 4:
                    return this.MatchWrappedTwoArgumentForm((Sexp)(((Sexp)(state[0]))), (Frame)(((Frame)(state[1]))), ((Environment)(state[2])), ((Globals)(state[3])));
                case 3:
                    return this.MatchRemainingArgs((Compound)(((Compound)(state[0]))), (Frame)((object)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                case 2:
                    return this.MatchRemainingArgList((Compound)(((Compound)(state[0]))), (Compound)(((Compound)(state[1]))), (Frame)((object)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                case 1:
                    return this.MatchInnerTrailingEmptyArgs((Compound)(((Compound)(state[0]))), (Compound)(((Compound)(state[1]))), (Frame)((object)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                case 0:
                    return this.MatchTrailingEmptyArgs((Compound)(((Compound)(state[0]))), (Compound)(((Compound)(state[1]))), (Frame)((object)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
            }
            return null;
        }
    }
}

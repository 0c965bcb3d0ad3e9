/*
 * Evaluates a closure that matches its arguments against the pattern in xxxx.m380, breaks the
 * matched call expression into variable bindings, and computes a result from them. Matching runs
 * through chains of Match and Bind methods. Each one returns either an extended Frame or
 * KStream.theEmptyStream, so a non-empty result means a match, and its head is the frame that gets
 * adjoined to the environment. DefineTranslation then defines derived variables in a fixed order
 * and composes them into the returned stream. Deferred steps are stored as integer labels:
 * GenericInternalFunction and GenericPromise come back through call, and ifinternalfunction comes
 * back through ifmethod, so every label must stay in step with its switch case. The Environment
 * also carries z1539, which SelectMatchingOption writes and EvaluateSingleArgumentTest reads
 * later.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.Maps;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Closure whose captured environment (this.env) is the scope in which the incoming arguments
    /// are first matched. Every other method receives the environment and Globals explicitly rather
    /// than keeping per-call state in fields.
    /// </summary>
    [System.Serializable]
    public class Scripting_FileSystemObject_CreateTextFile : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Scripting_FileSystemObject_CreateTextFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        /// <summary>
        /// Entry point. It binds the argument list to the xxxx.m380 pattern and then continues in
        /// the resulting environment. The exp parameter is not consulted.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
            // mmpat is given this.env, the environment captured at construction, and not a
            // caller's scope. The variable xxxx.m380 that _1 reads is expected to be bound in the
            // environment it returns.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380, args, this.env);
            return Scripting_FileSystemObject_CreateTextFile_1(
                env, globals);
        }
        /// <summary>
        /// Takes the first value of xxxx.m380 and tries to destructure it as a call expression. On
        /// success it continues in DefineTranslation with the new bindings. On failure it returns
        /// Compound.nil without defining anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Scripting_FileSystemObject_CreateTextFile_1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p;
            // getHead keeps only the first solution of the lookup, so any further alternative
            // values of m380 are ignored here.
            p = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380).getHead();
            Flowable xs;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            frame = PairFrame.nil;
            // Matching starts from the empty frame PairFrame.nil. Anything other than the empty
            // stream counts as a successful match.
            if ((xs = MatchCallPattern(
                p, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first matching frame is adjoined. Later solutions of the match stream
                // are never explored.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)xs.getHead());
                return DefineTranslation(
                    env, globals);
            }
            xs = PairFrame.nil;
            // No match gives Compound.nil, which is a different result from the TRUE or FALSE
            // values that other paths produce.
            return Compound.nil;
        }
        /// <summary>
        /// Defines five variables in order, each forced at once. BuildFlagArgument reads z1507, so
        /// z1507 must be defined first. z1539 is defined as nil before m540, because evaluating
        /// SelectMatchingOption may overwrite z1539 through setVariable, and the final stream reads
        /// it again. The z1507 value is z1509 applied to the list (m510(m390), z1511), with each
        /// result routed by ifinternalfunction to ifmethod label 6 or 5. m530 holds a new m492
        /// closure that is called later with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTranslation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1507, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1509).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m510).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1511).crossCons(Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(6, 5, this, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m512, BuildFlagArgument(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m530, new m492(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539, Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m540, SelectMatchingOption(env, globals))).forceAllSolutions();
            // Three-stage pipeline over the m540 result. ifinternalfunction(10, 9) maps each value
            // to ifmethod's constant FALSE (10) or TRUE (9). Label 7 passes that to _1_L1, which
            // may fall back to the z1539 test. ifinternalfunction(12, 11) then chooses between
            // case 12, which calls the m530 closure, and case 11, which builds a result from m454,
            // m500 and m512.
            return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m540).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(10, 9, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals })).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(12, 11, this, env, globals));
        }
        /// <summary>
        /// Second stage of the DefineTranslation pipeline, reached through call label 7. It behaves
        /// as a short-circuit or: any non-FALSE constant is returned as is, and only FALSE leads on
        /// to the single-argument test on z1539.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Scripting_FileSystemObject_CreateTextFile_1_L1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A condition that is still symbolic cannot choose a branch, so evaluation stops with
            // an exception.
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                // The TRUE or FALSE from EvaluateSingleArgumentTest is normalised through ifmethod
                // labels 8 and 7, then checked again by _1_L1_a through call label 6.
                return EvaluateSingleArgumentTest(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(8, 7, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { env, globals }));
            }
            else
            {
                // A non-FALSE condition is passed through unchanged, so the TRUE from the previous
                // stage reaches the final ifinternalfunction as is.
                return arg;
            }
        }
        /// <summary>
        /// Reports whether the first value of z1539 is an expression with functor z1561 and exactly
        /// one argument. Only the fact that a match exists shapes the TRUE or FALSE result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p;
            // z1539 is nil unless StoreSelectedOption has replaced it with the m544 value of a
            // matched option pair.
            p = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539).getHead();
            Flowable xs;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            frame = PairFrame.nil;
            // The frame from a successful match is not adjoined. The method reduces the match to a
            // boolean.
            if ((xs = MatchSingleArgumentFunctor(
                p, frame, env, globals)) != KStream.theEmptyStream)
            {
                // TRUE and FALSE here are the Globals constants, which later stages compare by
                // reference.
                return Globals.TRUE;
            }
            xs = PairFrame.nil;
            return Globals.FALSE;
        }
        /// <summary>
        /// Succeeds when wfeFunctorCheckExpression accepts exp against functor z1561. Its non-null
        /// result is treated as a compound, and the arguments after the functor (its cdr) go to
        /// BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1561)) != null) return BindSingleArgument(
                ((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs an argument list of exactly one element. For (x) it binds m344 to x. For () or (x
        /// y) it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The two tests together mean length one. exp.cdr is read only when exp is not nil.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m344, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Third stage, reached through call label 6. For a non-symbolic condition it returns FALSE
        /// for FALSE and the argument itself otherwise, so its only effect is to reject a symbolic
        /// condition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Scripting_FileSystemObject_CreateTextFile_1_L1_a(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Rejects symbolic conditions in the same way as _1_L1, so a test that cannot be
            // reduced is never treated as a valid value.
            if (arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Looks for an option pair in the first value of z1543 whose guard accepts it. On success
        /// it records the pair's m544 element in z1539 and returns TRUE. When nothing matches or
        /// the guard rejects every frame, it returns FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectMatchingOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp p;
            // Only the head of z1543 is examined, so the stored value must itself be the m548
            // expression and not a list of candidates.
            p = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1543).getHead();
            Flowable xs;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            frame = PairFrame.nil;
            // Each frame from MatchOptionPair is filtered through call label 5, which keeps it
            // only when ApplyOptionTest yields a non-FALSE value. Example: with a guard result of
            // FALSE the frame is dropped and the method returns FALSE.
            if ((xs = MatchOptionPair(
                p, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { env, globals }))) != KStream.theEmptyStream)
            {
                // The surviving frame supplies the m544 binding that StoreSelectedOption reads.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)xs.getHead());
                return StoreSelectedOption(env, globals);
            }
            xs = PairFrame.nil;
            // z1539 keeps its earlier value, nil after DefineTranslation's definition, when no
            // option is selected.
            return Globals.FALSE;
        }
        /// <summary>
        /// Side effect of a successful selection. setVariable changes the existing z1539 binding
        /// rather than defining a new one, so z1539 must already be defined in an enclosing scope,
        /// as DefineTranslation ensures.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSelectedOption(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1539, env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m544)).forceAllSolutions();
            return Globals.TRUE;
        }
        /// <summary>
        /// Guard for a matched option pair. It applies z1549 to the list (z1545, m380), comparing
        /// the pair's second element with the closure's matched argument pattern value. It runs in
        /// the environment adjoined with the candidate frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOptionTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // m380 is looked up in the adjoined environment, so it resolves to the binding created
            // by mmpat in apply unless the frame shadows it.
            return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1549).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1545).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m380).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Delegates directly to MatchOptionFunctor. There is one alternative, so no interleaving
        /// is needed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOptionFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts an expression with functor m548 and passes its argument list to BindOptionPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m548)) != null) return BindOptionPair(
                ((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two arguments. For (a b) it binds m544 to a and z1545 to b. Any other
        /// length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length() walks the whole list, so a list of three elements is rejected rather than
            // truncated.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m544, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1545, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Computes the m512 value from the first value of z1515 applied to (z1507). FALSE or the
        /// z1511 marker gives m400 applied to (m520). TRUE or a value of type m522 gives m400
        /// applied to (z1527). Any other value gives z1529 applied to a three-element list built
        /// from m422, z1433 and z1507, followed by both m400 results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFlagArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp filespec;
            // Only the first solution of the z1515 call is matched. Other solutions are discarded.
            filespec = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1515).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1507).crossCons(Compound.nil), null, globals).getHead();
            Flowable xs;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
            frame = PairFrame.nil;
            // The FALSE-or-marker test comes first, so a value that is FALSE and also of type m522
            // takes this branch and not the TRUE-or-typed one.
            if ((xs = MatchFalseOrMarker(
                filespec, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)xs.getHead());
                // The one-element list (m520) is built on first use and cached in the static field
                // xxxxx.z1521. Every later call, from any instance, reuses that same compound.
                return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m520, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // frame is still PairFrame.nil here, because the previous branch either returned or
            // left frame untouched.
            if ((xs = MatchTrueOrTyped(
                filespec, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)xs.getHead());
                // Uses the cached list (z1527) in xxxxx.m528, which is created lazily in the same
                // way as xxxxx.z1521.
                return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1527, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            xs = PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)xs.getHead());
            // Fallback when neither pattern holds. z1529 receives m422(z1433(), z1507), then m400
            // applied to (z1527), then m400 applied to (m520). The two m400 calls reuse the cached
            // lists from the branches above.
            return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1529).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m422).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1433).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1507).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m528 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1527, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m400).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1521 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m520, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Alternation of two patterns. MatchTrue is tried at once, and MatchExpectedType is
        /// wrapped in a promise (call label 3) that interleave evaluates only when it needs more
        /// solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueOrTyped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame;
            _frame = cframe;
            Flowable _flowable = null;
            _flowable = MatchTrue(exp, cframe, env, globals);
            // _frame holds the incoming frame for the deferred branch. Both alternatives return
            // that frame unchanged, so a value that is both TRUE and of type m522 can produce two
            // identical solutions.
            return _flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, _frame, env, globals }));
        }
        /// <summary>
        /// Succeeds, leaving the frame unchanged, when AMHelper.isType accepts exp as type m522.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpectedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m522, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Uses equalp against Globals.TRUE, a structural comparison, rather than the reference
        /// comparison used elsewhere in this class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(Globals.TRUE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same alternation shape as MatchTrueOrTyped, with MatchFalse tried first and
        /// MatchMarkerValue deferred through call label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseOrMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _frame;
            _frame = cframe;
            Flowable _flowable = null;
            _flowable = MatchFalse(exp, cframe, env, globals);
            // The promise keeps its own copy of the incoming frame and arguments so the deferred
            // match runs against the same state.
            return _flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, _frame, env, globals }));
        }
        /// <summary>
        /// Matches when exp is equalp to the marker xxxxx.z1511, the same value that
        /// DefineTranslation passes to z1509 when computing z1507.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1511))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matches only a value equalp to Globals.FALSE. Nil or other falsy-looking values are not
        /// matched unless equalp treats them as equal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Top-level call pattern. It needs functor m398 and at least two arguments. Example: (m398
        /// (z1387 a b) (z1393 h t1 t2) r1 r2) binds m344=a, m384=b, m500=h, m390 to the segment (t1
        /// t2) and z1395 to the segment (r1 r2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m398)) != null) return MatchCallArguments(
                ((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must match MatchTargetFunctor. Each resulting frame continues through
        /// call label 1 with the remaining arguments. An empty argument list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The remaining arguments travel in the label-1 state array, while the frame
                // arrives as call's arg.
                return MatchTargetFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The second argument must match MatchArgumentFunctor. Each resulting frame then binds
        /// whatever follows through call label 0. With only one top-level argument this gets nil
        /// and the whole call pattern fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 0 receives exp.cdr, which may be nil. In that case z1395 becomes an empty
                // segment rather than failing.
                return MatchArgumentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds all remaining top-level arguments as one segment. It never fails, so any number of
        /// trailing arguments, including none, is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTrailingSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The SegmentAtom covers exp up to Compound.nil, which is the whole remaining list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1395, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts an expression with functor z1393 and passes its argument list to
        /// BindArgumentHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1393)) != null) return BindArgumentHead(
                ((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument. For (h t1 t2) it binds m500 to h and then m390 to the
        /// segment (t1 t2). For (h) m390 is an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                // m500 is later read in ifmethod case 11, where it is wrapped by z1403 and m422.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m500, exp.car));
                exp = exp.cdr;
                // m390 captured here feeds both the z1507 computation in DefineTranslation and
                // ifmethod case 6.
                return BindArgumentSegment(exp, exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds m390 to a segment over the whole remaining list, the same way BindTrailingSegment
        /// binds z1395.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts an expression with functor z1387 and passes its argument list to BindTargetPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1387)) != null) return BindTargetPair(
                ((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs exactly two arguments. For (a b) it binds m344 to a and m384 to b. The m344 name
        /// is also bound by BindSingleArgument, but that frame is never adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTargetPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m344, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m384, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Dispatcher for GenericInternalFunction and GenericPromise callbacks. The label chooses
        /// the continuation, state holds the values captured when the callback was created, and arg
        /// is the value being flatmapped (a Frame for labels 0, 1 and 5).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable xs = null;
            switch (label)
            {
                // Label 7 comes from DefineTranslation. state is { env, globals }.
                case 7:
                    xs = Scripting_FileSystemObject_CreateTextFile_1_L1((Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 6 comes from _1_L1. state is { env, globals }.
                case 6:
                    xs = Scripting_FileSystemObject_CreateTextFile_1_L1_a((Sexp)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                // Label 5 filters one candidate frame from SelectMatchingOption. The guard is
                // evaluated with the frame adjoined to the captured environment. The frame is
                // returned only if the guard yields a non-FALSE value.
                case 5:
                    {
                        Flowable xs_fc_10 = null;
                        (xs_fc_10) = ApplyOptionTest((((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        if ((xs_fc_10 == KStream.theEmptyStream))
                        {
                            xs = KStream.theEmptyStream;
                        }
                        else
                        {
                            // A guard with several results is checked value by value through label
                            // 4. The frame is emitted once for each non-FALSE value, so two truthy
                            // results give the same frame twice.
                            if ((!xs_fc_10.isSingletonStream()))
                            {
                                xs = xs_fc_10.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { arg }));
                            }
                            else
                            {
                                // With a single result, the comparison with FALSE is by reference,
                                // so only the Globals.FALSE instance rejects the frame.
                                if ((xs_fc_10 != Globals.FALSE))
                                {
                                    return arg;
                                }
                                xs = KStream.theEmptyStream;
                            }
                        }
                    break;
                    }
                // Label 4 receives one guard value as arg and the candidate frame as state[0]. It
                // returns the frame unless the value is FALSE.
                case 4:
                    if ((arg == Globals.FALSE))
                    {
                        return KStream.theEmptyStream;
                    }
                    xs = (Flowable)state[0];
                    break;
                // Deferred half of MatchTrueOrTyped. state is { exp, frame, env, globals }.
                case 3:
                    xs = MatchExpectedType((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Deferred half of MatchFalseOrMarker, with the same state layout as label 3.
                case 2:
                    xs = MatchMarkerValue((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Continues the call pattern after the first argument. state is { remaining args,
                // env, globals }, and the frame so far arrives as arg.
                case 1:
                    xs = MatchRemainingArguments((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Binds the trailing segment after the second argument, with the same state layout
                // as label 1.
                case 0:
                    xs = BindTrailingArguments((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return xs;
        }
        /// <summary>
        /// Branch bodies for ifinternalfunction. Each label is one arm of a condition and runs in
        /// the environment the ifinternalfunction captured. Labels 7 to 10 and 5 only return
        /// constants, which lets callers turn a condition into Globals.TRUE or Globals.FALSE.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable xs = null;
            switch (label)
            {
                // Builds m454 applied to two items: z1375 applied to the cached list (m536), and
                // z1457 applied to (m422(z1403(), m500), m512). This is the only place m500 and
                // m512 are consumed. The list (m536) is cached in xxxxx.z1537 on first use.
                case 11:
                    xs = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m454).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1375).apply(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1537 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1537 : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.z1537 = (new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxxx.m536, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1457).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m422).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.z1403).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m500).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m512).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                    break;
                // Calls the m492 closure stored in m530 with an empty argument list.
                case 12:
                    xs = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m530).apply(Compound.nil, null, globals);
                    break;
                // Labels 9 and 10 normalise the m540 result in DefineTranslation.
                case 9:
                    xs = Globals.TRUE;
                    break;
                case 10:
                    xs = Globals.FALSE;
                    break;
                // Labels 7 and 8 normalise the EvaluateSingleArgumentTest result in _1_L1.
                case 7:
                    xs = Globals.TRUE;
                    break;
                case 8:
                    xs = Globals.FALSE;
                    break;
                // Labels 5 and 6 are the two arms used when computing z1507. Label 5 yields TRUE,
                // and label 6 applies m508 to (m390).
                case 5:
                    xs = Globals.TRUE;
                    break;
                case 6:
                    xs = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m508).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel.xxxx.m390).crossCons(Compound.nil), null, globals);
                    break;
            }
            return xs;
        }
    }
}

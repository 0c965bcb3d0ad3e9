/*
 * Implements a family of evaluator closures in which the integer id given to the constructor picks
 * what apply does. Id 0 returns a fixed literal, id 1 calls a literal with no arguments, id 2 runs
 * the call rule and id 3 rewrites an argument list one element at a time. Each rule matches its
 * input with hand-built pattern matchers that return a Frame of bindings, or
 * KStream.theEmptyStream for no match. It then adjoins that frame to the environment and builds
 * its result by looking up and applying functions bound there. Where a match can have several
 * solutions, work continues through flatmap, interleave and promises that call back into call with
 * a numeric label and a state array. The call rule defines GetArgsSymbol as an id-3 closure, so
 * argument rewriting recurses through that binding.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq {
    [System.Serializable()]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the result of the call rule. Before branching it defines three variables in env
        /// and forces all solutions of each definition. GetArgsSymbol becomes a new id-3 closure
        /// over env, and ExpSymbol becomes the rewritten point from EvalPointExp. CallSymbol
        /// becomes CallAmpSymbol's function applied to two arguments: a DotSymbol application over
        /// the object and an IdSymbol application on the cached one-element LineText list, and a
        /// ParamListSymbol application over ExpSymbol followed by the spliced ArgsSymbol list.
        /// These definitions must come first because both branches below read CallSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCallRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetArgsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new PatternClosure(3, env, globals))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ExpSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvalPointExp(env, globals))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CallSymbol, env.lookupVariable(Symbols.CallAmpSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Literals.LineCache != null ? Literals.LineCache : (Literals.LineCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Literals.LineText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.ParamListSymbol).apply(env.lookupVariable(Symbols.ExpSymbol).crossCons(env.lookupVariable(Symbols.ArgsSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals))).forceAllSolutions();
            // k holds whichever wrapper the branch picks; both wrappers take the CallSymbol value
            // defined above as their only argument.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable k;
            // Acts as a short-circuit AND. When IsFunctorUnresolved yields Globals.FALSE, the
            // ternary yields FALSE without calling IsObjectVbControl; otherwise
            // IsObjectVbControl's result decides. Both checks must be non-FALSE to take the first
            // branch.
            if (((object)(((((object)(IsFunctorUnresolved(env, globals).getHead())) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : IsObjectVbControl(env, globals)).getHead())) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // GetMapAllSourcesSymbol's function is applied to a one-element list holding
                // Literals.VbControlLineText. That list is built on first use and kept in
                // Literals.VbControlCache. The function this returns is then applied to the call.
                k = env.lookupVariable(Symbols.GetMapAllSourcesSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Literals.VbControlCache != null ? Literals.VbControlCache : (Literals.VbControlCache = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Literals.VbControlLineText)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).apply(env.lookupVariable(Symbols.CallSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // Every other case hands the call to ResArrowSymbol's function.
                k = env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.CallSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            return k;
        }
        /// <summary>
        /// Returns Globals.TRUE when the type the symbol table reports for the FunctorSymbol value
        /// is a compound headed by UnresolvedTypeSymbol with no arguments, and Globals.FALSE for
        /// anything else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFunctorUnresolved(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The GetTypeSymbol operation is taken from the SymbolTableSymbol value and applied to
            // the functor; only the first solution is inspected.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorType = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeSymbol, env.lookupVariable(Symbols.SymbolTableSymbol)).apply(env.lookupVariable(Symbols.FunctorSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            // Matching starts from an empty frame, and the frame itself is the success value.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matched = MatchUnresolvedType(functorType, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Matches exp against UnresolvedTypeSymbol with no arguments. The code treats a non-null
        /// value from wfeFunctorCheckExpression as the compound whose cdr holds the arguments. Null
        /// means the head did not match, and the method falls through to the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnresolvedType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.UnresolvedTypeSymbol);
                if (functor != null) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals)));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the argument list is empty. A bare
        /// unresolved-type form matches, while one carrying any argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns Globals.TRUE when the type the symbol table reports for the ObjectSymbol value
        /// passes the IsRefToSymbol check against Literals.VbControlText, and Globals.FALSE
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsObjectVbControl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp objectType = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeSymbol, env.lookupVariable(Symbols.SymbolTableSymbol)).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // BindType always succeeds and binds TypeSymbol to the looked-up type so the guard can
            // read it; the guard then decides whether that frame survives.
            if ((matched = FilterByVbControlGuard(BindType(objectType, frame, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Keeps the frame in matchresult only if the guard, evaluated with that frame's bindings,
        /// yields a non-FALSE value. An empty input stays empty, and an empty guard result gives
        /// the empty stream. A single guard result passes the frame through unless it is
        /// Globals.FALSE. Several results are flatmapped so that each non-FALSE answer yields the
        /// frame once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByVbControlGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                bool test = (!(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                if ((!test)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner_result = null;
            {
                // The frame is adjoined to env so that TypeSymbol is visible inside
                // EvalVbControlGuard.
                bool test = ((inner_result = EvalVbControlGuard(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (test) {
                    inner_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // With exactly one solution, the guard's stream is compared to Globals.FALSE
                    // directly, without flatmapping.
                    test = (!inner_result.isSingletonStream());
                    if ((!test)) {
                        {
                            test = (inner_result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if ((!test)) {
                                inner_result = matchresult;
                            }
                            else {
                                inner_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                    }
                    else {
                        // Label 4 in call returns state[0], the frame, for each non-FALSE guard
                        // value and the empty stream for FALSE. For example, guard values TRUE,
                        // FALSE, TRUE yield the frame twice.
                        inner_result = inner_result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                    matchresult}));
                    }
                }
            }
            return inner_result;
        }
        /// <summary>
        /// Applies IsRefToSymbol's function to the bound TypeSymbol value and
        /// Literals.VbControlText, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalVbControlGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsRefToSymbol).apply(env.lookupVariable(Symbols.TypeSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Literals.VbControlText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Extends cframe with TypeSymbol bound to exp. Frames serve directly as single-solution
        /// results, so returning the frame signals a match, and this pattern cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Rewrites the PointSymbol value, trying two shapes in order. The first is a ToSymbol form
        /// whose arguments are exactly two PointAmpSymbol forms; the second is a lone
        /// PointAmpSymbol form. Anything else throws OutOfTheLanguageException with
        /// Literals.MatchCaseText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPointExp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp point = env.lookupVariable(Symbols.PointSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match is used.
            if ((matched = MatchTo(point, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead())));
                // The argument segments are spliced back in with crossAppend. For To(PointAmp(a,
                // b), PointAmp(c)), S1Symbol holds (a b) and S2Symbol holds (c). The result is
                // ToGsSymbol's function applied to two values: PointAmpSymbol's function on a and
                // b, and PointAmpSymbol's function on c.
                return env.lookupVariable(Symbols.ToGsSymbol).apply(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.S1Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.PointAmpSymbol).apply(env.lookupVariable(Symbols.S2Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
            }
            else {
                // Second shape: a single PointAmpSymbol form, whose whole argument list becomes
                // S3Symbol.
                if ((matched = MatchPointAmp(point, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead())));
                    // For PointAmp(x, y), this applies PointGsSymbol's function to x and y.
                    return env.lookupVariable(Symbols.PointGsSymbol).apply(env.lookupVariable(Symbols.S3Symbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Literals.MatchCaseText);
                }
            }
        }
        /// <summary>
        /// Matches exp headed by PointAmpSymbol with any number of arguments, including none, and
        /// binds them all as S3Symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol);
                if (functor != null) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchPointAmpArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals)));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointAmpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every argument list is accepted; the segment binding does all the work.
            return BindS3Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3Symbol to a SegmentAtom running from the start of exp to Compound.nil, which is
        /// the whole argument list; the binding always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Matches a ToSymbol form whose two arguments are PointAmpSymbol forms and returns a
        /// stream of frames that bind S1Symbol and S2Symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ToSymbol);
                if (functor != null) {
                    return MatchToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals);
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument must be a PointAmpSymbol form. flatmap passes each frame it produces
        /// to call label 3, which matches the remaining arguments against that frame. An empty
        /// argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchFirstPointAmp(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain, so To(p1) and To(p1, p2, p3) both return the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return MatchSecondPointAmp(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Same check as MatchFirstPointAmp, but it adds S2Symbol to the frame that already holds
        /// S1Symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPointAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol);
                if (functor != null) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchSecondPointAmpArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals)));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPointAmpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindS2Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2Symbol to the whole argument list as a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Matches the first argument of a ToSymbol form when it is headed by PointAmpSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPointAmp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol);
                if (functor != null) {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchFirstPointAmpArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals)));
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPointAmpArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindS1Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1Symbol to the whole argument list as a segment, extending cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Pattern for the id-3 closure's arguments: at least one element, with the first bound to
        /// ArgSymbol and the rest, possibly empty, bound to RestSymbol as a segment. For arguments
        /// (a b c), ArgSymbol is a and RestSymbol is (b c). With no arguments it fails with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetArgsParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // ArgSymbol is bound to the first element itself, not to a segment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to the segment from exp to the end; this always succeeds, even for an
        /// empty rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Rewrites one argument and recurses on the rest. It returns SegmentSymbol's function
        /// applied to the rewritten head, followed by the spliced result for the rest. The inner
        /// ternary negates EmptySegmentSymbol's test on RestSymbol. An empty rest gives
        /// SegmentSymbol's function applied to no arguments; otherwise GetArgsSymbol's function is
        /// applied to the spliced rest. For (x y), this builds Segment(rewrite of x,
        /// ...Segment(rewrite of y, ...Segment())).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGetArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.SegmentSymbol).apply(EvalArgHead(env, globals).crossCons(((((object)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((((object)(env.lookupVariable(Symbols.EmptySegmentSymbol).apply(env.lookupVariable(Symbols.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead())) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead())) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(Symbols.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))) : env.lookupVariable(Symbols.GetArgsSymbol).apply(env.lookupVariable(Symbols.RestSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Rewrites the ArgSymbol value. An IdSymbol form whose single argument equals
        /// Literals.BfText or Literals.BText becomes IdKeywordSymbol's function applied to that
        /// argument. Any other value goes to ResArrowSymbol's function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Symbols.ArgSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the IdSymbol match is adjoined, so NameSymbol comes from the
            // BfText test when it succeeds.
            if ((matched = MatchId(arg, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead())));
                return env.lookupVariable(Symbols.IdKeywordSymbol).apply(env.lookupVariable(Symbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // BindElse binds ElseSymbol to arg and always yields a frame, so this is the
                // fallback for values the IdSymbol pattern rejects. ResArrowSymbol's function
                // receives the ArgSymbol value, which is that same arg.
                if ((matched = BindElse(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead())));
                    return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ArgSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Literals.MatchCaseText);
                }
            }
        }
        /// <summary>
        /// Catch-all pattern that binds ElseSymbol to expr and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }
        /// <summary>
        /// Matches an IdSymbol form and passes its arguments to MatchIdArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functor = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol);
                if (functor != null) {
                    return MatchIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(functor)).cdr, cframe, env, globals);
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument, so Id() and Id(a, b) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return MatchIdName(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Tests the name against both literals through MatchBOrBf. For each frame that matches,
        /// call label 1 binds NameSymbol to the name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchBOrBf(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                        exp,
                        env,
                        globals}));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Interleaves the solutions of the BfText test with those of the BText test. The BText
        /// test is wrapped in a GenericPromise with label 0, so it runs only when the interleave
        /// asks for it. temp_1 keeps the incoming frame for that later call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBOrBf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_1 = cframe;
            return MatchBf(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                        exp,
                        temp_1,
                        env,
                        globals}));
        }
        /// <summary>
        /// Succeeds with cframe unchanged when exp equals Literals.BText by equalp, and fails
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Literals.BText))) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe unchanged when exp equals Literals.BfText by equalp, and fails
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Literals.BfText))) == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Result of the id-1 closure: Literals.LineText, treated as callable, applied to an empty
        /// argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Literals.LineText)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Result of the id-0 closure: Literals.EmptyText itself, returned without being applied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Literals.EmptyText;
        }
        /// <summary>
        /// Continuation dispatcher invoked by the GenericInternalFunction and GenericPromise
        /// objects created in this class, each carrying this closure, a label and a state array.
        /// Labels come from FilterByVbControlGuard (4), MatchToArgs (3), apply for id 3 (2),
        /// MatchIdName (1) and MatchBOrBf (0). Each case reads state in the order its creator
        /// packed it. arg is the stream element handed over by flatmap and is not read for label 0.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_return = null;
            switch (label) {
                    case 4:
                    {
                        // Label 4 receives one guard value per solution; a non-FALSE value passes
                        // through the frame stored as state[0].
                        if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            temp_return = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 3:
                {
                            // Label 3: arg is a frame holding S1Symbol, and state holds the
                            // remaining ToSymbol arguments, env and globals.
                            temp_return = MatchToRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                    case 2:
                    {
                        // Label 2: the head of arg, a frame from MatchGetArgsParams, is adjoined
                        // to the closure's env. The result passes through the static
                        // InternalFunction.addjoinresult field, which every such call overwrites,
                        // and EvalGetArgs then runs in it.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                        temp_return = EvalGetArgs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    }
                    case 1:
                    {
                        // Label 1: arg is a frame from the BfText or BText test, and state holds
                        // the name, env and globals.
                        temp_return = BindName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    }
                    case 0:
                    {
                        // Label 0 is the delayed BText test, run with the exp, frame, env and
                        // globals packed by MatchBOrBf.
                        temp_return = MatchB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    }
            }
            return temp_return;
        }
        /// <summary>
        /// Set at construction and kept by getcopy; apply switches on it to pick one of the rules
        /// for ids 0 to 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env is passed to the ClosureAtom base, whose env is what apply and call extend.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the rule for closureid on args, where exp is the expression being applied. When exp
        /// is Symbols.CallXOperatorSymbol, a failed match returns the empty stream and the id-3
        /// rule streams every frame through flatmap. Otherwise a failed match returns exp itself if
        /// it is a SymbolAtom and throws OutOfTheLanguageException for anything else.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            switch (this.closureid) {
                    case 3:
                    {
                            // Id 3 needs at least one argument; with none, matched is the empty
                            // stream and the failure handling below applies.
                            matched = MatchGetArgsParams(args, env, globals);
                            if ((matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                                // Outside CallXOperatorSymbol only the first frame is used; under
                                // it, every frame goes through call label 2.
                                if ((exp != Symbols.CallXOperatorSymbol)) {
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env_2;
                                    env_2 = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead())));
                                    result = EvalGetArgs(env_2, globals);
                                }
                                else {
                                    result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                                globals}));
                                }
                            }
                            break;
                        }
                    case 2:
                    {
                        // Ids 0 to 2 take no arguments. Any argument sets matched to the empty
                        // stream so the failure handling below applies; on success matched stays
                        // null, which skips that handling.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env_1;
                                env_1 = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_1.getHead())));
                                result = EvalCallRule(env_1, globals);
                            }
                            else {
                                matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            break;
                        }
                    case 1:
                    {
                        // No arguments are allowed here either; with none, EvalLine runs in env
                        // extended by an empty frame.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env_0;
                                env_0 = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_0.getHead())));
                                result = EvalLine(env_0, globals);
                            }
                            else {
                                matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            break;
                        }
                    case 0:
                    {
                        // With no arguments, EvalEmpty runs; with any argument, the failure
                        // handling applies.
                        if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env_3;
                                env_3 = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead())));
                                result = EvalEmpty(env_3, globals);
                            }
                            else {
                                matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            break;
                        }
            }
            // Reached only for a failed match. After a successful id 0 to 2 rule matched is null,
            // and after a successful id-3 match it is a frame stream.
            if ((matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp != Symbols.CallXOperatorSymbol)) {
                    // A symbol that no rule matched is returned unchanged. For example, applying
                    // the id-0 closure to (a) where exp is a SymbolAtom gives exp back.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else {
                    // Under CallXOperatorSymbol, failure is reported as no solutions instead of an
                    // exception.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a closure with the same closureid bound to the given env; globals is passed as
        /// null, which the constructor accepts without reading.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(this.closureid, env, null);
        }
    }
}

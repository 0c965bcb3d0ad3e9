/*
 * Tries several pattern matchers against a call's argument list and builds results from the frames
 * they bind. MatchClosure.apply picks one matcher/builder pair by closureid and turns the
 * matcher's stream of frames into a result: the first frame only, or every frame when the call
 * marker is CallXOperator. Each matcher returns KStream.theEmptyStream when nothing matches.
 * EnvironmentMatcher is a matcher that recognises a call form whose head is a call marker and
 * whose second element is an identifier form naming the current method. Its match chains stream
 * steps through flatmap and interleave, and numbered labels route each continuation back into its
 * call method. Bindings build up in a Frame that is handed from one step to the next.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
#region imports
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
#endregion
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        #region Instance variables
        #endregion

        #region General methods
        /// <summary>
        /// Picks which matcher/builder pair apply runs. Only 0 to 3 are handled; any other value
        /// matches no branch, so apply returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored. Only env goes to the base closure, and apply reads
        /// it back as env.
        /// </summary>
        public MatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid on args. When it succeeds, the bound frame is
        /// adjoined to env and passed to the paired builder. When it fails, the result depends on
        /// exp. The reference comparisons against theEmptyStream work because failure is always
        /// that single shared instance.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmp0_ = null;
            // Pairs are 3: Match/AssembleMatchResult, 2:
            // MatchEachAlternative/BuildReplacementTemplate, 1: Substitute/BuildRuleQuery, 0:
            // MatchSequence/EvaluateGuardedRule. Each pair also has its own flatmap label.
            if (this.closureid == 3) {
                _tmp0_ = Match(args, env, globals);
                if ((System.Object)(_tmp0_) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // An ordinary call uses only the head of the solution stream, so if several
                    // frames match, every frame after the first is ignored.
                    if ((System.Object)(exp) != (System.Object)(SymbolRegistry.CallXOperator)) {
                        result = AssembleMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_tmp0_.getHead()), globals);
                    }
                    else {
                        // With CallXOperator, every solution frame is passed through label 60 with
                        // globals. The flatmap concatenates each frame's builder result into one
                        // stream.
                        result = _tmp0_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 60, new Object[] { globals}));
                    }
                }
            }
            else if (this.closureid == 2) {
                _tmp0_ = MatchEachAlternative(args, env, globals);
                if ((System.Object)(_tmp0_) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((System.Object)(exp) != (System.Object)(SymbolRegistry.CallXOperator)) {
                        result = BuildReplacementTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_tmp0_.getHead()), globals);
                    }
                    else {
                        result = _tmp0_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 57, new Object[] { globals}));
                    }
                }
            }
            else if (this.closureid == 1) {
                _tmp0_ = Substitute(args, env, globals);
                if ((System.Object)(_tmp0_) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((System.Object)(exp) != (System.Object)(SymbolRegistry.CallXOperator)) {
                        result = BuildRuleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_tmp0_.getHead()), globals);
                    }
                    else {
                        result = _tmp0_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 53, new Object[] { globals}));
                    }
                }
            }
            else if (this.closureid == 0) {
                _tmp0_ = MatchSequence(args, env, globals);
                if ((System.Object)(_tmp0_) != (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((System.Object)(exp) != (System.Object)(SymbolRegistry.CallXOperator)) {
                        result = EvaluateGuardedRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_tmp0_.getHead()), globals);
                    }
                    else {
                        result = _tmp0_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new Object[] { globals}));
                    }
                }
            }
            // Reached on any matcher failure. The success branches leave result null in that case,
            // so this block sets the final value.
            if ((System.Object)(_tmp0_) == (System.Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((System.Object)(exp) == (System.Object)(SymbolRegistry.CallXOperator)) {
                    // Under CallXOperator, no solution is a normal result: an empty stream rather
                    // than an error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A bare symbol that no pattern matched is returned unchanged, as its own
                    // value.
                    result = exp;
                }
                else {
                    // Any other non-matching form is rejected, and the whole exp is carried in the
                    // exception.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Gives a closure with the same closureid bound to a different environment. It passes null
        /// globals, which the constructor ignores anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq.MatchClosure(this.closureid, env, null);
        }
        #endregion

        #region Complementary classe(s)
        /// <summary>
        /// Matches the form (marker (idform callee) rest...). The marker is CallMarker or
        /// CallExplicitMarker, bare or inside a typed expression. The callee must structurally
        /// equal PrimaryCallee or AlternateCallee and must compare IsEqual to MethodName. For
        /// example, (CallMarker (IdMarker P) a b), where P equals PrimaryCallee and MethodName,
        /// binds InvocationName to P and RestCall to the segment (a b).
        /// </summary>
        [Serializable()]
        public class EnvironmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {

            #region Instance variables
            /// <summary>
            /// Set by the constructor. The matching methods take their own env parameter, which
            /// hides this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            #endregion

            #region Constructors
            public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            #endregion

            #region General methods
            /// <summary>
            /// If the well-formedness check returns null, the match fails at once. Otherwise the
            /// checked expression is cast to Compound, so the checker must return a compound
            /// whenever it returns non-null.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
                if (exp != null) return MatchCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp
                    , cframe, env, globals);
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The head must be a call marker. Each frame that match yields is then passed through
            /// label 6 to MatchArguments along with the tail. An empty list (nil) fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchCallMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, 
                        cframe, env, globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6
                        , new Object[] { exp.cdr, env, globals}));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Requires at least one element after the marker. That first element must be an
            /// identifier form, and each frame it yields goes through label 5 so that what follows
            /// it is bound as the rest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchIdentifier((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, 
                        cframe, env, globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5
                        , new Object[] { exp.cdr, env, globals}));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Binds whatever remains after the identifier form, which may be nil, giving an empty
            /// segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindRestSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Adds a RestCall binding whose value is a SegmentAtom spanning exp through nil. The
            /// updated frame is returned directly as a one-solution result. The iseg argument does
            /// not affect the binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding
                 )new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                (SymbolRegistry.RestCall,
                new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                return cframe;
            }

            /// <summary>
            /// Accepts only an expression the functor check passes against IdMarker. The items
            /// after that head are then matched as the identifier's arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.IdMarker);
                if (exp != null) return MatchIdentifierArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Exactly one argument is allowed: the list must be non-nil and its cdr must be nil.
            /// For (P), P is matched as the invocation and each resulting frame goes to the guard
            /// at label 4. Both () and (P Q) fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentifierArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                        || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                    return MatchInvocation((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, 
                        cframe, env, globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4
                        , new Object[] { env, globals}));
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Calls the IsEqual procedure found in env on the list (InvocationName MethodName). It
            /// passes null as the call expression, so the result is a stream of truth values, not a
            /// frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckInvocationName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(SymbolRegistry.IsEqual)
                    .apply(env.lookupVariable(SymbolRegistry.InvocationName)
                    .crossCons(env.lookupVariable(SymbolRegistry.MethodName)
                    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }

            /// <summary>
            /// The invocation has no extra checks of its own beyond matching and binding the
            /// callee.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvocation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchAndBindInvocation(exp, cframe, env, globals);
            }

            /// <summary>
            /// Callee matching comes first. Each frame that matches then has InvocationName bound
            /// to exp through label 2, so the guard at label 4 can read it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndBindInvocation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = MatchInvocationSymbol(exp, cframe, env, globals);
                return result
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2
                        , new Object[] { exp, env, globals}));
            }

            /// <summary>
            /// Stores the callee expression itself, not a name string, under InvocationName. This
            /// relies on the Sexp also being a Flowable.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvocationName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding
                 )new Zenletia.Kablok.Runtime.evaluator.environments.Binding
                (SymbolRegistry.InvocationName,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }

            /// <summary>
            /// Tries PrimaryCallee now and defers AlternateCallee through the promise at label 1.
            /// Interleave merges both solution streams, so an expression equal to both would
            /// succeed twice. The promise captures the incoming frame in f.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvocationSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = MatchPrimaryCallee(exp, cframe, env, globals);
                return result
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1
                        , new Object[] { exp, f, env, globals}));
            }

            /// <summary>
            /// Succeeds only on structural (equalp) equality with the cached compound. It adds no
            /// binding and returns the frame as given.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.AlternateCallee))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return cframe;
            }

            /// <summary>
            /// Same test as MatchAlternateCallee, against the primary callee compound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryCallee(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CompoundCache.PrimaryCallee))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return cframe;
            }

            /// <summary>
            /// Tries CallMarker directly and defers CallExplicitMarker through the promise at label
            /// 0. Either marker lets matching continue with the same frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = MatchCallMarkerSymbol(exp, cframe, env, globals);
                return result
                    .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0
                        , new Object[] { exp, f, env, globals}));
            }

            /// <summary>
            /// Accepts CallExplicitMarker either as the bare symbol or as the inner expression of a
            /// typed expression, so a type annotation on the marker does not block the match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExplicitMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallExplicitMarker)
                    || (exp.typedExpressionp()
                        && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallExplicitMarker))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return cframe;
            }

            /// <summary>
            /// Same dual test as MatchCallExplicitMarker, but against CallMarker.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallMarkerSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallMarker)
                    || (exp.typedExpressionp()
                        && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.CallMarker))))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return cframe;
            }

            /// <summary>
            /// Runs the continuation that a label stands for. Each label's state array must match
            /// what its creator stored: labels 6 and 5 take (tail, env, globals), label 4 takes
            /// (env, globals), label 3 takes (frame), label 2 takes (exp, env, globals), and labels
            /// 1 and 0 take (exp, frame, env, globals). For flatmap labels, arg is the frame just
            /// produced.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) {
                    case 6: return MatchArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg
                        , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    case 5: return BindRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg
                        , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    // The guard on the method name. It adjoins the frame so that InvocationName is
                    // visible, then evaluates the comparison. A single result passes the frame
                    // through unless it is FALSE. A multi-valued result is filtered element by
                    // element through label 3.
                    case 4: 
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable _tmp2_ = null;
                        _tmp2_ = CheckInvocationName(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg)
                             , (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        if (_tmp2_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (_tmp2_.isSingletonStream()) {
                            if (_tmp2_ != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return arg;
                            else
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                            return _tmp2_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3
                                , new Object[] { arg}));

                    // For one truth value from the guard stream: anything other than FALSE keeps
                    // the captured frame, and FALSE drops it.
                    case 3: 
                        if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                        else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        break;
                    // The three promise and flatmap labels are thin adapters back to the stage
                    // methods above. Labels 1 and 0 take the frame from state, not arg, because
                    // promises take no argument.
                    case 2: return BindInvocationName((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg
                        , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    case 1: return MatchAlternateCallee((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
                        , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    case 0: return MatchCallExplicitMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
                        , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                }
                return result;
            }

            /// <summary>
            /// The entry point that the matcher framework calls. All of the work happens in
            /// MatchExpression.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchExpression(exp, cframe, env, globals);
            }
            #endregion
        }
        #endregion
    }

}

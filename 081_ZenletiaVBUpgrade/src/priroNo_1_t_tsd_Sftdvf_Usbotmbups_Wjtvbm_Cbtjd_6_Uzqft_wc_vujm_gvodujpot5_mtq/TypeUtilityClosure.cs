/*
 * Implements a four-clause closure for the Kablok evaluator: the id given at construction picks
 * one clause. apply matches the argument list against that clause's pattern, which yields a frame
 * of bindings or the empty stream on mismatch, then evaluates the clause body in the closure's
 * environment adjoined with that frame. Clause 0's staged pattern match and clause 2's guard
 * filter chain through GenericInternalFunction objects; their integer label makes the stream call
 * back into call on this instance, which routes to the next stage with the state array captured
 * when the object was created. When no clause matches, apply returns the empty stream, returns a
 * symbol as its own result, or throws OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    /// <summary>
    /// Each instance carries closureid plus the environment handed to the ClosureAtom base, so
    /// getcopy can rebuild an equivalent closure over another environment.
    /// </summary>
    [System.Serializable]
    public class TypeUtilityClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
        /// <summary>
        /// Accepts exactly one argument and binds nothing: a one-element list yields the empty
        /// PairFrame.nil as a successful match, while nil or any list whose cdr is not nil yields
        /// the empty stream. E.g. (x) matches; () and (x y) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
            cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe1;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Clause 3's body ignores its environment and yields Globals.FALSE, so a one-argument call
        /// to clause 3 evaluates to FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Takes the first three list elements one at a time into m50262, z150263 and z150143,
        /// returning the empty stream as soon as the list runs out. It then requires exactly one
        /// element left, which goes to m50144. A four-element list (a b c d) reaches
        /// BindClosure2LastArg with d, while three or five elements fail. The resulting frame still
        /// has to pass the guard in FilterClosure2Match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
            cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool
            cond1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (cond1 == false)
            {
                // The frame returned by addBinding is kept, and each later binding is added onto
                // it, so the finished frame holds all four names.
                cframe0 = cframe0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50262, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cond1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (cond1 == false)
            {
                cframe0 = cframe0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150263, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cond1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (cond1 == false)
            {
                cframe0 = cframe0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150143, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder must be a one-element list here: nil (only three arguments) or a
            // longer tail fails.
            cond1 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (cond1 == false)
            {
                return FilterClosure2Match((BindClosure2LastArg(exp.car, cframe0, env, globals)), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps the candidate frame only if the guard accepts it. A guard that yields the empty
        /// stream or a single FALSE rejects the frame. A single non-FALSE value returns the frame
        /// itself. A multi-valued guard is flatmapped through call label 4, which returns the frame
        /// once per non-FALSE result, so the same frame may appear several times.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterClosure2Match(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool
            cond2 = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (cond2 == false)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable
                surrod0 = null;
                // The guard runs in env adjoined with the candidate frame so it can read the bound
                // m50144. The cast relies on matchresult being the frame built by
                // BindClosure2LastArg.
                surrod0 = EvalClosure2Guard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                cond2 = surrod0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (cond2 == false)
                {
                    surrod0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // isSingletonStream separates the one-result case, decided directly, from the
                    // general stream case handled by flatmap.
                    cond2 = surrod0.isSingletonStream() == false;
                    if (cond2 == false)
                    {
                        // The single result itself, not its head, is compared with Globals.FALSE.
                        cond2 = surrod0 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (cond2 == false)
                        {
                            surrod0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            surrod0 = matchresult;
                        }
                    }
                    else
                    {
                        // Label 4 carries matchresult in state[0]; call returns it for each guard
                        // result that is not FALSE and the empty stream otherwise.
                        surrod0 = surrod0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, new object [ ] {
                               matchresult
                        }));
                    }
                }
                return surrod0;
            }
        }
        
        /// <summary>
        /// A two-step guard on the fourth argument. It first applies the function bound to z150271
        /// to the one-element list (value of m50144). If the head of that result is FALSE, the
        /// guard is FALSE. Otherwise it returns whatever the function bound to z150269 gives for
        /// the list (Keywords.m50270, value of m50144). The second call runs only when the first
        /// passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure2Guard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m50144).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.z150269).apply(Keywords.m50270.crossCons(env.lookupVariable(SymbolCatalog.m50144).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Adds the fourth argument under m50144 and returns the extended frame as the match
        /// result; this stage cannot fail by itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure2LastArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50144, exp));
            return cframe;
        }
        
        /// <summary>
        /// Applies the function bound to z150135 to the four bound values in argument order. A
        /// FALSE head yields TRUE with no further work. Any other head runs the callable from
        /// MUtils.the_sexecuting(z150255, value of m50256) with no arguments and returns its result
        /// stream without forcing it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z150135).apply(env.lookupVariable(SymbolCatalog.m50262).crossCons(env.lookupVariable(SymbolCatalog.z150263).crossCons(env.lookupVariable(SymbolCatalog.z150143).crossCons(env.lookupVariable(SymbolCatalog.m50144).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : MUtils.the_sexecuting(SymbolCatalog.z150255, env.lookupVariable(SymbolCatalog.m50256)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Unlike clause 2, this checks the whole length once up front: only a list of exactly four
        /// elements matches, binding them in order to m50262, z150263, z150143 and m50144. No guard
        /// follows, so any four values match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
            cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4)
            {
                cframe1 = cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50262, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150263, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150143, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50144, exp.car));
                exp = exp.cdr;
                return cframe1;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the same z150135 test over the four bindings as clause 2's body. A FALSE head
        /// returns TRUE; otherwise ExecuteClosure1Actions decides the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.z150135).apply(env.lookupVariable(SymbolCatalog.m50262).crossCons(env.lookupVariable(SymbolCatalog.z150263).crossCons(env.lookupVariable(SymbolCatalog.z150143).crossCons(env.lookupVariable(SymbolCatalog.m50144).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ExecuteClosure1Actions(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteClosure1Actions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions drives this stream to completion and its values are discarded, so
            // the z150255 call has finished before z150261 is read below.
            MUtils.the_sexecuting(SymbolCatalog.z150255, env.lookupVariable(SymbolCatalog.m50256)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            // pretmp2 is the negation of z150261's head: FALSE when z150261 holds a non-FALSE
            // value, TRUE when it holds FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            pretmp2 = env.lookupVariable(SymbolCatalog.z150261).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // When z150261 held FALSE, the function bound to m50258 is applied to the list
            // (z150259). Its result, wrapped in a one-element list, goes to the z150257 callable
            // obtained through MUtils.the_sexecuting with m50256's value, and that call's stream
            // is returned. Otherwise the result is TRUE. Keywords.m50260 is built on first use and
            // reused afterwards.
            return pretmp2.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (MUtils.the_sexecuting(SymbolCatalog.z150257, env.lookupVariable(SymbolCatalog.m50256)).apply(env.lookupVariable(SymbolCatalog.m50258).apply(Keywords.m50260 != null ? Keywords.m50260 : (Keywords.m50260 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z150259,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Starts clause 0's staged match. The first element must be a z150237 compound, whose
        /// arguments are bound as a segment to m50234. Call label 2 then hands each frame from that
        /// stage to MatchClosure0Rest together with the remaining list, env and globals. An empty
        /// argument list fails immediately.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame
            cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state order {rest, env, globals} must stay in step with the casts in call's
                // labels 0 to 2.
                return MatchFirstFunctor(exp.car, cframe1, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object [ ] {
                           exp.cdr,
                           env,
                           globals
                    }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the second element as a z149879 compound, then uses label 1 to bind the last two
        /// elements through BindClosure0Tail. For (A B c d), with A already matched, B is checked
        /// here and (c d) travels in state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchOuterFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object [ ] {
                           exp.cdr,
                           env,
                           globals
                    }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two remaining elements and binds them to z150143 and m50144. E.g. (c d)
        /// succeeds, while (c) or (c d e) returns the empty stream and drops the frame built so
        /// far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClosure0Tail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150143, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50144, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression checks that the expression is headed by z149879, and
        /// a null result is treated as a mismatch. On a match, the compound's arguments (its cdr)
        /// are matched next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149879)) != null)
            {
                return MatchOuterFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The z149879 compound needs at least one argument. The first must be a z150227 compound
        /// with no arguments, and the rest are bound as a segment by BindOuterSegment via call
        /// label 0. E.g. (z149879 (z150227) p q) binds z150229 to a segment over (p q), while
        /// (z149879) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchInnerFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                    Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object [ ] {
                           exp.cdr,
                           env,
                           globals
                    }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOuterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the remaining outer arguments on as the list to be bound.
            return BindOuterSegmentTo(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOuterSegmentTo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds z150229 to a SegmentAtom built from the remaining list and nil. An empty
            // remainder still matches, giving a segment over nil.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150229, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Checks for a z150227-headed compound and passes its argument list to MatchEmptyArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150227)) != null)
            {
                return MatchEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the frame unchanged only when the argument list is nil, so (z150227)
        /// matches but (z150227 x) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks clause 0's first element for the z150237 head. On success, its argument list,
        /// even an empty one, becomes a segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z150237)) != null)
            {
                return BindFirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindFirstSegmentTo(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegmentTo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m50234 to a SegmentAtom over the z150237 compound's arguments and returns the
            // extended frame as a single match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50234, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Clause 0's body yields Globals.FALSE whatever the bindings hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
    
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects created in this class.
        /// label is the number given at creation, state is the captured array, and arg is the
        /// stream element being flatmapped. Labels 0 to 2 continue clause 0's match, with arg as
        /// the frame so far; label 4 is clause 2's guard filter; labels 3 and 5 evaluate the bodies
        /// of clauses 0 and 2. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int
        label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
            switch (label)
        {
            case 5:
                // The closure's own environment is extended with the frame at arg's head. The
                // result passes through the static InternalFunction.addjoinresult before being
                // cast back, and state[0] holds the globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                res = this.EvalClosure2Body((Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
        
                case 4:    
                    // arg is one guard result, and only a FALSE result drops the frame held in
                    // state[0].
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                break;


                case 3:
            // Follows the label 5 pattern, but evaluates clause 0's body for each matched frame.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            res = this.EvalClosure0Body((Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;



        case 2:
            // arg is the frame from MatchFirstFunctor; matching continues with the second element.
            res = MatchClosure0Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
        case 1:
            // arg is the frame after the second element matched; the last two elements are bound
            // next.
            res = this.BindClosure0Tail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
        case 0:
            // arg is the frame after the z150227 check; the remaining outer arguments are bound as
            // a segment.
            res = BindOuterSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
        }
        return res;
    }
        
        /// <summary>
        /// Selects which of the four clauses apply runs. Any other id matches nothing, and apply
        /// then returns null without reaching the failure handling.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, where apply and call read it as env.
        /// </summary>
        public TypeUtilityClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        

        /// <summary>
        /// Runs the clause chosen by closureid: match args, then on success evaluate the body in
        /// env adjoined with the head of the match result. For clauses 0 and 2, when exp is
        /// SymbolCatalog.EndMarker, the body is instead mapped lazily over every matched frame
        /// through call labels 3 and 5. A match stream with several frames, such as clause 2
        /// repeating a frame, then yields all body results rather than only the head's.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mcnf0=null;

            switch (closureid)
            {
                case 3:
                    mcnf0 = MatchClosure3Args(args, env, globals);
                    if (mcnf0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Clause 3 matches at most one empty frame, so taking the head is enough.
                        res = EvalClosure3Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mcnf0.getHead()), globals);
                    }
                    break;
                case 2:
                    mcnf0 = MatchClosure2Args(args, env, globals);
                    if (mcnf0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Any exp other than EndMarker gets the eager evaluation, which uses only
                        // the head frame.
                        if (exp != SymbolCatalog.EndMarker)
                        {
                            res = EvalClosure2Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mcnf0.getHead()), globals);
                        }
                        else
                        {
                            res = mcnf0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                                Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object [] {
                                    globals
                                }));
                        }
                    }
                    break;
                case 1:
                    mcnf0 = MatchClosure1Args(args, env, globals);
                    if (mcnf0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = EvalClosure1Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mcnf0.getHead()), globals);
                    }
                    break;
                case 0:
                    mcnf0 = MatchClosure0Args(args, env, globals);
                    if (mcnf0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.EndMarker)
                        {
                            res = EvalClosure0Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mcnf0.getHead()), globals);
                        }
                        else
                        {
                            res = mcnf0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
                                Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object [] {
                                    globals
                                }));
                        }
                    }
                    break;
            }
            // On a real mismatch with EndMarker, the empty stream signals no match. A SymbolAtom
            // exp is returned as the result itself. Any other exp raises OutOfTheLanguageException
            // carrying it.
            if (mcnf0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.EndMarker)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    res = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return res;
        }

        
        /// <summary>
        /// Rebuilds the same clause over the given environment. closureid is the only per-instance
        /// state carried over, and null is passed for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.TypeUtilityClosure(closureid, env, null);
        }
    }
}

/*
 * Matches a query clause shaped as a functor with two arguments, binds those arguments into a
 * frame, and evaluates an alternative through a chain of procedures looked up in the environment.
 * MatchClause takes a one-element clause list and passes its element to SolveClause, which runs
 * MatchQueryPattern and BindQueryArguments to build a frame and hands each frame to a
 * continuation. EvaluateAlternative, TryResolvedQuery and ProcessResolvedQuery share state through
 * environment variables: each step defines a variable that a later step reads, so their calling
 * order matters. ResolveQueryTarget tries two pattern matchers in turn and keeps only the first
 * frame from the one that succeeds. SolveAlternativeGoals solves a goal list one goal at a time by
 * chaining streams.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    [Serializable]
    public partial class AlternativeQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty frame, so the clause sees no bindings from an earlier
            // match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp is non-nil and its cdr is nil, which means a list of
            // exactly one element. For example, (c) goes to SolveClause with c, while nil or (c d)
            // gives the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.SolveClause(exp.car, aux_a, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            // flatmap applies the continuation to every frame MatchQueryPattern yields and joins
            // the results. The captured array carries exp, env and globals into it. If the pattern
            // fails, the stream is empty and the continuation never runs.
            retval = this.MatchQueryPattern(exp, cframe, env, globals); return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 48, new object[] { exp, env, globals }));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Pushes a binding of z149709 to exp on top of the incoming frame. The extended frame
            // is returned directly as the result, because a Frame can be returned where a Flowable
            // is expected.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149709, exp));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor check against m49768 fails.
            // On success its result replaces exp and is cast to Compound, so cdr gives the
            // argument list with the functor removed.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null)
            {
                return this.BindQueryArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The match requires exactly two arguments. For example, (m49768 A B) yields the
            // arguments (A B), which bind m49676 to A and m50440 to B in one frame. One or three
            // arguments give the empty stream and no frame.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.m53306, env.lookupVariable(SymbolCatalog.m51930).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53480)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // If z150187 applied to m53306 has a non-FALSE head, z151903 is set to nil and
            // TryResolvedQuery is skipped. Otherwise z151903 holds whatever TryResolvedQuery
            // returns.
            env.defineVariable(SymbolCatalog.z151903, (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : this.TryResolvedQuery(env, globals))).forceAllSolutions();
            // When z150187 applied to z151903 gives FALSE, z151903 itself is the result. Otherwise
            // the result comes from CompleteAlternative.
            return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z151903).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z151903) : this.CompleteAlternative(env, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.m53518).apply((Keywords.z153519 ?? (Keywords.z153519 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m52098), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.m53520 ?? (Keywords.m53520 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53462), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53536)).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m53518).apply((Keywords.z153519 ?? (Keywords.z153519 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m52098), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.SuccessFrame), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // If the head of z150261 is FALSE, z149927 combines m49928 applied to the value of
            // m49676 with m49916 applied to the cached list holding m53536. Otherwise the result
            // is z153537 applied to nil.
            return (env.lookupVariable(SymbolCatalog.z150261).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.m53538 ?? (Keywords.m53538 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53536), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.z153537).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryResolvedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(SymbolCatalog.m53482, env.lookupVariable(SymbolCatalog.z153483).apply(this.ResolveQueryTarget(env, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // A non-FALSE head from z150187 on m53482 returns nil and skips ProcessResolvedQuery
            // entirely.
            return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53482).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : this.ProcessResolvedQuery(env, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResolvedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first two effect calls are the same calls that open CompleteAlternative. The
            // four after them are forced in order before any variables are derived.
            env.lookupVariable(SymbolCatalog.m53518).apply((Keywords.z153519 ?? (Keywords.z153519 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m52098), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.m53520 ?? (Keywords.m53520 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53462), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.z153521).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m53522).apply((Keywords.m53524 ?? (Keywords.m53524 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z153523), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply((Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.SuccessFrame), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // Reads m53306, which EvaluateAlternative defines. The result z153525 feeds both
            // m53526 and the new value of m53306 on the next two lines.
            env.defineVariable(SymbolCatalog.z153525, env.lookupVariable(SymbolCatalog.m53302).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.m53526, env.lookupVariable(SymbolCatalog.z153527).apply(env.lookupVariable(SymbolCatalog.z153525).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m53306, env.lookupVariable(SymbolCatalog.m53528).apply(env.lookupVariable(SymbolCatalog.z153525).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // z153529 is z150441 applied to a five-element list: keyword m53530,
            // the_sexecuting(m51018, z151019) applied to the updated m53306, m53530 again,
            // z153531, and m53532 applied to m53482.
            env.defineVariable(SymbolCatalog.z153529, env.lookupVariable(SymbolCatalog.z150441).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53530)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018, env.lookupVariable(SymbolCatalog.z151019)).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m53530)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z153531)).crossCons(env.lookupVariable(SymbolCatalog.m53532).apply(env.lookupVariable(SymbolCatalog.m53482).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals)).forceAllSolutions();
            // Both branches end with m49916 applied to the cached list holding z153533. When
            // z150187 on m53526 gives FALSE, an inner z149927 first combines m49928 of m53526 with
            // m49916 of z153529. Otherwise m49916 of z153529 is used alone in that position.
            return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53526).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z153529).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.m53534 ?? (Keywords.m53534 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z153533), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m53526).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z153529).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply((Keywords.m53534 ?? (Keywords.m53534 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.z153533), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The target is the head of the value of m49676. Both matchers below receive the same
            // empty frame aux_b.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp aux_a = env.lookupVariable(SymbolCatalog.m49676).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux_b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any result other than theEmptyStream counts as a match. In that case b is false and
            // the first branch runs.
            bool b = ((retval = this.m53504(aux_a, aux_b, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if ((b == false))
            {
                // Only the first frame is adjoined, so any further solutions from the matcher are
                // dropped. z151857 is then applied to the value of z153499 looked up in the
                // extended environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()));
                return env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z153499).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Runs only when m53504 produced no frame. MatchAlternativePattern is the
                // fallback, and a success is handled the same way as in the branch above.
                b = ((retval = this.MatchAlternativePattern(aux_a, aux_b, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((b == false))
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()));
                    return env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z153499).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else
                {
                    // When neither matcher succeeds, the result is nil rather than the empty
                    // stream, so TryResolvedQuery still has a value to pass to z153483.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // On a match against functor z149757, the argument list after the functor is solved as
            // a list of goals.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null)
            {
                return this.SolveAlternativeGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternativeGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty goal list yields the empty stream, meaning no solution, rather than
            // returning the incoming frame.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // z153509 solves the first goal against cframe. For each frame it yields, the
                // continuation receives the remaining goals together with env and globals, and the
                // streams it produces are joined by flatmap.
                return this.z153509(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Implements a closure whose behaviour depends on closureid (0 to 3), where each variant pairs a
 * Match method with an Eval body. The Match method checks the argument list and returns either a
 * binding frame or KStream.theEmptyStream. apply runs the Match method, extends the captured
 * environment with the returned frame, and then runs the body, which reads its bindings back
 * through env.lookupVariable. The reference and user-type bodies look up the type in the
 * environment's GlobalSymbolTable. If no arguments match, the result depends on the exp argument:
 * an empty stream, exp itself, or an exception.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Closure atom whose env comes from the ClosureAtom base, so copies made by getcopy share the
    /// closureid but can run against another environment.
    /// </summary>
    [Serializable()]
    public class AssertStream : ClosureAtom
    {
        /// <summary>
        /// Expects at least two arguments. With args (A B C D), it binds NewTypeCompleteName to A
        /// and BaseType to B, then passes (C D) on to become the parent segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame idframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            {
                // With no arguments the match fails at once and no partial frame is returned.
                if (exp != Compound.nil)
                {
                    idframe = idframe.addBinding(new Binding(SymbolCatalog.NewTypeCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            ;
            {
                // A one-element list fails here, so a frame never holds a complete name without a
                // base type.
                if (exp != Compound.nil)
                {
                    idframe = idframe.addBinding(new Binding(SymbolCatalog.BaseType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            ;
            // The remaining list is passed as both exp and iseg; only exp is used to build the
            // segment.
            return MatchParentSegment(exp, exp, idframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Wraps the rest of the list, which may be empty when exactly two arguments were
            // given, as a SegmentAtom bound to ParentType. The extended frame is the result, so
            // this step cannot fail the match.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ParentType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Returns Compound.nil whatever the frame holds, so a successful new-type match always
        /// evaluates to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNewTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Matches exactly one argument, and only if AMHelper.isType accepts it as VbUserType. The
        /// argument is bound to TypeSymbol for EvalUserTypeBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rulesframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both the empty list and a list of two or more elements fall to the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (AMHelper.isType(SymbolCatalog.VbUserType, exp.car, env, globals))
                {
                    rulesframe = rulesframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return rulesframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Looks up TypeSymbol with GetType against GlobalSymbolTable and stores the result as
        /// TypeDefinition. forceAllSolutions evaluates it eagerly before CheckTypeDefinition reads
        /// its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUserTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.TypeDefinition, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals))).forceAllSolutions();
            // When the definition fails the check the result is nil; otherwise ToSegment is
            // applied to the stored definition with an empty argument list.
            return CheckTypeDefinition(env, globals).getHead() == Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : MUtils.the_sexecuting(SymbolCatalog.ToSegment, env.lookupVariable(SymbolCatalog.TypeDefinition)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Compound.nil, null, globals);
        }

        /// <summary>
        /// Turns the pattern match on the head of TypeDefinition into Globals.TRUE or
        /// Globals.FALSE, so callers test the outcome with getHead rather than comparing against
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.TypeDefinition).getHead();
            Flowable f = null;
            Frame initframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any result other than the empty stream counts as a match; the returned frame itself
            // is discarded.
            if ((f = MatchTypeDefinition(exp, initframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields non-null only when the expression is headed by
        /// ToMultipleHashtable. In that case exp holds the checked compound, whose cdr gives the
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null)
            {
                return MatchTypeDefinitionArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly one argument of any value and returns the incoming frame with no new
        /// binding. For example, (ToMultipleHashtable x) matches, while (ToMultipleHashtable) or
        /// (ToMultipleHashtable x y) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinitionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as MatchUserTypeArg, but the single argument must satisfy Vb6Ref and is bound
        /// to Ref.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRefArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame rulesframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (AMHelper.isType(SymbolCatalog.Vb6Ref, exp.car, env, globals))
                {
                    rulesframe = rulesframe.addBinding(new Binding(SymbolCatalog.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return rulesframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Resolves the referenced type through GetType and writes it to TypeSymbol, forcing all
        /// solutions first. The forced value is then passed to the environment's
        /// GetTypeDefinitionSegment closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalRefBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.TypeSymbol, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.GetTypeDefinitionSegment).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals);
        }

        /// <summary>
        /// Succeeds on exactly one argument with an empty frame, so the body sees the captured
        /// environment plus no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return emptyframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Always nil, so variant 0 only checks arity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleArgBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Callback used by the flatmap in apply. Label 0 is the only handled label; any other
        /// leaves res null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case 0:
                    // Each frame produced by the match is adjoined to the closure's env. The
                    // resulting environment is stored in the static InternalFunction.addjoinresult
                    // before the body runs.
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = EvalNewTypeBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Selects the Match/Eval pair in apply: 0 for single argument, 1 for reference, 2 for user
        /// type, 3 for new type. Values outside 0 to 3 run no case, so res and p stay null.
        /// </summary>
        public int closureid = 0;

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable res = null;
            Flowable p = null;
            switch (closureid)
            {
                case 0:
                    // Only the head of p is used as the frame, so each variant evaluates one
                    // solution when it does not flatmap.
                    p = MatchSingleArg(args, env, globals);
                    if (p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = EvalSingleArgBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p.getHead()), globals);
                    }
                    break;
                case 1:
                    p = MatchRefArg(args, env, globals);
                    if (p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = EvalRefBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p.getHead()), globals);
                    }
                    break;
                case 2:
                    p = MatchUserTypeArg(args, env, globals);
                    if (p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        res = EvalUserTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p.getHead()), globals);
                    }
                    break;
                case 3:
                    p = MatchNewTypeArgs(args, env, globals);
                    if (p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // For the CallXOperator form, the body is mapped over every frame in p
                        // instead of just the first. The label 0 and globals array given to
                        // GenericInternalFunction match the case handled in call.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            res = EvalNewTypeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)p.getHead()), globals);
                        }
                        else
                        {
                            res = p.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
            }
            // A failed match in any variant ends here, and res is replaced by the fallback.
            if (p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under CallXOperator a failed match yields the empty stream, so callers see no
                // solutions rather than an error.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A SymbolAtom passed as exp is returned unchanged as the fallback value.
                    if (exp is SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        // Any other exp with unmatched arguments is reported as outside the
                        // language.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Only cid is stored here; env goes to the base class.
        /// </summary>
        public AssertStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Passes null for globals, which the constructor does not store, so the copy behaves like
        /// the original apart from its environment.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new AssertStream(this.closureid, env, null);
        }
    }
}

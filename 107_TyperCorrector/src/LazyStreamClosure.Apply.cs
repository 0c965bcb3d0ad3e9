/*
 * Implements a closure whose behavior is chosen by an integer id. `apply` first evaluates the
 * arguments with one of four helpers, which yields a stream of frames. If the stream has frames,
 * `apply` either runs one body in the captured environment extended with the first frame, or, for
 * the `CallXOperator` expression, flat-maps every frame through an internal function. If the
 * stream is empty, `apply` returns an empty stream, returns the symbol itself, or throws.
 * `getcopy` rebinds the same id to another environment.
 */
namespace TyperCorrector
{
    public partial class LazyStreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects which argument evaluator and body `apply` runs; only the values 0 to 3 have
        /// cases, and `getcopy` carries the value over unchanged.
        /// </summary>
        public int closureid = 0;
        public LazyStreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `r` holds the result and `f` the stream of frames from evaluating the arguments; an
            // id outside 0 to 3 matches no case, so both stay null, and because null is not the
            // empty-stream singleton, `apply` returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            switch (closureid)
            {
                case 3:
                    f = EvaluateSequence2(args, env, globals);
                    // The `(object)` casts make this a reference check against the single shared
                    // empty stream, bypassing any overloaded equality operator, so only that exact
                    // instance counts as no frames.
                    if (!((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!((object)exp == (object)SymbolCatalog.CallXOperator))
                        {
                            // Outside the `CallXOperator` form only the first frame is used: it is
                            // adjoined to the captured environment and the body runs once in that
                            // extended environment.
                            r = InitializeMatcher(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
                        }
                        else
                        {
                            // In the `CallXOperator` form every frame in the stream goes through
                            // `flatmap`, with this closure, a numeric selector and globals handed
                            // to the internal function; each case passes its own selector.
                            r = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 80, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    f = EvaluateSequence(args, env, globals);
                    if (!((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!((object)exp == (object)SymbolCatalog.CallXOperator))
                        {
                            r = EvaluateMatchForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
                        }
                        else
                        {
                            r = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 61, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    f = MatchSequenceList(args, env, globals);
                    if (!((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!((object)exp == (object)SymbolCatalog.CallXOperator))
                        {
                            r = RunMatcherProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
                        }
                        else
                        {
                            r = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    f = EvaluateFirstThen(args, env, globals);
                    if (!((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if (!((object)exp == (object)SymbolCatalog.CallXOperator))
                        {
                            r = SolvePatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()), globals);
                        }
                        else
                        {
                            r = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Fallback for argument evaluation that yields no frames, handled once after the
            // switch for all four cases.
            if ((object)f == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolCatalog.CallXOperator)
                {
                    // For `CallXOperator`, having no frames gives an empty result stream rather
                    // than an error.
                    r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        // A symbol expression with no frames is returned as itself.
                        r = exp;
                    }
                    else
                    {
                        // Any other expression with no frames is rejected with an exception
                        // carrying that expression.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Returns a closure with the same id bound to the given environment; null is passed
            // for globals.
            return new LazyStreamClosure(closureid, env, null);
        }
    }
}

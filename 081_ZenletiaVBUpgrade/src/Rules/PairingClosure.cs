/*
 * Defines two closure types and a type constructor for the Kablok runtime that match argument
 * lists and build results by looking up functions in the environment and applying them to small
 * argument lists. Each closure's apply dispatches on closureid, runs a MatchArgs → MatchPattern →
 * MatchRest chain that yields either a frame or theEmptyStream, adjoins that frame's head to the
 * captured environment and calls a Build method. When the call's exp is Callxoperator, the build
 * instead runs lazily through flatmap, which reaches call with label 0 and the globals stored in a
 * one-element state array. RelationConstructor registers the PairingClosure instances as methods
 * and binds a two-element expression's parts to X and Y.
 */
namespace Zenletia.VBUpgrade.Rules {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid: 0 builds a string, 1 builds a result from no
    /// arguments, and 2 builds a pair from one matched argument.
    /// </summary>
    [System.Serializable()]
    public class PairingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Succeeds only for an argument list of exactly one element and hands that element to
        /// MatchPattern with an empty starting frame; any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-nil list whose cdr is nil has length one; nil and lists of two or more
            // elements fail here.
            if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchPattern(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the single argument against the WithoutMap functor through WfeHelper and
        /// continues with whatever follows the functor in the checked expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is overwritten with the checked expression, and a null result is the failure
            // signal, so the cast below runs only on a non-null value.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonSymbols.WithoutMap))) != null) {
                return MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty remainder, so the pattern matches the functor with no further
        /// elements; the returned frame is the unchanged cframe, which here is still PairFrame.nil
        /// and carries no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Evaluates PointGs applied to the two-element list (ArrowRes(X) ArrowRes(Y)); each
        /// crossCons onto nil makes a one-element argument list, and the outer crossCons joins the
        /// two ArrowRes results. X and Y must resolve in env, which is the captured environment
        /// with the matched frame adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.PointGs).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Y).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }

        /// <summary>
        /// Produces the same expression as BuildPair, PointGs over ArrowRes(X) and ArrowRes(Y), and
        /// is reached from closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.PointGs).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Y).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }

        /// <summary>
        /// Applies StringAppend to a five-element list: constant m68722, the FormatExpression
        /// result for X, constant z170957, the FormatExpression result for Y, and constant m68724.
        /// FormatExpression is wrapped by MUtils.the_sexecuting with GetExpr before being applied
        /// to each one-element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.m68722).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.X).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z170957).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Y).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.m68724).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }

        /// <summary>
        /// Continuation entry reached through GenericInternalFunction during flatmap; only label 0
        /// is handled and any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result = null;
            int label12 = label;
            switch (label12) {
                case 0:
                    // The adjoined environment is written to a static slot on InternalFunction and
                    // then read back at once, so this step relies on nothing else writing that
                    // slot in between.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    // state[0] holds the globals that apply placed in the state array, so the lazy
                    // path builds with the same globals as the direct path.
                    Result = BuildPair(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Selects the branch taken in apply; the values handled are 0, 1 and 2.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only the environment reaches the base class and only cid is stored; the globals
        /// parameter is not kept, which is why getcopy can pass null.
        /// </summary>
        public PairingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// For an id that no case handles, evalcondresult stays null rather than theEmptyStream, so
        /// the fallback below is skipped and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalcondresult = null;
            switch (closureid)
            {
                case 2: {
                    evalcondresult = MatchArgs(args, env, globals);
                    if (!(evalcondresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // For an ordinary call the pair is built at once from the head of the
                        // matched frame; for Callxoperator the frame stream is flatmapped so that
                        // each frame is built through call.
                        if (!(exp == CommonSymbols.Callxoperator)) {
                            Result = BuildPair(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalcondresult.getHead())), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable l170993 = evalcondresult;
                            PairingClosure l170994 = this;
                            int l170995 = 0;
                            // Label 0 and this one-element state array must agree with call, which
                            // switches on label 0 and casts state[0] to Globals.
                            object[] l170996 = new object[] {
                                globals};
                            Result = l170993.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l170994, l170995, l170996));
                        }
                    }
                    break;
                }
                case 1: {
                    // closureid 1 accepts only an empty argument list and builds with an empty
                    // frame adjoined; any argument makes the match fail.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        evalcondresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        Result = BuildResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalcondresult.getHead())), globals);
                    }
                    else {
                        evalcondresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                case 0: {
                    // closureid 0 has the same no-argument rule as closureid 1 but builds the
                    // string form.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        evalcondresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        Result = BuildString(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalcondresult.getHead())), globals);
                    }
                    else {
                        evalcondresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // Every failed match goes through this fallback: under Callxoperator it yields no
            // results, a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (evalcondresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == CommonSymbols.Callxoperator) {
                    Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        Result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Rebinds the closure to another environment while keeping its id; globals is null because
        /// the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PairingClosure(closureid, env, null);
        }
    }
    
    /// <summary>
    /// Type constructor whose match splits a two-element expression into X and Y and whose execbody
    /// installs the PairingClosure methods and the Type variable.
    /// </summary>
    [System.Serializable()]
    public class RelationConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new instance; constructing it also binds VbExpression in the same
        /// environment, so one call defines two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new RelationConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Methods are installed only on the first pass over an uninitialized environment,
            // while the Type definition below runs on every call.
            if (!env.IsInitialized()) {
                env.defineMethod(CommonSymbols.GetStr, new PairingClosure(0, env, globals));
                env.defineMethod(CommonSymbols.ToRes, new PairingClosure(1, env, globals));
                // ToRes is defined twice, once with the no-argument closure 1 and once with the
                // one-argument closure 2.
                env.defineMethod(CommonSymbols.ToRes, new PairingClosure(2, env, globals));
            }
            // The argument list holding z170963 is built once and cached in AtomConstants.m70964,
            // so later calls reuse the same compound when applying AmpType.
            env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpType).apply(((AtomConstants.m70964 != null) ? AtomConstants.m70964 : (AtomConstants.m70964 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z170963), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
        }

        /// <summary>
        /// Matches only an expression of length 2 and returns a frame binding X to the first
        /// element and Y to the second; any other length yields theEmptyStream. For a two-element
        /// list, X gets its car and Y the car of its cdr.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                // X is bound before Y, and each addBinding returns a new frame that replaces
                // cframe.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Y, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The base constructor receives AmpPointGs, and the instance stores its environment and
        /// globals, takes VbExpression as its type and registers itself under that name in e.
        /// </summary>
        public RelationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(CommonSymbols.AmpPointGs) {
            this.env = e;
            this.globals = g;
            this.type = CommonSymbols.VbExpression;
            e.defineVariable(CommonSymbols.VbExpression, this);
        }
    }
    
    /// <summary>
    /// Single-behaviour closure (closureid 0) that matches one argument with the same WithoutMap
    /// pattern as PairingClosure and builds its result with BuildAppend.
    /// </summary>
    [System.Serializable()]
    public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Requires exactly one argument and passes it, with an empty frame, to MatchPattern; a nil
        /// list or a longer one fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchPattern(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Replaces exp with the WfeHelper check result for the WithoutMap functor; null means no
        /// match, otherwise the part after the functor goes to MatchRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonSymbols.WithoutMap))) != null) {
                return MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an empty remainder matches, returning the still-empty starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies ToGs to the list (ArrowRes(AmpPointGs(X…)) ArrowRes(AmpPointGs(Y…))), where each
        /// inner argument is X or Y combined with nil by crossAppend rather than crossCons.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.ToGs).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpPointGs).apply(env.lookupVariable(CommonSymbols.X).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpPointGs).apply(env.lookupVariable(CommonSymbols.Y).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals);
        }

        /// <summary>
        /// Flatmap continuation for the Callxoperator path; label 0 adjoins the frame and calls
        /// BuildAppend with the globals from state[0], and other labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result = null;
            int label13 = label;
            switch (label13) {
                case 0:
                    // Uses the same static slot as PairingClosure.call, so the value must be
                    // consumed before another continuation overwrites it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    Result = this.BuildAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
            }
            return Result;
        }

        public int closureid = 0;

        public AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches, then builds directly or through flatmap exactly as PairingClosure does for
        /// closureid 2; any other id returns null because evalcondresult stays null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalcondresult = null;
            switch (closureid) {
                case 0: {
                    evalcondresult = MatchArgs(args, env, globals);
                    if (!(evalcondresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (!(exp == CommonSymbols.Callxoperator)) {
                            Result = BuildAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) evalcondresult.getHead())), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable l170975 = evalcondresult;
                            AppendClosure l170976 = this;
                            int l170977 = 0;
                            object[] l170978 = new object[] {
                                    globals};
                            // The label 0 passed here selects the only case in call, and the state
                            // array carries globals at index 0.
                            Result = l170975.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l170976, l170977, l170978));
                        }
                    }
                    break;
                }
            }
            // On a failed match, Callxoperator yields theEmptyStream, a symbol exp is returned as
            // is, and anything else throws OutOfTheLanguageException.
            if (evalcondresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == CommonSymbols.Callxoperator) {
                    Result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        Result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Copies the closure into a new environment with the same id; globals is dropped because
        /// the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AppendClosure(closureid, env, null);
        }
    }
}

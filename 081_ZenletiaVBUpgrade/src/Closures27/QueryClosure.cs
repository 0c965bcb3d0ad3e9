/*
 * Implements several interpreted closures in one class. apply picks a body by closureid. It first
 * matches the argument list into a Frame of bindings and, if that succeeds, runs the body in the
 * closure's environment extended with that frame. Each matching step returns the frame itself as a
 * Flowable, or KStream.theEmptyStream when the arguments have the wrong shape, and apply then
 * falls back on exp. Only case 1 matches in several steps: the one argument is checked by
 * WfeHelper, split into head and segment bindings, and each frame is extended through call label
 * 0. DefineAndSolve hands a new closure of id 2 to the function bound to m124424.
 */
namespace Zenletia.VBUpgrade.Closures27
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs: 0 to 3. For any other value res stays null, the
        /// empty-stream fallback is not taken, and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the id and the environment passed to the base class are
        /// kept.
        /// </summary>
        public QueryClosure (int cid,Environment env, Globals globals):base(env) 
        {
            this.closureid = cid;
        }
        /// <summary>
        /// The shape check always runs first. Its result is compared by reference with the shared
        /// empty stream, so a failed match must return exactly KStream.theEmptyStream.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        { 
            Flowable result = null;
            Flowable res = null;
            switch (this.closureid)
            {
                case 2:
                    res = this.BindFirstArg (args, env, globals);
                    if (!object.ReferenceEquals (res, KStream.theEmptyStream))
                    {
                        // The head of the returned frame is cast back to Frame and layered over
                        // env, so the body sees the argument bound to z1124419.
                        result = this.ApplyFirstArg (env.adjoin (((Frame) res.getHead())), globals);
                    }
                    break;
                case 3:
                    res = this.BuildPairFrame (args, env, globals);
                    if (!object.ReferenceEquals (res, KStream.theEmptyStream))
                    {
                        result = this.InvokeWithArgs (env.adjoin (((Frame) res.getHead())), globals);
                    }
                    break;
                case 1:
                    res = this.ProcessSingleExpression (args, env, globals);
                    if (!object.ReferenceEquals (res, KStream.theEmptyStream))
                    {
                        // When exp is not z1124441, only the first frame of the stream is used.
                        // Otherwise every frame is solved lazily through call label 1.
                        if (!object.ReferenceEquals (exp, Symbols.z1124441))
                        {
                            result = this.DefineAndSolve (env.adjoin (((Frame) res.getHead())), globals);
                        }
                        else
                        {
                            result = res.flatmap (new GenericInternalFunction (this, 1, new Object [] {globals}));
                        }
                    }
                    break;
                case 0:
                    res = this.BindSingleArg (args, env, globals);
                    if (!object.ReferenceEquals (res, KStream.theEmptyStream))
                    {
                        result = this.DefineOptimizedExpression (env.adjoin (((Frame) res.getHead())), globals);
                    }
                    break;
            }
            // The fallback for a failed match: z1124441 yields an empty stream, any other symbol
            // is returned unchanged, and a non-symbol exp is rejected with
            // OutOfTheLanguageException.
            if (object.ReferenceEquals (res, KStream.theEmptyStream))
            {
                if (object.ReferenceEquals (exp, Symbols.z1124441))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);

            }
            
            return result;
        }
        public override ClosureAtom getcopy (Environment env)
        { 
            // Keeps the same closureid so the copy runs the same body in the new environment;
            // passing null globals is harmless because the constructor ignores it.
            return new QueryClosure (this.closureid, env, null);;
        }
        /// <summary>
        /// Matches exactly two arguments. For (a b) it binds z1124447 to a and m124448 to b; for
        /// (a) or (a b c) it returns the empty stream.
        /// </summary>
        public Flowable BuildPairFrame (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length () == 2)
            {
                cframe = cframe.addBinding (new Binding (Symbols.z1124447, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (Symbols.m124448, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable InvokeWithArgs (Environment env, Globals globals)
        { 
            // Applies the function bound to z1124443 to the three-element list (first argument,
            // second argument, FALSE).
            return env.lookupVariable (Symbols.z1124443).apply (env.lookupVariable (Symbols.z1124447).crossCons (env.lookupVariable (Symbols.m124448).crossCons (((Sexp) Globals.FALSE).crossCons (Compound.nil))), null, globals);
        }
        public Flowable ProcessSingleExpression (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Accepts a list of exactly one element; both the empty list and longer lists fail the
            // match.
            if (!object.ReferenceEquals (exp, Compound.nil) && object.ReferenceEquals (exp.cdr, Compound.nil))
            {
                return this.ProcessEachExpression (exp.car, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ProcessEachExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flo = null;
            flo = this.EvaluateCheckedExpression (exp, cframe, env, globals);
            // Each frame produced by the checked expression is passed to call label 0 with the
            // original exp, env and globals captured in the state array, in that order.
            return flo.flatmap (new GenericInternalFunction (this, 0, new Object [] {exp, env, globals}));
        }
        public Flowable AddFrameBinding (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds m124436 to the whole checked expression, so the body can see it beside its
            // head and rest.
            cframe = cframe.addBinding (new Binding (Symbols.m124436, (Flowable) exp));
            return cframe;
        }
        public Flowable EvaluateCheckedExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression may replace exp with a normalised form; only a non-null result is
            // matched further, and the code casts it to Compound.
            if ((exp = WfeHelper.wfeCheckExpression (exp)) != null)
            {
                return this.BindHeadAndRest ((Compound) exp, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindHeadAndRest (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals (exp, Compound.nil))
            {
                // The head goes to z1124429 and exp moves to its tail. An empty compound fails the
                // match before any binding is added.
                cframe = cframe.addBinding (new Binding (Symbols.z1124429, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return this.BindSegmentArg (exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentArg (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        { 
            // The whole remaining tail is bound as one SegmentAtom to m124428. The iseg parameter
            // is not used here.
            return cframe.addBinding (new Binding (Symbols.m124428, (Flowable) (new SegmentAtom (exp, Compound.nil))));
        }
        public Flowable DefineAndSolve (Environment env, Globals globals)
        {
            // The order matters: z1124423 is defined and fully forced here because the next
            // statement looks it up.
            env.defineVariable (Symbols.z1124423, env.lookupVariable (Symbols.m124424).apply (new QueryClosure (2, env, globals).crossCons (env.lookupVariable (Symbols.m124428).crossCons (Compound.nil)), null, globals)).forceAllSolutions ();
            // Applies m124418 to (head, optimized env) and then applies the result to the elements
            // of z1124423. The value is stored in z1124417 and returned from there.
            env.defineVariable (Symbols.z1124417, env.lookupVariable (Symbols.m124418).apply (env.lookupVariable (Symbols.z1124429).crossCons (env.optimize ().crossCons (Compound.nil)), null, globals).apply (env.lookupVariable (Symbols.z1124423).crossAppend (Compound.nil), null, globals)).forceAllSolutions ();
            return env.lookupVariable (Symbols.z1124417);
        }
        public Flowable BindFirstArg (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!object.ReferenceEquals (exp, Compound.nil) && object.ReferenceEquals (exp.cdr, Compound.nil))
            {
                // Same one-argument match as BindSingleArg, binding z1124419.
                cframe = cframe.addBinding (new Binding (Symbols.z1124419, (Flowable) exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable ApplyFirstArg (Environment env, Globals globals)
        { 
            // Calls the function bound to m124414 with the single bound argument as its only
            // element.
            return env.lookupVariable (Symbols.m124414).apply (env.lookupVariable (Symbols.z1124419).crossCons (Compound.nil), null, globals);
        }
        public Flowable BindSingleArg (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!object.ReferenceEquals (exp, Compound.nil) && object.ReferenceEquals (exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding (new Binding (Symbols.z1124419, (Flowable) exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable DefineOptimizedExpression (Environment env, Globals globals)
        { 
            // Applies m124418 to (argument, optimized environment), forces all solutions into
            // z1124417, and returns that variable's value.
            env.defineVariable (Symbols.z1124417, env.lookupVariable (Symbols.m124418).apply (env.lookupVariable (Symbols.z1124419).crossCons (env.optimize ().crossCons (Compound.nil)), null, globals)).forceAllSolutions ();
            return env.lookupVariable (Symbols.z1124417);
        }
        public override Flowable call (int label, Object [] state, Sexp arg)
        { 
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The extended environment goes through the static field
                    // InternalFunction.addjoinresult before DefineAndSolve reads it, so that field
                    // holds the last frame processed.
                    InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
                    result = this.DefineAndSolve (InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    // state carries exp, env and globals in the order ProcessEachExpression packed
                    // them; arg is the frame produced for that expression.
                    result = this.AddFrameBinding ((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }
    }
}

/*
 * Closures for an s-expression evaluator. Each of the three classes is a ClosureAtom, and its
 * closureid picks one clause. apply runs that clause as a match step and then a body. The match
 * step checks the argument list and either returns a Frame of bindings or returns
 * KStream.theEmptyStream. If a frame comes back, the body runs in env adjoined with that frame and
 * applies functions looked up by name. If the match fails, the second apply argument decides
 * between no solutions, returning a symbol as is, or throwing. In m209998, clause 1 also goes
 * through a well-formedness check and a flatmap callback into call, and its body builds a clause-2
 * closure of the same class.
 */
namespace Zenletia.VBUpgrade.Closures9
{
    /// <summary>
    /// One-clause closure. With closureid 0 it takes exactly one argument and passes it to the
    /// function bound to z1210001.z1210169. No other id has a case in apply.
    /// </summary>
    [System.Serializable]
    public class m210146 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Match step for clause 0. It accepts only a list of exactly one element and binds
        /// z1210001.z1210009 to that element in a new frame started from PairFrame.nil. The Frame
        /// itself is returned as the Flowable, and apply takes it back out with getHead. Example:
        /// args (x) gives {z1210009 → x}. Args () fails the nil test and (x y) fails the cdr test;
        /// both give KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210171(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Both tests are needed. The first rejects an empty list and the second rejects lists
            // of two or more elements, so only a single argument reaches the binding.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame returned by addBinding is the one kept and handed back, so reassigning
                // cframe matters.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 0. It runs in the environment that apply adjoined with the match frame,
        /// so z1210009 resolves to the single argument. It wraps that value into a one-element list
        /// with crossCons onto Compound.nil and applies the function bound to z1210169 to it. null
        /// is passed as the expression argument, and the Flowable that comes back is the clause
        /// result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210168(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.z1210169).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Clause selector. Only the constructor sets it, getcopy carries it over, and apply
        /// switches on it.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base ClosureAtom. globals is accepted but not stored, so the null
        /// that getcopy passes for it has no effect here.
        /// </summary>
        public m210146(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the clause chosen by closureid. val and cframe start as null. A closureid with no
        /// case leaves both null, so neither the body nor the fallback runs and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val =
                null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe =
                null;


            switch (closureid)
            {
                case 0:
                    // The match runs first, and the body is evaluated only when it produced a
                    // frame. getHead takes that frame back out of the Flowable before env.adjoin
                    // layers it over the closure's environment.
                    cframe = z1210171(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = m210168(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
            }

            // Fallback when the match failed. exp is the expression supplied by the caller. If it
            // is the z1210031 value, the result is the empty stream, meaning no solutions. If it
            // is a SymbolAtom, it is returned unchanged as the value. Anything else raises
            // OutOfTheLanguageException carrying exp. Example: calling with two arguments and exp
            // set to a symbol s returns s.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == z1210001.z1210031)
                {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    val = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return val;
        }

        /// <summary>
        /// Binds the same clause to another environment by creating a new instance with the same
        /// closureid and the given env. globals is passed as null because the constructor does not
        /// use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new m210146(
                closureid,
                env,
                null);
        }


    }
    /// <summary>
    /// Four-clause closure. Clauses 0 to 3 all have the same shape: one argument, handed to the
    /// function bound to z1210001.m210100. Each clause has its own match/body method pair, and
    /// apply's switch pairs them by id.
    /// </summary>
    [System.Serializable]
    public class m210098 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {


        /// <summary>
        /// Match step for clause 3. A list of exactly one element binds z1210009 in a fresh frame;
        /// anything else, including an empty list, yields KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210149(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 3. It applies the function bound to m210100 to the one-element list
        /// holding z1210009's value, passing null as the expression argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210147(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210100).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Match step for clause 2, using the same single-element test. Example: (v) binds z1210009
        /// → v.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210130(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 2. It resolves z1210009 in the adjoined environment and applies
        /// m210100's function to (value).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210128(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210100).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Match step for clause 1, using the same single-element test. It returns the new Frame,
        /// or the empty stream when the list is empty or longer than one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210126(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 1. It makes the same one-argument call to m210100's function as the
        /// other clauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210124(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210100).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Match step for clause 0, using the same single-element test that binds z1210009.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210114(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 0. It applies m210100's function to the single argument bound by
        /// m210114.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210112(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210100).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Clause selector, 0 to 3, given to the constructor and read by apply. Any other value
        /// returns null from apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores only the clause id; env goes to the base class and globals is not kept.
        /// </summary>
        public m210098(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Same flow as the other classes: the match chosen by closureid, then the body in env
        /// adjoined with the match frame, then the fallback on exp when the match returned the
        /// empty stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val =
                null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe =
                null;


            // Every case pairs a matcher with the body that expects z1210009 to be bound. Changing
            // one method of a pair without the other would make the body look up a name the frame
            // does not hold.
            switch (closureid)
            {
                case 0:
                    cframe = m210114(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = m210112(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
                case 1:
                    cframe = m210126(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = m210124(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
                case 2:
                    cframe = m210130(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = m210128(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
                case 3:
                    cframe = z1210149(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = z1210147(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
            }

            // If the match failed, the result is the empty stream when exp is the z1210031 value,
            // exp itself when it is a SymbolAtom, and OutOfTheLanguageException otherwise.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == z1210001.z1210031)
                {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    val = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return val;
        }

        /// <summary>
        /// Copies the clause onto another environment, keeping closureid. globals is null because
        /// the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new m210098(
                closureid,
                env,
                null);
        }


    }
    /// <summary>
    /// Four-clause closure. Clauses 0, 2 and 3 take one argument and apply a looked-up function
    /// (m210008, m210004 and m210100) to it, and clause 0 also defines z1210007. Clause 1 splits
    /// its single argument into head and rest through a matcher chain. Its body, m210012, then
    /// builds a clause-2 closure and defines z1210013 and z1210007. call is the callback
    /// GenericInternalFunction uses to resume clause 1 inside flatmap.
    /// </summary>
    [System.Serializable]
    public class m209998 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {



        /// <summary>
        /// Match step for clause 3. It uses the single-argument test and binds z1210009 on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210102(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 3. It passes the argument to the function bound to m210100, the same
        /// call m210098 makes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210099(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210100).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Match step for clause 1. After the same single-element test it does not bind z1210009.
        /// Instead it hands the element and the still-empty frame to z1210027, which takes the
        /// element apart. Example: args ((a b c)) sends (a b c) on, while args () or (p q) give
        /// KStream.theEmptyStream at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210021(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return z1210027(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Destructuring chain for clause 1. z1210025 checks the element and binds head and rest,
        /// giving a stream of frames. flatmap then sends each frame to call with label 0, which
        /// adds the whole element as a third binding. The state array {exp, env, globals} must keep
        /// that order, because call reads it back by index.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210027(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable state =
                null;

            // The head and rest bindings must exist before flatmap runs, since the label-0
            // callback extends the frames made in this step.
            state = z1210025(exp, cframe, env, globals);

            return state.flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                    this,
                    0,
                    new object[] { exp, env, globals }));
        }


        /// <summary>
        /// Label-0 continuation. It adds a binding from m210026 to the whole element exp on a frame
        /// produced by z1210023. Example: when the check gives back (a b c), the final frame holds
        /// z1210019 → a, m210018 → a segment over (b c), and m210026 → (a b c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210030(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.m210026,
                    exp));
            return cframe;
        }


        /// <summary>
        /// Runs WfeHelper.wfeCheckExpression on the element and continues only on a non-null
        /// result, which is cast to Compound for m210024. A null result ends the match with
        /// KStream.theEmptyStream. Because the assignment is inside the condition, the value
        /// returned by the check is what gets taken apart, not the original.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210025(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return m210024(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,
                    cframe,
                    env,
                    globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Binds z1210019 to the first element and moves exp on to the remaining elements. An empty
        /// list (Compound.nil) has no first element, so it yields KStream.theEmptyStream. Example:
        /// (a) binds z1210019 → a and continues with Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210024(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210019,
                    exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The remaining list is passed for both of z1210023's list parameters.
            return z1210023(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds m210018 to a SegmentAtom built from the remaining list exp and Compound.nil, and
        /// returns the extended frame as the match result. For element (a), the segment is built
        /// from Compound.nil and Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210023(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.m210018,
                    new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                        exp,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// Body for clause 1. It runs where z1210019, m210018 and m210026 are bound. Step one
        /// defines z1210013 as the result of applying the function bound to m210014 to two
        /// arguments: a new clause-2 closure of this class over the current env, and the value of
        /// m210018. Step two applies m210008's function to (value of z1210019, env.optimize()),
        /// applies what that returns to z1210013's value crossAppended onto Compound.nil, and
        /// defines z1210007 with the result. Each defineVariable result is cast to Sexp and forced
        /// with forceAllSolutions. Step two looks up z1210013, so the order must stay.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210012(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                z1210001.z1210013,
                    env.lookupVariable(
                        z1210001.m210014).apply(new m209998(2, 
                            env, globals).crossCons(
                                env.lookupVariable(
                                    z1210001.m210018).crossCons(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                        null,
                        globals))).forceAllSolutions();
            
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                z1210001.z1210007,
                    env.lookupVariable(
                        z1210001.m210008).apply(
                            env.lookupVariable(
                                z1210001.z1210019).crossCons(
                                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null,
                            globals).apply(
                                env.lookupVariable(
                                    z1210001.z1210013).crossAppend(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                                    null,
                                    globals))).forceAllSolutions();
            // The result is read back from env by name rather than taken from the defineVariable
            // call.
            return env.lookupVariable(
                z1210001.z1210007);
        }


        /// <summary>
        /// Match step for clause 2, using the single-argument test that binds z1210009. Clause 2 is
        /// the closure that m210012 creates and passes to the function bound to m210014.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210017(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 2. It applies the function bound to m210004 to the one-element list of
        /// the argument, so each call of the clause-2 closure becomes a one-argument call to
        /// m210004's function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210015(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(
                z1210001.m210004).apply(
                    env.lookupVariable(z1210001.z1210009).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals);
        }


        /// <summary>
        /// Match step for clause 0. It uses the single-argument test and binds z1210009 to the sole
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1210011(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    z1210001.z1210009,
                    exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Body for clause 0. It applies m210008's function to (argument, env.optimize()), defines
        /// z1210007 with the result, forces it with forceAllSolutions, and returns z1210007's value
        /// looked up from env. This is step two of m210012 without the second application to
        /// z1210013.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m210006(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(
                z1210001.z1210007,
                    env.lookupVariable(
                        z1210001.m210008).apply(
                            env.lookupVariable(
                                z1210001.z1210009).crossCons(
                                    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                            null,
                            globals))).forceAllSolutions();
            return env.lookupVariable(
                z1210001.z1210007);
        }



        /// <summary>
        /// Continuation entry point for GenericInternalFunction. label says which suspended step to
        /// resume, state holds the values captured when the function was built, and arg is the
        /// stream element that flatmap delivers. Label 0 comes from z1210027 with state {exp, env,
        /// globals}. Label 1 comes from clause 1 of apply with state {globals}. Any other label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
            int label,
            object[] state,
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val =
                null;

            switch (label)
            {
                case 0:
                    // arg is a frame produced by the matcher chain, and the cast through object
                    // turns the Sexp parameter into a Frame for m210030.
                    val = m210030(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    // Adjoins the frame from arg's head onto this closure's own env, stores it in
                    // the static InternalFunction.addjoinresult, and reads it straight back for
                    // m210012. The field is static and so shared by every InternalFunction user,
                    // which is why the write and the read sit next to each other.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
                        this.env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            arg.getHead());
                    val = m210012(
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }

            return val;
        }



        /// <summary>
        /// Clause selector, 0 to 3. Clause 2 instances are also built inside m210012, not only by
        /// outside callers.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the clause id; only env is passed to the base class, and globals is unused.
        /// </summary>
        public m209998(
            int cid,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the match for closureid and then its body. Clause 1 can instead return a lazily
        /// flatmapped stream. The fallback on exp applies only when the match result is the empty
        /// stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
            Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val =
                null;

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe =
                null;


            switch (closureid)
            {
                case 0:
                    // Clause 0 matches one argument and then defines z1210007 through m210006.
                    cframe = z1210011(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = m210006(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
                case 1:
                    // Clause 1 uses the destructuring matcher, and its result is a stream of
                    // frames rather than a bare Frame.
                    cframe = z1210021(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {

                        // When exp is not the z1210031 value, only the first frame (getHead) is
                        // used and the body runs at once. When it is, flatmap runs the body
                        // through call label 1 for each frame of the stream, so every match
                        // contributes results.
                        if (exp != z1210001.z1210031)
                        {
                            val = m210012(env.adjoin(
                                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                cframe.getHead()), 
                                globals);
                        }
                        else
                        {
                            val = cframe.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    1,
                                    new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    // Clause 2 is the one-argument call to m210004's function, used by the closure
                    // m210012 builds.
                    cframe = z1210017(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = z1210015(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
                case 3:
                    // Clause 3 passes its single argument to m210100's function.
                    cframe = m210102(args, env, globals);

                    if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        val = z1210099(env.adjoin(
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.getHead()), 
                            globals);
                    }
                    break;
            }

            // If the match failed, the result is the empty stream for the z1210031 value, exp
            // itself for a SymbolAtom, and OutOfTheLanguageException for anything else.
            if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == z1210001.z1210031)
                {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    val = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return val;
        }

        /// <summary>
        /// New instance with the same closureid over the given env. globals is null because the
        /// constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new m209998(
                closureid,
                env,
                null);
        }


    }

}

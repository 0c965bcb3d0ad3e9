/*
 * Two serializable closure classes run one of four hard-wired bodies, chosen by an integer id
 * fixed at construction. apply binds the single argument to XSymbol in a fresh frame, adjoins that
 * frame to the captured environment, and hands the extended environment to the matching resume
 * method. Each resume method first calls the procedure bound to EwiLog, runs forceAllSolutions on
 * its result and drops it, then returns what the IdKeyword procedure yields for a one-element list
 * holding a cached constant. If binding fails, apply returns the empty stream, echoes the symbol,
 * or throws, depending on exp. getcopy rebinds the same id to another environment.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{

    /// <summary>
    /// Marked serializable, so closureid is carried along with the base closure state when the
    /// closure is serialized.
    /// </summary>
    [Serializable]
    public class AmbAlternativesClosure : ClosureAtom
    {

        /// <summary>
        /// Selects which Bind/Resume pair apply runs; only 0 through 3 have a case.
        /// </summary>
        public int closureid = 0;


        /// <summary>
        /// globals is accepted but not stored, which is why getcopy can pass null for it.
        /// </summary>
        public AmbAlternativesClosure(int cid, Environment env, Globals globals)
            :
            base(env)
        {
            closureid = cid;

        }

        /// <summary>
        /// Ids outside 0..3 match no case, leave both result and newenv null, skip the failure
        /// block below and make apply return null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newenv = null;
            // Every case follows the same two steps, so an added id needs its own
            // BindArgsFrameN/ResumeArgsN pair and a case here.
            switch (closureid)
            {
                case 3:
                    newenv = BindArgsFrame3(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        // The frame comes back through getHead and is cast to Frame, so this cast
                        // throws InvalidCastException unless getHead of the bound value yields a
                        // Frame; adjoin puts it in front of the captured env so X resolves to the
                        // argument.
                        result = ResumeArgs3(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 2:
                    newenv = BindArgsFrame2(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeArgs2(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 1:
                    newenv = BindArgsFrame1(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeArgs1(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 0:
                    newenv = BindArgsFrame0(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeArgs0(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
            }
            // Reached only when binding reported failure through the sentinel; a successful bind
            // skips this whole block.
            if (newenv == KStream.theEmptyStream)
            {
                // Failure against the CallXOperator symbol gives the empty stream, any other
                // SymbolAtom is returned unchanged, and any non-symbol exp raises
                // OutOfTheLanguageException.
                if (exp == SymbolCatalog.CallXOperatorSymbol) result = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom) result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            // Holds either the resume result, the failure value chosen above, or null for an
            // unmatched id.
            return result;
        }// apply

        /// <summary>
        /// Accepts exactly one argument: for args (a), a new frame binds X to a, while () or (a b)
        /// give the failure sentinel; env and globals play no part in the result.
        /// </summary>
        public Flowable BindArgsFrame3(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            // The first test rejects an empty list, the second rejects any list with a second
            // element.
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                // The Frame is returned as a Flowable so that success and failure share one return
                // type.
                return newFrame;
            }
            else
            {
                // theEmptyStream is compared by reference in apply, so failure must return this
                // exact instance.
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Expects an env in which the frame from BindArgsFrame3 is already adjoined; X is not read
        /// directly here.
        /// </summary>
        public Flowable ResumeArgs3(Environment env,
                              Globals globals)
        {

            // The argument to the EwiLog procedure is built with crossCons from the value bound to
            // UndeclaredConstantLog and two constants, with Compound.nil closing the chain;
            // forceAllSolutions runs that call for its effects and its result is discarded.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245668).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            // The one-element compound is built on first use and stored back in the
            // MigrationConstants field, so later calls reuse the same instance; a null second
            // argument is passed as exp to the IdKeyword procedure.
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m245670 ??( MigrationConstants.m245670 = new Compound((Sexp)MigrationConstants.z1245669, Compound.nil)),(Flowable) null, globals);
        }
        /// <summary>
        /// Same one-argument rule as BindArgsFrame3: a single element binds X, anything else
        /// returns the sentinel.
        /// </summary>
        public Flowable BindArgsFrame2(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Same two-step shape as ResumeArgs3 with its own pair of constants; only the second
        /// constant in the logged list is shared by all four bodies.
        /// </summary>
        public Flowable ResumeArgs2(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.z1245659).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1245661 ??( MigrationConstants.z1245661 = new Compound((Sexp)MigrationConstants.m245660, Compound.nil)),(Flowable) null, globals);
        }
        /// <summary>
        /// Same one-argument check and X binding as the other BindArgsFrame methods.
        /// </summary>
        public Flowable BindArgsFrame1(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Logs through EwiLog with its own constant, then returns the IdKeyword result for a
        /// lazily cached one-element list.
        /// </summary>
        public Flowable ResumeArgs1(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245652).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m245654 ??( MigrationConstants.m245654 = new Compound((Sexp)MigrationConstants.z1245653, Compound.nil)),(Flowable) null, globals);
        }
        /// <summary>
        /// Id 0 variant of the one-argument binder; the failure sentinel again marks a wrong
        /// argument count.
        /// </summary>
        public Flowable BindArgsFrame0(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Id 0 body: the log call's solutions are forced before the IdKeyword call, so its effects
        /// happen first.
        /// </summary>
        public Flowable ResumeArgs0(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.z1245645).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1245647 ??( MigrationConstants.z1245647 = new Compound((Sexp)MigrationConstants.m245646, Compound.nil)),(Flowable) null, globals);
        }

        /// <summary>
        /// Produces a closure with the same id over another environment; globals is not stored, so
        /// null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbAlternativesClosure(closureid, env, null);
        }// getcopy
    }// ClosureAtom::AmbAlternativesClosure
    /// <summary>
    /// Mirrors AmbAlternativesClosure with its own four bodies, declared before its field and
    /// constructor.
    /// </summary>
    [Serializable]
    public class AmbRetryClosure2 : ClosureAtom
    {
        /// <summary>
        /// One-argument binder for id 3: (a) binds X to a, any other length returns theEmptyStream.
        /// </summary>
        public Flowable BindRetryFrame3(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Logs through EwiLog with its own constant and the shared second constant, forcing all
        /// solutions, then returns the IdKeyword result for a cached one-element list.
        /// </summary>
        public Flowable ResumeRetry3(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245638).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m245640 ??( MigrationConstants.m245640 = new Compound((Sexp)MigrationConstants.z1245639, Compound.nil)),(Flowable) null, globals);
        }
        /// <summary>
        /// Identical argument rule for id 2; apply relies on the sentinel by reference.
        /// </summary>
        public Flowable BindRetryFrame2(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Id 2 body; the compound passed to IdKeyword is created once and kept in its
        /// MigrationConstants field.
        /// </summary>
        public Flowable ResumeRetry2(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.z1245629).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1245631 ??( MigrationConstants.z1245631 = new Compound((Sexp)MigrationConstants.m245630, Compound.nil)),(Flowable) null, globals);
        }
        /// <summary>
        /// Id 1 binder with the same single-argument check.
        /// </summary>
        public Flowable BindRetryFrame1(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Id 1 body: forcing the log call's solutions comes first, then the IdKeyword result is
        /// returned unchanged.
        /// </summary>
        public Flowable ResumeRetry1(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.z1245621).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.z1245623 ??( MigrationConstants.z1245623 = new Compound((Sexp)MigrationConstants.m245622, Compound.nil)),(Flowable) null, globals);
        }

        /// <summary>
        /// Id 0 binder; env and globals are not consulted.
        /// </summary>
        public Flowable BindRetryFrame0(Compound exp,
               Environment env,
               Globals globals)
        {
            Frame newFrame = PairFrame.nil;
            if ((exp != Compound.nil) &&
               (exp.cdr == Compound.nil))
            {
                newFrame = newFrame.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)
                                exp.car));

                return newFrame;
            }
            else
            {
                return KStream.theEmptyStream;/* used to mark failure */
            }
        }

        /// <summary>
        /// Id 0 body following the same log-then-return sequence.
        /// </summary>
        public Flowable ResumeRetry0(Environment env,
                              Globals globals)
        {

            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.m245614).crossCons(((Sexp)MigrationConstants.m245464).crossCons(Compound.nil))),(Flowable) null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(MigrationConstants.m245616 ??( MigrationConstants.m245616 = new Compound((Sexp)MigrationConstants.z1245615, Compound.nil)),(Flowable) null, globals);
        }

        /// <summary>
        /// Chooses the BindRetryFrameN/ResumeRetryN pair in apply; values other than 0..3 make
        /// apply return null.
        /// </summary>
        public int closureid = 0;


        /// <summary>
        /// As in the other class, globals is ignored and only the id and environment are kept.
        /// </summary>
        public AmbRetryClosure2(int cid, Environment env, Globals globals)
            :
            base(env)
        {
            closureid = cid;

        }

        /// <summary>
        /// Same dispatch and failure contract as AmbAlternativesClosure.apply, routed to the retry
        /// methods.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newenv = null;
            // Each case binds the argument, then resumes in the extended environment only if
            // binding did not return the sentinel.
            switch (closureid)
            {
                case 3:
                    newenv = BindRetryFrame3(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeRetry3(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 2:
                    newenv = BindRetryFrame2(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeRetry2(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 1:
                    newenv = BindRetryFrame1(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeRetry1(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
                case 0:
                    newenv = BindRetryFrame0(args, env, globals);
                    if (newenv != KStream.theEmptyStream)
                    {
                        result = ResumeRetry0(env.adjoin((Frame)newenv.getHead()), globals);
                    }
                    break;
            }
            // On a failed bind, the CallXOperator symbol yields the empty stream, other symbols
            // are echoed, and anything else throws OutOfTheLanguageException.
            if (newenv == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperatorSymbol) result = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom) result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
            }
            return result;
        }// apply

        /// <summary>
        /// Copies only the id into the new closure and attaches the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbRetryClosure2(closureid, env, null);
        }// getcopy
    }// ClosureAtom::AmbRetryClosure2
}

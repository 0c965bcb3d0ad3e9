/*
 * Turns a matched split-map value into a nested list expression that describes a Resize event
 * hookup, using the callable bound to xxxx.z11177 to build each list. apply binds its arguments
 * against the pattern xxxx.z11171 and passes the resulting environment to BindResizeEvents. That
 * method reads the head of the binding and tries two functor matchers in a fixed order. A match on
 * xxxx.m1176 gives the full form, which names System.EventArgs and System.EventHandler and a
 * BorderPanes entry built from Panel1 and Panel2 of eventSender. A match on xxxx.m1182 gives a
 * short form, and any other value gives Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
    [Serializable()]
    public class SSSplitter_SSSplitter_Resize : ClosureAtom
    {
        /// <summary>
        /// Keeps the given environment through the ClosureAtom base, and apply later passes it to
        /// the pattern match as env.
        /// </summary>
        public SSSplitter_SSSplitter_Resize(Environment env) :
                base(env)
        {
        }
        /// <summary>
        /// The exp argument is not read here; only args takes part in the match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // The argument list is bound against the pattern xxxx.z11171, and the returned
            // environment is the one BindResizeEvents later reads that same variable from.
            matchEnv =  MUtils.mmpat (xxxx.z11171, args, env);
            return BindResizeEvents (matchEnv, globals);
        }
        /// <summary>
        /// Tries the primary matcher before the secondary one, so a value accepted by both always
        /// gets the full Resize form. Both matchers start from the empty PairFrame.nil frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResizeEvents (Environment env, Globals globals)
        {
            // Only the head of the bound value is examined; any further elements of that binding
            // play no part in this method.
            Sexp SplitMap = env.lookupVariable (xxxx.z11171).getHead ();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcStream_a = null;
            Frame ___cframe = (Frame) PairFrame.nil;
            // Each matcher signals failure by returning KStream.theEmptyStream, so the comparison
            // is by reference against that shared instance.
            if ((funcStream_a = MatchPrimaryFunctor (SplitMap, ___cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the successful match stream is added to the environment before any
                // lookup, so the later lookups of xxxx.z11177 resolve in the extended environment.
                env = env.adjoin ((Frame) funcStream_a.getHead ());
                // Every level is a call to the xxxx.z11177 callable with a quoted head symbol
                // consed onto its quoted arguments and a null exp. Because C# evaluates arguments
                // first, the innermost lists are built before the outer ones. The outer list holds
                // xxxx.z11231, "Resize", "System.EventArgs", "System.EventHandler" and an
                // m1232/m980 wrapper around a z11233 form. That form holds "BorderPanes", an m1234
                // form pairing z11235 with the SplitterPanel type, and an m1236 form. The m1236
                // form repeats that pair and adds a z11237 list with one m1006 entry for each of
                // Panel1 and Panel2, each taken from eventSender marked as SplitContainer.
                return env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11231)).crossCons (
                            (new QuotedAtom ((Sexp) new StringAtom ("Resize"))).crossCons (
                                (new QuotedAtom ((Sexp) new StringAtom ("System.EventArgs"))).crossCons (
                                    (new QuotedAtom ((Sexp) new StringAtom ("System.EventHandler"))).crossCons (
                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1232)).crossCons (
                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m980)).crossCons (
                                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11233)).crossCons (
                                                                (new QuotedAtom ((Sexp) new StringAtom ("BorderPanes"))).crossCons (
                                                                    env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1234)).crossCons (
                                                                            env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11235)).crossCons (Compound.nil), null, globals).crossCons (
                                                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m990)).crossCons (
                                                                                    (new QuotedAtom ((Sexp) new StringAtom ("System.Windows.Forms.SplitterPanel"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (
                                                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1236)).crossCons (
                                                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1234)).crossCons (
                                                                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11235)).crossCons (Compound.nil), null, globals).crossCons (
                                                                                            env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m990)).crossCons (
                                                                                                (new QuotedAtom ((Sexp) new StringAtom ("System.Windows.Forms.SplitterPanel"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (
                                                                                    env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11237)).crossCons (
                                                                                            env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1006)).crossCons (
                                                                                                    env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1238)).crossCons (
                                                                                                            env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1008)).crossCons (
                                                                                                                    (new QuotedAtom ((Sexp) new StringAtom ("eventSender"))).crossCons (Compound.nil)), null, globals).crossCons (
                                                                                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m990)).crossCons (
                                                                                                                    (new QuotedAtom ((Sexp) new StringAtom ("System.Windows.Forms.SplitContainer"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (
                                                                                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1008)).crossCons (
                                                                                                                (new QuotedAtom ((Sexp) new StringAtom ("Panel1"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (
                                                                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1006)).crossCons (
                                                                                                        env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1238)).crossCons (
                                                                                                                env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1008)).crossCons (
                                                                                                                        (new QuotedAtom ((Sexp) new StringAtom ("eventSender"))).crossCons (Compound.nil)), null, globals).crossCons (
                                                                                                                    env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m990)).crossCons (
                                                                                                                        (new QuotedAtom ((Sexp) new StringAtom ("System.Windows.Forms.SplitContainer"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (
                                                                                                            env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.m1008)).crossCons (
                                                                                                                    (new QuotedAtom ((Sexp) new StringAtom ("Panel2"))).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil)))), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil)), null, globals).crossCons (Compound.nil))))), null, globals);
            }
            else if ((funcStream_a = MatchSecondaryFunctor (SplitMap, ___cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // This is the same frame adjoin as in the primary branch, done before the builder
                // lookup that follows.
                env = env.adjoin ((Frame) funcStream_a.getHead ());
                // Builds one flat list of xxxx.z11183, the string "Resize" and xxxx.m1184, with no
                // nested builder calls.
                return env.lookupVariable (xxxx.z11177).apply ((new QuotedAtom ((Sexp) xxxx.z11183)).crossCons (
                            (new QuotedAtom ((Sexp) new StringAtom ("Resize"))).crossCons (
                                (new QuotedAtom ((Sexp) xxxx.m1184)).crossCons (Compound.nil))), null, globals);
            }
            else
            {
                ___cframe = (Frame) PairFrame.nil;
                // Returns Compound.nil when neither functor matched, so a caller gets an empty
                // list rather than the empty stream.
                return Compound.nil;
            }

        }
        /// <summary>
        /// Accepts only a value whose functor passes WfeHelper's check against xxxx.m1182 and which
        /// carries no arguments after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the check means the functor did not match. Otherwise the checked
            // expression is cast to Compound so that its cdr can be inspected.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m1182)) != null)
            {
                // The frame is passed through unchanged, because this pattern binds no variables.
                return ExpectNoMoreSecondaryArgs (((Compound) exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only on an empty remainder. For example, a functor followed by one argument
        /// leaves a non-nil cdr and gets the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoMoreSecondaryArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                // The unchanged input frame is itself the success result, and the caller takes its
                // head to extend the environment.
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// This mirrors MatchSecondaryFunctor but checks against xxxx.m1176, and it gates the full
        /// Resize form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) xxxx.m1176)) != null)
            {
                return ExpectNoMorePrimaryArgs (((Compound) exp).cdr, cframe, env, globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// As with the secondary check, a functor with any trailing argument fails here, so only
        /// the bare xxxx.m1176 form is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectNoMorePrimaryArgs (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

    }
}

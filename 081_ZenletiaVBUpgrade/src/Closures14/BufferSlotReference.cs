/*
 * Runs one of four fixed printer calls through the executor found in the closure's environment,
 * chosen by the closure id given at construction. apply first checks the argument list with the
 * Match method for that id, which accepts only a list of exactly one element. On success the
 * matched frame is adjoined to the captured environment and the paired Map method runs. Each Map
 * method builds its two-element argument list once and keeps it in a static UpgradeMarker field
 * shared by every instance. When matching fails, the exp argument decides between an empty stream,
 * exp itself, or an exception.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.matcher;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures14
{
    /// <summary>
    /// Serializable closure whose behaviour is fixed by closureid; the environment it captures is
    /// handed to ClosureAtom through the base constructor.
    /// </summary>
    [Serializable]
    public class BufferSlotReference
        : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element list: for (a) it returns a frame binding MatchVariable
        /// to a, while nil or (a b) give the empty stream. env and globals are not read.
        /// </summary>
        public Flowable MatchMedium(Compound exp, Environment env, Globals globals)
        {
            Frame fram1 = PairFrame.nil;
            // Negated test: it passes when exp is not nil and its cdr is nil; for (a b) the cdr is
            // (b), so the test fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fram1 = fram1.addBinding(new Binding(WellKnownSymbols.MatchVariable, (Flowable)exp.car));
                return fram1;
            }
            else
            {
                // apply compares against theEmptyStream with ==, so failure must return this exact
                // shared instance.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fetches the executor bound to ExecutorVariable in env (the captured environment plus the
        /// match frame), turns it into an applicable Flowable with MUtils.the_sexecuting and
        /// applies it to the list (PrinterHelper PrinterPrpqMedium); the matched value is not part
        /// of that list.
        /// </summary>
        public Flowable MapMedium(Environment env, Globals globals)
        {
            object temp_0 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream1 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_0);
            Compound argums1;
            // Lazy cache: the first call builds the list and stores it in PendingCompound084, and
            // later calls from any instance reuse that same Compound, so the PrinterHelper and
            // PrinterPrpqMedium values read at the first build are the ones passed from then on.
            if (UpgradeMarker.PendingCompound084 != null)
                argums1 = UpgradeMarker.PendingCompound084;
            else
            {
                argums1 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpqMedium, Compound.nil));
                UpgradeMarker.PendingCompound084 = argums1;
            }
            // The executor is applied with a null exp.
            return stream1.apply(argums1, (Flowable)null, globals);
        }
        /// <summary>
        /// Same one-element test as MatchMedium; apply uses it for id 2.
        /// </summary>
        public Flowable MatchLow(Compound exp, Environment env, Globals globals)
        {
            Frame fram1 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fram1 = fram1.addBinding(new Binding(WellKnownSymbols.MatchVariable, (Flowable)exp.car));
                return fram1;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same steps as MapMedium, but with PrinterPrpqLow and its own cache field
        /// PendingCompound085.
        /// </summary>
        public Flowable MapLow(Environment env, Globals globals)
        {
            object temp_1 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream2 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_1);
            Compound argums2;
            if (UpgradeMarker.PendingCompound085 != null)
                argums2 = UpgradeMarker.PendingCompound085;
            else
            {
                argums2 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpqLow, Compound.nil));
                UpgradeMarker.PendingCompound085 = argums2;
            }
            return stream2.apply(argums2, (Flowable)null, globals);
        }
        /// <summary>
        /// Same one-element test; apply uses it for id 1.
        /// </summary>
        public Flowable MatchHigh(Compound exp, Environment env, Globals globals)
        {
            Frame fram2 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fram2 = fram2.addBinding(new Binding(WellKnownSymbols.MatchVariable, (Flowable)exp.car));
                return fram2;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same steps as MapMedium, with PrinterPrpqHigh cached in PendingCompound086.
        /// </summary>
        public Flowable MapHigh(Environment env, Globals globals)
        {
            object temp_2 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream3 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_2);
            Compound argums3;
            if (UpgradeMarker.PendingCompound086 != null)
                argums3 = UpgradeMarker.PendingCompound086;
            else
            {
                argums3 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpqHigh, Compound.nil));
                UpgradeMarker.PendingCompound086 = argums3;
            }
            return stream3.apply(argums3, (Flowable)null, globals);
        }
        /// <summary>
        /// Same one-element test; apply uses it for id 0, the default closureid.
        /// </summary>
        public Flowable MatchDraft(Compound exp, Environment env, Globals globals)
        {
            Frame fram3 = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fram3 = fram3.addBinding(new Binding(WellKnownSymbols.MatchVariable, (Flowable)exp.car));
                return fram3;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same steps as MapMedium, with PrinterPrpqDraft cached in PendingCompound087.
        /// </summary>
        public Flowable MapDraft(Environment env, Globals globals)
        {
            object temp_3 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream4 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_3);
            Compound argums4;
            if (UpgradeMarker.PendingCompound087 != null)
                argums4 = UpgradeMarker.PendingCompound087;
            else
            {
                argums4 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrpqDraft, Compound.nil));
                UpgradeMarker.PendingCompound087 = argums4;
            }
            return stream4.apply(argums4, (Flowable)null, globals);
        }
        /// <summary>
        /// Selects the Match/Map pair in apply: 3 Medium, 2 Low, 1 High, 0 Draft; left at 0, a
        /// closure runs the Draft pair.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only cid and the environment passed to the base are
        /// kept.
        /// </summary>
        public BufferSlotReference(int cid, Environment env, Globals globals)
        : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Returns the Map result on a match. Example: id 2 with args (a) binds MatchVariable to a
        /// and returns MapLow's result, while args (a b) make the match give the empty stream and
        /// leave the outcome to exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable temp_5 = null;
            // An id outside 0 to 3 matches no case, so temp_5 and result both stay null.
            switch (closureid)
            {
                case 3:
                    temp_5 = MatchMedium(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        // On success Match returns a Frame; its getHead result is cast to Frame
                        // and adjoined to the captured environment to form the environment the Map
                        // method reads.
                        result = MapMedium(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 2:
                    temp_5 = MatchLow(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapLow(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 1:
                    temp_5 = MatchHigh(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapHigh(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 0:
                    temp_5 = MatchDraft(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapDraft(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed match: exp equal to NoMatch yields the empty stream, a
            // SymbolAtom is returned unchanged, and any other exp throws
            // OutOfTheLanguageException.
            if (!(temp_5 != KStream.theEmptyStream))
            {
                if (!(exp != WellKnownSymbols.NoMatch))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    {
                        // A symbol passed as exp becomes the result in place of a match result.
                        result = exp;
                    }
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps closureid and captures the given environment; null globals has no
            // effect because the constructor does not store it.
            return new BufferSlotReference(this.closureid, env, null);
        }
    }
}

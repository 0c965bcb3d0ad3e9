/*
 * Sends one of four fixed printer requests to the executor bound in the closure's environment,
 * with the request chosen by the closure id fixed at construction. apply checks the argument list
 * with the Match method for that id, which accepts only a single-element list. On success it
 * adjoins the resulting frame to the captured environment and calls the paired Map method. Each
 * Map method caches its argument list in a static UpgradeMarker field on first use. A failed match
 * falls back on exp to produce an empty stream, exp itself, or an exception.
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
    /// Serializable closure whose behaviour depends only on closureid; its captured environment is
    /// passed to ClosureAtom through the base constructor.
    /// </summary>
    [Serializable]
    public class CursorSlotReference
        : ClosureAtom
    {
        /// <summary>
        /// Accepts only a list with one element: (a) gives a frame binding MatchVariable to a,
        /// while nil or a longer list such as (a b) gives the empty stream. env and globals go
        /// unused.
        /// </summary>
        public Flowable MatchPortrait(Compound exp, Environment env, Globals globals)
        {
            Frame fram1 = PairFrame.nil;
            // Negated test: it passes only when exp is non-nil and has a nil cdr.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                fram1 = fram1.addBinding(new Binding(WellKnownSymbols.MatchVariable, (Flowable)exp.car));
                return fram1;
            }
            else
            {
                // apply checks for failure with == against theEmptyStream, so this exact shared
                // instance is the failure value.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up ExecutorVariable in env, converts it with MUtils.the_sexecuting under
        /// ExecutorName, and applies the result to (PrinterHelper PrinterProrPortrait) with a null
        /// exp; the value bound by the match is not passed on.
        /// </summary>
        public Flowable MapPortrait(Environment env, Globals globals)
        {
            object temp_0 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream1 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_0);
            Compound argums1;
            // Built on the first call and stored in PendingCompound088; every later call from any
            // instance reuses that Compound, so the PrinterHelper and PrinterProrPortrait values
            // read at the first build stay in use.
            if (UpgradeMarker.PendingCompound088 != null)
                argums1 = UpgradeMarker.PendingCompound088;
            else
            {
                argums1 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterProrPortrait, Compound.nil));
                UpgradeMarker.PendingCompound088 = argums1;
            }
            return stream1.apply(argums1, (Flowable)null, globals);
        }
        /// <summary>
        /// Same single-element test as MatchPortrait; apply uses it for id 2.
        /// </summary>
        public Flowable MatchLandscape(Compound exp, Environment env, Globals globals)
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
        /// Same steps as MapPortrait, with PrinterProrLandscape and the cache field
        /// PendingCompound089.
        /// </summary>
        public Flowable MapLandscape(Environment env, Globals globals)
        {
            object temp_1 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream2 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_1);
            Compound argums2;
            if (UpgradeMarker.PendingCompound089 != null)
                argums2 = UpgradeMarker.PendingCompound089;
            else
            {
                argums2 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterProrLandscape, Compound.nil));
                UpgradeMarker.PendingCompound089 = argums2;
            }
            return stream2.apply(argums2, (Flowable)null, globals);
        }
        /// <summary>
        /// Same single-element test; apply uses it for id 1.
        /// </summary>
        public Flowable MatchVertical(Compound exp, Environment env, Globals globals)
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
        /// Same steps as MapPortrait, with PrinterPrdpVertical cached in PendingCompound090.
        /// </summary>
        public Flowable MapVertical(Environment env, Globals globals)
        {
            object temp_2 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream3 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_2);
            Compound argums3;
            if (UpgradeMarker.PendingCompound090 != null)
                argums3 = UpgradeMarker.PendingCompound090;
            else
            {
                argums3 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrdpVertical, Compound.nil));
                UpgradeMarker.PendingCompound090 = argums3;
            }
            return stream3.apply(argums3, (Flowable)null, globals);
        }
        /// <summary>
        /// Same single-element test; apply uses it for id 0, the default closureid.
        /// </summary>
        public Flowable MatchSimplex(Compound exp, Environment env, Globals globals)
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
        /// Same steps as MapPortrait, with PrinterPrdpSimplex cached in PendingCompound091.
        /// </summary>
        public Flowable MapSimplex(Environment env, Globals globals)
        {
            object temp_3 = env.lookupVariable(WellKnownSymbols.ExecutorVariable);
            Flowable stream4 = MUtils.the_sexecuting(WellKnownSymbols.ExecutorName, temp_3);
            Compound argums4;
            if (UpgradeMarker.PendingCompound091 != null)
                argums4 = UpgradeMarker.PendingCompound091;
            else
            {
                argums4 = new Compound(UpgradeMarker.PrinterHelper, new Compound(UpgradeMarker.PrinterPrdpSimplex, Compound.nil));
                UpgradeMarker.PendingCompound091 = argums4;
            }
            return stream4.apply(argums4, (Flowable)null, globals);
        }
        /// <summary>
        /// Picks the Match/Map pair in apply: 3 Portrait, 2 Landscape, 1 Vertical, 0 Simplex; a
        /// closure left at 0 runs the Simplex pair.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is ignored; the instance keeps only cid and the environment given to the base.
        /// </summary>
        public CursorSlotReference(int cid, Environment env, Globals globals)
        : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Example: id 1 with args (a) binds MatchVariable to a and returns MapVertical's result;
        /// args nil or (a b) fail the match and the result then comes from exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable temp_5 = null;
            // An id outside 0 to 3 runs no case, leaving temp_5 and result null.
            switch (closureid)
            {
                case 3:
                    temp_5 = MatchPortrait(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        // The matched Frame's getHead result is cast to Frame and adjoined to the
                        // captured environment, and that extended environment is what the Map
                        // method searches for the executor.
                        result = MapPortrait(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 2:
                    temp_5 = MatchLandscape(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapLandscape(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 1:
                    temp_5 = MatchVertical(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapVertical(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
                case 0:
                    temp_5 = MatchSimplex(args, env, globals);
                    if (!(temp_5 == KStream.theEmptyStream))
                    {
                        result = MapSimplex(env.adjoin((Frame)temp_5.getHead()), globals);
                    }
                    break;
            }
            // Failed match: exp equal to NoMatch gives the empty stream, a SymbolAtom is returned
            // as the result, and any other exp throws OutOfTheLanguageException.
            if (!(temp_5 != KStream.theEmptyStream))
            {
                if (!(exp != WellKnownSymbols.NoMatch))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    {
                        // A symbol given as exp is handed back unchanged.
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
            // The copy keeps closureid but captures the given environment; the null globals is
            // never read by the constructor.
            return new CursorSlotReference(this.closureid, env, null);
        }
    }
}

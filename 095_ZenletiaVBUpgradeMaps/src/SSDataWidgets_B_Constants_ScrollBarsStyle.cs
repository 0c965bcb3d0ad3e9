/*
 * Maps the ScrollBarsStyle constant as a closure that takes exactly one argument and returns the
 * result of calling the environment's Extend procedure on three values, each produced by EnvPair.
 * apply checks and binds the argument through BuildArgumentFrame, then layers that frame over the
 * captured environment so every lookup that follows sees it. Argument lists are built on first use
 * and kept in static CachedCompounds fields shared by all instances, so later calls reuse the same
 * objects.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    [System.SerializableAttribute()]
    public class SSDataWidgets_B_Constants_ScrollBarsStyle : ClosureAtom
    {
        public SSDataWidgets_B_Constants_ScrollBarsStyle(Environment env) :
                base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env1 = null;
            // For args (x) this yields a frame binding ArgumentSymbol to x. For () or (x y) it
            // yields the empty stream, which the check below turns into an exception.
            Flowable flo1 = BuildArgumentFrame(args, env1, globals);
            if ((flo1 == KStream.theEmptyStream))
            {
                throw new Exception("Map out the language");
            }
            // The argument frame goes in front of the captured env, so ArgumentSymbol resolves
            // from it and other names fall through to env.
            env1 = this.env.adjoin(((Frame)(flo1.getHead())));
            Flowable flo10 = env1.lookupVariable(SymbolKeys.Extend);
            Flowable flo11 = env1.lookupVariable(SymbolKeys.EnvPair);
            Compound com17;
            // Built on the first call and stored for reuse: a list of QualifierSymbol followed by
            // ScrollBarsStyleSymbol.
            if ((CachedCompounds.ScrollBarsStyleEnvPairArgs 
                        != null))
            {
                com17 = CachedCompounds.ScrollBarsStyleEnvPairArgs;
            }
            else
            {
                com17 = new Compound(CachedCompounds.QualifierSymbol, 
                            new Compound(CachedCompounds.ScrollBarsStyleSymbol, ((Compound)(Compound.nil))));
                CachedCompounds.ScrollBarsStyleEnvPairArgs = com17;
            }
            // First value: EnvPair applied to the qualifier list.
            Flowable flo12 = flo11.apply(com17, ((Flowable)(null)), globals);
            Flowable flo13 = env1.lookupVariable(SymbolKeys.EnvPair);
            StringAtom atm1 = CachedCompounds.TypeLabel;
            Flowable flo14 = env1.lookupVariable(SymbolKeys.TypeMarker);
            Compound com18;
            if ((CachedCompounds.TypeMarkerArgs 
                        != null))
            {
                com18 = CachedCompounds.TypeMarkerArgs;
            }
            else
            {
                com18 = new Compound(CachedCompounds.TypeMarkerArgument, ((Compound)(Compound.nil)));
                CachedCompounds.TypeMarkerArgs = com18;
            }
            // Second value: EnvPair applied to a two-element list of TypeLabel and whatever
            // TypeMarker returns for its cached argument. The inner TypeMarker call runs before
            // EnvPair does.
            Flowable flo15 = flo13.apply((atm1.crossCons(flo14.apply(com18, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))))), 
                        ((Flowable)(null)), globals);
            // EnvPair is looked up again for each value instead of reusing flo11, and each lookup
            // reads the same env1.
            Flowable flo16 = env1.lookupVariable(SymbolKeys.EnvPair);
            StringAtom atm2 = CachedCompounds.ConstructorLabel;
            Flowable flo17 = env1.lookupVariable(SymbolKeys.Constructor);
            Compound com19;
            if ((CachedCompounds.ConstructorArgs 
                        != null))
            {
                com19 = CachedCompounds.ConstructorArgs;
            }
            else
            {
                com19 = new Compound(CachedCompounds.ScrollBarsStyleSymbol, 
                            ((Compound)(Compound.nil)));
                CachedCompounds.ConstructorArgs = com19;
            }
            // The third value is built inline from ConstructorLabel and Constructor's result for
            // ScrollBarsStyleSymbol. The three values are listed in the order flo12, flo15, third,
            // ending in Compound.nil, and passed to Extend, whose result is returned.
            return flo10.apply((flo12.crossCons((flo15.crossCons((flo16.apply((atm2.crossCons(flo17.apply(com19, ((Flowable)(null)), globals).crossCons(
                                    ((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))))))), ((Flowable)(null)), 
                        globals);
        }

        /// <summary>
        /// Accepts only a list with exactly one element. A non-empty head whose cdr is nil is bound
        /// under ArgumentSymbol, and any other shape returns the empty stream as a failure signal
        /// rather than a frame.
        /// </summary>
        public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
        {
            Frame fra1 = PairFrame.nil;
            if (((exp != Compound.nil)
                        && (exp.cdr == Compound.nil)))
            {
                fra1 = fra1.addBinding(new Binding(SymbolKeys.ArgumentSymbol, 
                                ((Flowable)(exp.car))));
                return fra1;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Adapts a one-argument call for the Kablok evaluator: apply checks the argument count, binds the
 * argument into a frame over the captured environment, and passes three m40 results built from
 * fixed name atoms to the function bound to z139.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.VBUpgrade.Maps.SymbolConstants;

namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable()]
    public class COMSVCSLib_ISharedPropertyGroupManager: ClosureAtom{
        public COMSVCSLib_ISharedPropertyGroupManager(Environment env):base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            Flowable f = CreateArgumentStream(args, env, globals);
            // Zero arguments or several arguments give back the empty stream and end here with an
            // exception.
            if ( f == KStream.theEmptyStream ) {
                throw new System.Exception("Map out the language");
            } else {
                // The lookups below resolve through this extended environment, so they can see the
                // m12 binding.
                env = this.env.adjoin((Frame)f.getHead());
                // The constant argument lists are built on the first call through ?? and kept in
                // SharedAtoms fields for reuse; crossCons chains the three m40 results, ending in
                // Compound.nil.
                return env.lookupVariable(xxxx.z139).apply(env.lookupVariable(xxxx.m40).apply(SharedAtoms.CachedArgsReed ?? (SharedAtoms.CachedArgsReed = new Compound(SharedAtoms.ActiveXToIntrinsicName, new Compound(SharedAtoms.SharedPropertyGroupManagerName, Compound.nil))), null, globals).crossCons(env.lookupVariable(xxxx.m40).apply(((Sexp)SharedAtoms.InheritanceName).crossCons(env.lookupVariable(xxxx.z145).apply(SharedAtoms.CachedArgsPine ?? (SharedAtoms.CachedArgsPine = new Compound(SharedAtoms.VbControlExtenderIntrinsicName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m40).apply(((Sexp)SharedAtoms.TypeMapsName).crossCons(env.lookupVariable(xxxx.z149).apply(SharedAtoms.CachedArgsOak ?? (SharedAtoms.CachedArgsOak = new Compound(SharedAtoms.SharedPropertyGroupManagerName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
            }
        }
        public Flowable CreateArgumentStream(Compound exp, Environment env, Globals globals) {
           Frame f = PairFrame.nil;
           // Only a one-element list passes: (a) binds m12 to a, while () and (a b) give back the
           // empty stream.
           if ( ! ( ( (object)exp == (object)Compound.nil ) || ( ! ( (object)exp.cdr == (object)Compound.nil ) ) ) ) {
              f=f.addBinding(new Binding(xxxx.m12, exp.car));
              return f;
           }
           else return KStream.theEmptyStream;
        }

    }
}

/*
 * Provides a closure that takes exactly one argument, binds it under LibrarySymbols.ArgumentSymbol
 * in a new frame over the captured environment, and looks up the map and type-map functions there.
 * It applies the type-map function to a lazily cached two-element compound of
 * VbControlMaps.ActiveXToIntrinsic and VbControlMaps.Mapped. It then crossCons that result onto
 * nil and returns what the map function yields for it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.FormControlMaps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
    public class SOLTEZO_TitleBar___Library__ : ClosureAtom
    {
        public SOLTEZO_TitleBar___Library__(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            Flowable bindings = BuildBindings(args, environment, globals);
            if (bindings == KStream.theEmptyStream)
            {
                // Zero arguments, or more than one, yields the empty stream, which ends the call
                // here before any lookup.
                throw new System.Exception("Map out the language");
            }
            environment = env.adjoin((Frame)bindings.getHead());
            Flowable mapFunction = environment.lookupVariable(LibrarySymbols.MapFunction);
            Flowable typeMapFunction = environment.lookupVariable(LibrarySymbols.TypeMapFunction);
            Compound mapping = VbControlMaps.CompoundMapping11507 != null ? VbControlMaps.CompoundMapping11507 : (VbControlMaps.CompoundMapping11507 = new Compound(VbControlMaps.ActiveXToIntrinsic, new Compound(VbControlMaps.Mapped,
            (Compound)Compound.nil)));
            return mapFunction.apply(typeMapFunction.apply(mapping, null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// A list is accepted only when it is non-nil with a nil tail: (a) binds a, while () and (a
        /// b) return the empty stream.
        /// </summary>
        public Flowable BuildBindings(Compound exp, Environment env, Globals globals) { Frame frame = PairFrame.nil; return exp == Compound.nil || exp.cdr != Compound.nil ? (Flowable)KStream.theEmptyStream : frame.addBinding(new Binding(LibrarySymbols.ArgumentSymbol,
        (Flowable)exp.car)); }
    }
}

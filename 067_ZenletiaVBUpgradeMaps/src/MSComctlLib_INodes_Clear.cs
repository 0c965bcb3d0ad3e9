/*
 * Maps a Clear call as an evaluator closure. apply binds its single argument to e in a new frame,
 * then reads the standard-sub-options and segment procedures from the extended environment. It
 * runs them over a one-element call list that is built once and kept in a static slot shared by
 * later calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.VBUpgrade.Maps.SymbolTables2;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class MSComctlLib_INodes_Clear : ClosureAtom
    {
        public MSComctlLib_INodes_Clear(Environment env) : base(env){
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // This stays null. BindFirstArgument never reads its env parameter, and the real
            // environment is made afterwards by adjoin.
            Environment env = null;
            /*local*/Flowable bindings = BindFirstArgument(args, env, globals);
            // A reference match with the shared empty stream means the argument list did not hold
            // exactly one element, so any other count throws here.
            if ((bindings == KStream.theEmptyStream)){
                throw new Exception("Map out the language");
            }
            env = this.env.adjoin((Frame) bindings.getHead());
            /*local*/Flowable standardSubOptions = env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolTables2.MapSymbols.StandardSubOptions);
            /*local*/Flowable segment = env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolTables2.MapSymbols.Segment);
            /*local*/Compound clearCall;
            // The first application builds the call list and stores it, and each later one reuses
            // the stored Compound.
            if ((Zenletia.VBUpgrade.Maps.SymbolTables2.TreeViewMappings.CompoundMap1 != null)){
                clearCall = Zenletia.VBUpgrade.Maps.SymbolTables2.TreeViewMappings.CompoundMap1;
            }
            else {
                clearCall = new Compound(Zenletia.VBUpgrade.Maps.SymbolTables2.TreeViewMappings.ClearText, Compound.nil);
                Zenletia.VBUpgrade.Maps.SymbolTables2.TreeViewMappings.CompoundMap1 = clearCall;
            }
            /*local*/Flowable result = standardSubOptions.apply(segment.apply(clearCall, null, globals).crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolTables2.MapSymbols.ESymbol).crossCons(Compound.nil), null, globals);
            return result;
        }
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            /*local*/Frame frame = PairFrame.nil;
            // This is true only for a one-element list. For (x) it binds e to x, while () or (x y)
            // give the empty stream.
            if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))){
                frame = frame.addBinding(new Binding(Zenletia.VBUpgrade.Maps.SymbolTables2.MapSymbols.ESymbol, (Flowable)exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}

/*
 * Runs a closure that takes exactly one argument, binds it to Symbols.z153 and uses it in a
 * two-stage call. In the first stage, functions found through the extended environment build a
 * function value. In the second stage, that value is applied to the argument. z151 does the
 * matching, and apply raises an exception when the match fails.
 */
namespace Zenletia.VBUpgrade.Maps { 
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Symbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx;
    using Constants = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx;
    
    
    [Serializable()]
    public class Scripting_File_Attributes : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        public Scripting_File_Attributes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment symbol_table = null;
            Flowable matched = this.z151(args, symbol_table, globals);
            // The empty stream from z151 means the argument list did not hold exactly one element.
            if (matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new Exception("Map out the language");
            }
            // Lookups below go through this frame first and then through the closure's captured
            // env.
            symbol_table = env.adjoin((Frame)matched.getHead());
            // Read from the inside out: m56 is applied to the cached list (z157) and z155 is
            // consed onto that result. z135 is applied to the two-element list, and the
            // crossAppend result goes to m54. Whatever m54 returns is then applied to a
            // one-element list holding the value bound to z153, which is the caller's argument.
            Flowable result = symbol_table.lookupVariable(Symbols.m54).apply(symbol_table.lookupVariable(Symbols.z135).apply((((Sexp)Constants.z155).crossCons(symbol_table.lookupVariable(Symbols.m56).apply(((Constants.m58 = Constants.m58 ?? new Compound(Constants.z157, Compound.nil)) as Compound), null, globals).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals).apply(symbol_table.lookupVariable(Symbols.z153).crossCons(Compound.nil), null, globals);
            return result;
        }
        
        public Flowable z151(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame locals = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				// For args (x), z153 is bound to x, which the second stage in apply looks up
				// again.
				locals = locals.addBinding(new Binding(Symbols.z153, ((Flowable)(exp.car))));
				return locals;
            }
            return KStream.theEmptyStream;
        }
    }
}

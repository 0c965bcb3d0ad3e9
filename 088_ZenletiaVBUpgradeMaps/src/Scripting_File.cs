/*
 * Runs a closure that accepts exactly one argument and builds its result from three calls to the
 * function bound to Symbols.m40. Those three results go to the function bound to Symbols.z139.
 * apply first lets z137 check the argument list and bind the argument. It then extends the
 * captured environment with that frame and does every later lookup through it.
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
    public class Scripting_File : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        public Scripting_File(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment symbol_table = null;
            Flowable matched = this.z137(args, symbol_table, globals);
            // z137 returns KStream.theEmptyStream for an empty list or one with two or more
            // elements, so such calls fail here before any lookup.
            if (matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				throw new Exception("Map out the language");
            }
            // The frame from z137 sits on top of the closure's captured env, so names the frame
            // doesn't bind fall through to env.
            symbol_table = env.adjoin((Frame)matched.getHead());
            // The constant list (z141 m42) is built on the first call only and cached in the
            // static Constants.z143, so later calls reuse the same list.
            Flowable firstPart = symbol_table.lookupVariable(Symbols.m40).apply(((Constants.z143 = Constants.z143 ?? new Compound(Constants.z141, new Compound(Constants.m42, Compound.nil))) as Compound), null, globals);
            // Unlike the other two parts, this argument list is built on every call: m44 is consed
            // onto the result of applying z145 to the cached list (m42).
            Flowable secondPart = symbol_table.lookupVariable(Symbols.m40).apply((((Sexp)Constants.m44).crossCons(symbol_table.lookupVariable(Symbols.z145).apply(((Constants.m46 = Constants.m46 ?? new Compound(Constants.m42, Compound.nil)) as Compound), null, globals).crossCons(Compound.nil))), null, globals);
            Flowable thirdPart = symbol_table.lookupVariable(Symbols.m40).apply(((Constants.z149 = Constants.z149 ?? new Compound(Constants.z147, new Compound(Constants.m48, Compound.nil))) as Compound), null, globals);
            // The three parts are passed to z139 in the order first, second, third.
            return symbol_table.lookupVariable(Symbols.z139).apply(((firstPart).crossCons(((secondPart).crossCons((thirdPart).crossCons(Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Binds the single argument to Symbols.m12 in a new frame. For args (x) it returns a frame
        /// holding m12 = x; for nil or (x y) it returns the empty stream.
        /// </summary>
        public Flowable z137(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame locals = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				locals = locals.addBinding(new Binding(Symbols.m12, ((Flowable)(exp.car))));
				return locals;
            }
            return KStream.theEmptyStream;
        }
    }
}

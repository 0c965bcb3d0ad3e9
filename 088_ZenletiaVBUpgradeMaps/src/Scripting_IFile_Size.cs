/*
 * Defines a one-argument closure that binds its argument as z11409 and evaluates a fixed two-stage
 * call whose constant list is (m178). The matcher z11421 accepts only a single argument. apply
 * throws if the match fails; otherwise it adds the frame to the captured environment, then
 * evaluates the body.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_JGjmf_drarovel;

namespace Zenletia.VBUpgrade.Maps
{ 
 [Serializable]
public class Scripting_IFile_Size: ClosureAtom
{
public Scripting_IFile_Size(Environment env): base(env) {}
	

	
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        var __env = 				this.env;

	
        Flowable __match = z11421(args, __env , 			globals);
        // An empty argument list, or one with two or more elements, leads to this exception.
        if (__match == KStream.theEmptyStream)
            throw new Exception("Map out the language");
        __env = __env.adjoin((Frame) __match.getHead());
                // z11397 is applied to the list (m178), which is cached in z11423 after the first
                // use. crossAppend with nil is applied to that result, which goes to m1410. What
                // m1410 returns is then applied to the bound argument wrapped by crossCons with
                // nil.
                return __env.lookupVariable
(MapSymbols.xxxx.m1410).apply(__env.lookupVariable
                (MapSymbols.xxxx.z11397).apply((MapSymbols.xxxxx.z11423) != null ? (MapSymbols.xxxxx.z11423) : (MapSymbols.xxxxx.z11423 = new Compound((Sexp)MapSymbols.xxxxx.m178, (Compound)Compound.nil)), null , 
			            				globals).crossAppend((Flowable)Compound.nil), null , 
			            			globals).apply(__env.lookupVariable(MapSymbols.xxxx.z11409).crossCons((Flowable)Compound.nil), null , 
			            		globals);
 		}
    public Flowable z11421(Compound exp, Environment env, Globals globals)
	 {
	        Frame frame = PairFrame.nil;

	        // The list must be non-nil and have a nil cdr; (x) binds x.
	        if((exp != Compound.nil && exp.cdr == Compound.nil)) {
	            frame = frame.addBinding(new Binding(MapSymbols.xxxx.z11409, exp.car));
	return  frame;
	        } else {
	            // Returning the empty stream makes apply throw.
	            return KStream.theEmptyStream;
	        }
	    }
}
}

/*
 * Defines a one-argument closure that binds its argument as z11409 and returns the result of a
 * two-stage call through functions in the captured environment. z11407 checks the argument count.
 * apply throws on a mismatch; otherwise it adds the frame and evaluates the body in the extended
 * environment.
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
public class Scripting_IFile_DateCreated: ClosureAtom
{
public Scripting_IFile_DateCreated(Environment env): base(env) {}
	

	
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        var __env = 				this.env;

	
        Flowable __match = z11407(args, __env , 			globals);
        // Only a single argument passes the match, so both (f) and (f a b) raise this exception.
        if (__match == KStream.theEmptyStream)
            throw new Exception("Map out the language");
        __env = __env.adjoin((Frame) __match.getHead());
                // z11397 is applied to the list (m90), and crossAppend with nil is applied to that
                // result, which goes to m1410. Whatever m1410 returns is applied again, to a list
                // that holds the bound z11409. The list (m90) is built once and cached in z11411.
                return __env.lookupVariable
(MapSymbols.xxxx.m1410).apply(__env.lookupVariable
                (MapSymbols.xxxx.z11397).apply((MapSymbols.xxxxx.z11411) != null ? (MapSymbols.xxxxx.z11411) : (MapSymbols.xxxxx.z11411 = new Compound((Sexp)MapSymbols.xxxxx.m90, (Compound)Compound.nil)), null , 
			            				globals).crossAppend((Flowable)Compound.nil), null , 
			            			globals).apply(__env.lookupVariable(MapSymbols.xxxx.z11409).crossCons((Flowable)Compound.nil), null , 
			            		globals);
 		}
    public Flowable z11407(Compound exp, Environment env, Globals globals)
	 {
	        Frame frame = PairFrame.nil;

	        // For example, the list (x) passes and binds z11409 to x, while nil fails on the first
	        // test.
	        if((exp != Compound.nil && exp.cdr == Compound.nil)) {
	            frame = frame.addBinding(new Binding(MapSymbols.xxxx.z11409, exp.car));
	return  frame;
	        } else {
	            // Returning the empty stream instead of a frame tells apply to reject the call.
	            return KStream.theEmptyStream;
	        }
	    }
}
}

/*
 * Defines a one-argument closure that binds its argument to z11409 and evaluates a fixed two-stage
 * call whose constant list is (m150). z11417 checks for exactly one argument. apply throws if the
 * check fails; otherwise it adds the frame and evaluates the body in that scope.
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
public class Scripting_IFile_Path: ClosureAtom
{
public Scripting_IFile_Path(Environment env): base(env) {}
	

	
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        var __env = 				this.env;

	
        Flowable __match = z11417(args, __env , 			globals);
        // Any count of arguments other than one fails the match, and the call stops here.
        if (__match == KStream.theEmptyStream)
            throw new Exception("Map out the language");
        __env = __env.adjoin((Frame) __match.getHead());
                // m1410 receives z11397's result on the list (m150), after crossAppend with nil.
                // The result of that call is applied to a list holding the bound z11409. The list
                // (m150) is created once and stored in z11419.
                return __env.lookupVariable
(MapSymbols.xxxx.m1410).apply(__env.lookupVariable
                (MapSymbols.xxxx.z11397).apply((MapSymbols.xxxxx.z11419) != null ? (MapSymbols.xxxxx.z11419) : (MapSymbols.xxxxx.z11419 = new Compound((Sexp)MapSymbols.xxxxx.m150, (Compound)Compound.nil)), null , 
			            				globals).crossAppend((Flowable)Compound.nil), null , 
			            			globals).apply(__env.lookupVariable(MapSymbols.xxxx.z11409).crossCons((Flowable)Compound.nil), null , 
			            		globals);
 		}
    public Flowable z11417(Compound exp, Environment env, Globals globals)
	 {
	        Frame frame = PairFrame.nil;

	        // For example, (x) passes and binds z11409 to x, while (x y) has a non-nil cdr and
	        // fails.
	        if((exp != Compound.nil && exp.cdr == Compound.nil)) {
	            frame = frame.addBinding(new Binding(MapSymbols.xxxx.z11409, exp.car));
	return  frame;
	        } else {
	            // This signals a failed match.
	            return KStream.theEmptyStream;
	        }
	    }
}
}

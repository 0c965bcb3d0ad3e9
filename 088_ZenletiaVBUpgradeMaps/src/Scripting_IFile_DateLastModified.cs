/*
 * Defines a one-argument closure with the same shape as the DateCreated map, except that its
 * constant list is (z195). The matcher z11413 binds the single argument to z11409. apply adds that
 * frame to the captured environment, then calls m1410's result on the bound value.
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
public class Scripting_IFile_DateLastModified: ClosureAtom
{
public Scripting_IFile_DateLastModified(Environment env): base(env) {}
	

	
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        var __env = 				this.env;

	
        Flowable __match = z11413(args, __env , 			globals);
        // An argument list that is empty or longer than one element gives the empty stream and
        // raises this exception.
        if (__match == KStream.theEmptyStream)
            throw new Exception("Map out the language");
        __env = __env.adjoin((Frame) __match.getHead());
                // The inner call applies z11397 to the list (z195), which is cached in z11415
                // after the first call. crossAppend with nil is applied to that result, which goes
                // to m1410. The function this returns then receives the bound argument, taken from
                // z11409, wrapped by crossCons with nil.
                return __env.lookupVariable
(MapSymbols.xxxx.m1410).apply(__env.lookupVariable
                (MapSymbols.xxxx.z11397).apply((MapSymbols.xxxxx.z11415) != null ? (MapSymbols.xxxxx.z11415) : (MapSymbols.xxxxx.z11415 = new Compound((Sexp)MapSymbols.xxxxx.z195, (Compound)Compound.nil)), null , 
			            				globals).crossAppend((Flowable)Compound.nil), null , 
			            			globals).apply(__env.lookupVariable(MapSymbols.xxxx.z11409).crossCons((Flowable)Compound.nil), null , 
			            		globals);
 		}
    public Flowable z11413(Compound exp, Environment env, Globals globals)
	 {
	        Frame frame = PairFrame.nil;

	        // The cdr test rejects two or more arguments, and the nil test rejects none.
	        if((exp != Compound.nil && exp.cdr == Compound.nil)) {
	            frame = frame.addBinding(new Binding(MapSymbols.xxxx.z11409, exp.car));
	return  frame;
	        } else {
	            // apply compares this value by reference with KStream.theEmptyStream, so it must
	            // be this exact object.
	            return KStream.theEmptyStream;
	        }
	    }
}
}

/*
 * Defines a closure object that takes exactly one argument, binds it in a new frame and evaluates
 * a fixed expression made of functions found in its captured environment. apply first runs the
 * matcher z11399. If the match fails it throws; otherwise it adds the matched frame to the
 * captured environment before it looks anything up.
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
public class Scripting_IFile: ClosureAtom
{
/// <summary>
/// The base class keeps env, and apply reads it back as this.env. Each call extends a local copy of
/// that reference, so calls do not add bindings to one another's environment.
/// </summary>
public Scripting_IFile(Environment env): base(env) {}
	

	
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        var __env = 				this.env;

	
        Flowable __match = z11399(args, __env , 			globals);
        // With zero arguments or with two or more, the matcher returns the empty stream, so a call
        // such as (f) or (f a b) ends here with an exception.
        if (__match == KStream.theEmptyStream)
            throw new Exception("Map out the language");
        __env = __env.adjoin((Frame) __match.getHead());
                // z11401 receives two results chained with crossCons. The first is m1402 applied
                // to the list (z141 m42). The second is m1402 applied to m44 chained before
                // m1404's result on (m42). Each constant list is built on first use and stored in
                // its MapSymbols.xxxxx field, so later calls reuse it.
                return __env.lookupVariable
(MapSymbols.xxxx.z11401).apply(__env.lookupVariable
(MapSymbols.xxxx.m1402).apply((MapSymbols.xxxxx.z11403) != null ? (MapSymbols.xxxxx.z11403) : (MapSymbols.xxxxx.z11403 = new Compound((Sexp)MapSymbols.xxxxx.z141, new Compound((Sexp)MapSymbols.xxxxx.m42, (Compound)Compound.nil))), null , 
            						globals).crossCons(__env.lookupVariable
(MapSymbols.xxxx.m1402).apply(((Sexp) 			MapSymbols.xxxxx.m44).crossCons(__env.lookupVariable
(MapSymbols.xxxx.m1404)
    						.apply((MapSymbols.xxxxx.z11405) != null ? (MapSymbols.xxxxx.z11405) : (MapSymbols.xxxxx.z11405 = new Compound((Sexp)MapSymbols.xxxxx.m42, (Compound)Compound.nil)), null ,  
					            			globals).crossCons((Flowable)Compound.nil)), null , globals).crossCons((Flowable)Compound.nil)), null , 
			            	globals);
 		}
    public Flowable z11399(Compound exp, Environment env, Globals globals)
	 {
	        Frame frame = PairFrame.nil;

	        // This accepts only a one-element list: non-nil with a nil cdr. For example, (x) binds
	        // m1374 to x.
	        if((exp != Compound.nil && exp.cdr == Compound.nil)) {
	            frame = frame.addBinding(new Binding(MapSymbols.xxxx.m1374, exp.car));
	return  frame;
	        } else {
	            return KStream.theEmptyStream;
	        }
	    }
}
}

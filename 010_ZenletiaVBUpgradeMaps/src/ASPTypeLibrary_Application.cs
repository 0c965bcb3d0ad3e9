/*
 * Implements a closure that takes exactly one argument and binds it under xxxx.z14247 in a frame
 * adjoined to the closure's captured environment. It then builds five parts, each by applying the
 * function bound to xxxx.z14249 to an argument list. Three of those lists are constants, and two
 * also embed the result of another looked-up function. The five parts, in order, become the
 * argument list for the function bound to xxxx.m4248, whose result is returned. Constant lists are
 * built on first use and kept in fields of xxxxx for later calls.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
	public class ASPTypeLibrary_Application : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public ASPTypeLibrary_Application(Environment env) : base(env) { }

	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Environment localEnv = null;
	        // BindArguments never reads its environment parameter, so the null localEnv is not
	        // dereferenced. For args (a) it returns a frame binding xxxx.z14247 to a; for () or (a
	        // b) it returns the empty stream.
	        Flowable frames = BindArguments(args, localEnv, globals);
	        if ((object)frames == KStream.theEmptyStream)
	        {
	            // A wrong argument count stops evaluation with an exception instead of producing a
	            // value.
	            throw new Exception("Map out the language");
	        }
	        // Every lookup below goes through this environment, which is the captured one with the
	        // argument frame layered on.
	        localEnv = env.adjoin((Frame)frames.getHead());

	        Flowable outerFunction = localEnv.lookupVariable(xxxx.m4248);

	        Flowable firstAppend = localEnv.lookupVariable(xxxx.z14249);
	        // The list is built only while xxxxx.m4252 is null and is then stored there, so later
	        // calls reuse the same list object; each constant list below follows this pattern.
	        Compound firstArgs = xxxxx.m4252;
	        if ((object)firstArgs == null)
	        {
	            firstArgs = new Compound((Sexp)xxxxx.m4250, new Compound((Sexp)xxxxx.z14251, (Compound)Compound.nil));
	            xxxxx.m4252 = firstArgs;
	        }
	        Flowable firstPart = firstAppend.apply(firstArgs, (Flowable)null, globals);

	        Flowable secondAppend = localEnv.lookupVariable(xxxx.z14249);
	        Compound secondArgs = xxxxx.m4430;
	        if ((object)secondArgs == null)
	        {
	            secondArgs = new Compound((Sexp)xxxxx.m178, new Compound((Sexp)xxxxx.z14429, (Compound)Compound.nil));
	            xxxxx.m4430 = secondArgs;
	        }
	        Flowable secondPart = secondAppend.apply(secondArgs, (Flowable)null, globals);

	        Flowable thirdAppend = localEnv.lookupVariable(xxxx.z14249);
	        StringAtom thirdHead = xxxxx.z14255;
	        Flowable thirdFunction = localEnv.lookupVariable(xxxx.m4256);
	        Compound thirdArgs = xxxxx.m4258;
	        if ((object)thirdArgs == null)
	        {
	            thirdArgs = new Compound((Sexp)xxxxx.z14257, (Compound)Compound.nil);
	            xxxxx.m4258 = thirdArgs;
	        }
	        // Arguments evaluate left to right, so the function from xxxx.m4256 runs before the
	        // append; its result is the second item of a two-item list headed by the string atom
	        // xxxxx.z14255.
	        Flowable thirdPart = thirdAppend.apply(((Sexp)thirdHead).crossCons(thirdFunction.apply(thirdArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

	        Flowable fourthAppend = localEnv.lookupVariable(xxxx.z14249);
	        StringAtom fourthHead = xxxxx.z1181;
	        Flowable fourthFunction = localEnv.lookupVariable(xxxx.m4378);
	        Compound fourthArgs = xxxxx.z14431;
	        if ((object)fourthArgs == null)
	        {
	            fourthArgs = new Compound((Sexp)xxxxx.z14429, (Compound)Compound.nil);
	            xxxxx.z14431 = fourthArgs;
	        }
	        // Same shape as the third part: the string atom xxxxx.z1181 followed by the result of
	        // the function from xxxx.m4378.
	        Flowable fourthPart = fourthAppend.apply(((Sexp)fourthHead).crossCons(fourthFunction.apply(fourthArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

	        Flowable fifthAppend = localEnv.lookupVariable(xxxx.z14249);
	        Compound fifthArgs = xxxxx.z15475;
	        if ((object)fifthArgs == null)
	        {
	            fifthArgs = new Compound((Sexp)xxxxx.m4260, new Compound((Sexp)xxxxx.z11083, (Compound)Compound.nil));
	            xxxxx.z15475 = fifthArgs;
	        }

	        // The fifth append runs only here, after the other four; the nested crossCons calls
	        // build the five-element list (first second third fourth fifth).
	        return outerFunction.apply(firstPart.crossCons(secondPart.crossCons(thirdPart.crossCons(fourthPart.crossCons(fifthAppend.apply(fifthArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
	    }

	    public Flowable BindArguments(Compound exp, Environment env, Globals globals)
	    {
	        Frame frame = PairFrame.nil;
	        if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
	        {
	            frame = frame.addBinding(new Binding(xxxx.z14247, (Flowable)exp.car));
	            return frame;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	}
}

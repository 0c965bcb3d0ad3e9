/*
 * Implements a one-argument closure that binds its argument under xxxx.m4370 and then makes a
 * two-stage call. It applies the function bound to xxxx.z14243 to a constant one-item list and
 * passes that result to the function bound to xxxx.z14477. Whatever that returns is then applied
 * to a list holding the bound argument. The constant list is created on the first call and cached
 * in xxxxx.m5480.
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
	public class ASPTypeLibrary_Application_Lock : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public ASPTypeLibrary_Application_Lock(Environment env) : base(env) { }

	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        Environment localEnv = null;
	        Flowable frames = BindArguments(args, localEnv, globals);
	        if ((object)frames == KStream.theEmptyStream)
	        {
	            // Arguments are valid only as a list of exactly one item; anything else throws
	            // here.
	            throw new Exception("Map out the language");
	        }
	        localEnv = env.adjoin((Frame)frames.getHead());

	        Flowable sendFunction = localEnv.lookupVariable(xxxx.z14477);
	        Flowable sourceFunction = localEnv.lookupVariable(xxxx.z14243);
	        // The list built from xxxxx.z15479 is created once and then reused from xxxxx.m5480.
	        Compound sourceArgs = xxxxx.m5480;
	        if ((object)sourceArgs == null)
	        {
	            sourceArgs = new Compound((Sexp)xxxxx.z15479, (Compound)Compound.nil);
	            xxxxx.m5480 = sourceArgs;
	        }
	        // The inner result is spread into an argument list by crossAppend with nil. The value
	        // returned by the xxxx.z14477 function is itself called, with the original argument
	        // looked up again under xxxx.m4370.
	        return sendFunction.apply(sourceFunction.apply(sourceArgs, (Flowable)null, globals).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).apply(localEnv.lookupVariable(xxxx.m4370).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
	    }

	    /// <summary>
	    /// Succeeds only for a non-nil list whose cdr is nil; env and globals are not read.
	    /// </summary>
	    public Flowable BindArguments(Compound exp, Environment env, Globals globals)
	    {
	        Frame frame = PairFrame.nil;
	        if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
	        {
	            frame = frame.addBinding(new Binding(xxxx.m4370, (Flowable)exp.car));
	            return frame;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }
	}
}

/*
 * Matches a call's argument against a fixed tree shape and, on success, turns it into a call of
 * the function bound to xxxx.z14307. The root must pass the xxxx.m4288 functor check. Its first
 * body element must be a two-argument xxxx.z14279 form and its second a one-argument xxxx.z14285
 * form, and any remaining elements are gathered as a segment. The steps chain through frame
 * streams: each step's frames are flat-mapped into the next step via call, which dispatches on the
 * integer label stored in a GenericInternalFunction. A failed structural match makes ConvertMatch
 * return nil.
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
	public class ASPTypeLibrary_Application_Value : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	    public ASPTypeLibrary_Application_Value(Environment env) : base(env) { }

	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	        // ConvertMatch expects xxxx.z14265 to be bound in the environment returned here.
	        Environment localEnv = MUtils.mmpat(xxxx.z14265, args, env);
	        return ConvertMatch(localEnv, globals);
	    }

	    public Flowable ConvertMatch(Environment env, Globals globals)
	    {
	        Sexp root = env.lookupVariable(xxxx.z14265).getHead();
	        Frame cframe = PairFrame.nil;
	        // Matching starts from an empty frame, and each successful step adds bindings.
	        // Example: for a body (N F r) where N passes the xxxx.z14279 check with arguments (a
	        // b) and F passes the xxxx.z14285 check with (f), the frame ends with z14247=a,
	        // z14407=b, m4600=f and z14593=segment (r).
	        Flowable frames = MatchApplication(root, cframe, env, globals);
	        if ((object)frames != KStream.theEmptyStream)
	        {
	            env = env.adjoin((Frame)frames.getHead());
	            // Only the head frame is used. xxxx.z14307 receives two values: the xxxx.z14301
	            // function applied to the xxxx.z14247 binding, then to the xxxx.m4600 binding. The
	            // xxxx.z14407 binding and the segment are not read here.
	            return env.lookupVariable(xxxx.z14307).apply(
	                env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.z14247).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(
	                    env.lookupVariable(xxxx.z14301).apply(env.lookupVariable(xxxx.m4600).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
	                (Flowable)null, globals);
	        }
	        else
	        {
	            return (Flowable)Compound.nil;
	        }
	    }

	    public Flowable MatchApplication(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        // A non-null check result is cast to a compound whose cdr is the argument list; null
	        // means the functor did not match.
	        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4288)) != null)
	        {
	            return MatchApplicationBody(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable MatchApplicationBody(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        if ((object)exp != Compound.nil)
	        {
	            Flowable frames = MatchNL(exp.car, cframe, env, globals);
	            object[] state = new object[] { exp.cdr, env, globals };
	            // Each frame from MatchNL goes to call with label 1, together with the rest of the
	            // list, env and globals packed in state, and continues into MatchFunctionList. An
	            // empty body fails.
	            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, state));
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable MatchFunctionList(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        if ((object)exp != Compound.nil)
	        {
	            Flowable frames = MatchFunction(exp.car, cframe, env, globals);
	            object[] state = new object[] { exp.cdr, env, globals };
	            // Label 0 passes each frame to BindRest with the elements after the function form.
	            // An empty list here fails the match, so the body needs at least two elements.
	            return frames.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        return BindSegment(exp, exp, cframe, env, globals);
	    }

	    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	    {
	        // Never fails: xxxx.z14593 is bound to a SegmentAtom over whatever remains, even nil.
	        // The iseg parameter is not read.
	        return cframe = cframe.addBinding(new Binding(xxxx.z14593, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	    }

	    public Flowable MatchFunction(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z14285)) != null)
	        {
	            return BindFunctionArgument(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable BindFunctionArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        // Exactly one argument is accepted; zero or several give the empty stream.
	        if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
	        {
	            cframe = cframe.addBinding(new Binding(xxxx.m4600, (Flowable)exp.car));
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable MatchNL(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z14279)) != null)
	        {
	            return BindNLArguments(((Compound)exp).cdr, cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable BindNLArguments(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	        // Requires exactly two arguments: the first is bound to xxxx.z14247 and the second to
	        // xxxx.z14407.
	        if (exp.Length() == 2)
	        {
	            cframe = cframe.addBinding(new Binding(xxxx.z14247, (Flowable)exp.car));
	            exp = exp.cdr;
	            cframe = cframe.addBinding(new Binding(xxxx.z14407, (Flowable)exp.car));
	            exp = exp.cdr;
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    /// <summary>
	    /// Continuation for flatmap: arg is the frame from the previous step, and state holds the
	    /// rest of the list, env and globals. Any label other than 0 or 1 yields null.
	    /// </summary>
	    public override Flowable call(int label, object[] state, Sexp arg)
	    {
	        Flowable result = null;
	        switch (label)
	        {
	            case 1:
	                result = MatchFunctionList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	                break;
	            case 0:
	                result = BindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	                break;
	        }
	        return result;
	    }
	}
}

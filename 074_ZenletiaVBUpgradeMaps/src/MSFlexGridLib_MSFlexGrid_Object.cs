/*
 * Turns a call with exactly one argument into a chain of closures found in the captured
 * environment. The argument is bound under xxxx.m968. The function bound to xxxx.m736 is applied
 * to a two-element list, and xxxx.z1969 is applied to that result. The closure this returns is
 * then applied to the argument.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MSFlexGridLib_MSFlexGrid_Object: ClosureAtom
	{
		public MSFlexGridLib_MSFlexGrid_Object(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable match = matchPatterns(args, environment, globals);
			// matchPatterns reports a wrong argument count by returning the KStream.theEmptyStream
			// instance, which is compared by reference. Any call that does not have exactly one
			// argument throws here.
			if (match == KStream.theEmptyStream) throw new Exception("Map out the language");
			environment = env.adjoin((Frame)match.getHead());
			// The list given to xxxx.m736 holds the constant xxxxx.z12127 followed by the result
			// of calling xxxx.m2128 with no arguments. This list is not cached, so it is rebuilt
			// and xxxx.m2128 runs on every call.
			return environment.lookupVariable(xxxx.z1969).apply(environment.lookupVariable(xxxx.m736).apply(((Sexp)xxxxx.z12127).crossCons(environment.lookupVariable(xxxx.m2128).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(environment.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable matchPatterns(Compound exp, Environment env, Globals globals)
		{
			#region Match patterns
			Frame frame = PairFrame.nil;
			// This is true only for a one-element list. For (a), a is bound, while () and (a b)
			// both return the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = (Frame)frame.addBinding(new Binding(xxxx.m968, (Flowable)exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			#endregion
			return frame;
		}
	}
}

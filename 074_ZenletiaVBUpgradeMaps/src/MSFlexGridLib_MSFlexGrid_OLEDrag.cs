/*
 * Turns a call with exactly one argument into a chain of closures found in the captured
 * environment. The argument is bound under xxxx.m968. The function bound to xxxx.m736 is applied
 * to a fixed one-element list, and xxxx.m1308 is applied to that result. The closure this returns
 * is then applied to the argument.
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
	public class MSFlexGridLib_MSFlexGrid_OLEDrag: ClosureAtom
	{
		public MSFlexGridLib_MSFlexGrid_OLEDrag(Environment env)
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
			// The constant one-element list is built on the first call, stored in xxxxx.z12133 and
			// reused on later calls. The argument is passed last, as a one-element list built from
			// the xxxx.m968 binding.
			return environment.lookupVariable(xxxx.m1308).apply(environment.lookupVariable(xxxx.m736).apply(xxxxx.z12133 ?? (xxxxx.z12133 = new Compound((Sexp)xxxxx.m2132, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(environment.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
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

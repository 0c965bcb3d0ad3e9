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
	public class MSFlexGridLib_MSFlexGrid_WhatsThisHelp: ClosureAtom
	{
		public MSFlexGridLib_MSFlexGrid_WhatsThisHelp(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable match = matchPatterns(args, environment, globals);
			// A wrong argument count comes back as the KStream.theEmptyStream instance, which is
			// compared by reference. Any call that does not have exactly one argument throws here.
			if (match == KStream.theEmptyStream) throw new Exception("Map out the language");
			environment = env.adjoin((Frame)match.getHead());
			// The constant list wrapping xxxxx.z12147 is built on the first call, kept in
			// xxxxx.m2148 and reused afterwards. The argument is passed last, as a one-element
			// list from the xxxx.m968 binding.
			return environment.lookupVariable(xxxx.m1308).apply(environment.lookupVariable(xxxx.m736).apply(xxxxx.m2148 ?? (xxxxx.m2148 = new Compound((Sexp)xxxxx.z12147, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(environment.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable matchPatterns(Compound exp, Environment env, Globals globals)
		{
			#region Match patterns
			Frame frame = PairFrame.nil;
			// This holds only when the list is non-empty and its tail is nil. For (a), a is bound,
			// while () and (a b) return the empty stream.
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

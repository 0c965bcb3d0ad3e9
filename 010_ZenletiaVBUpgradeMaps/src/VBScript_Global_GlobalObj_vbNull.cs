/*
 * Maps the VBScript vbNull constant to a closure. apply accepts exactly one argument, binds it
 * into a frame on top of the closure's environment, and looks up the constant mapper there. The
 * mapper is called with a one-element list holding the VbNull literal. That list is built on
 * demand and cached in a shared field, and BindArguments enforces the one-argument rule.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps 
{
	[Serializable()] 
	public class VBScript_Global_GlobalObj_vbNull : ClosureAtom
	{ 
		public VBScript_Global_GlobalObj_vbNull(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable frames = BindArguments(args, null, globals);
			// A call with no arguments or with several arguments reaches this exception via the
			// empty stream.
			if (frames == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The argument frame comes before the captured environment, so the mapper lookup sees
			// it first.
			Environment closureEnv = env.adjoin((Frame)frames.getHead());
			Flowable mapper = closureEnv.lookupVariable(MapDefinitions.Symbols.ConstantMapper);
			Compound constantArgs = MapDefinitions.Literals.VbNullArguments;
			// The null check builds the VbNull list once, and subsequent calls reuse the stored
			// value.
			if (constantArgs == null)
			{
				constantArgs = new Compound(MapDefinitions.Literals.VbNull, Compound.nil);
				MapDefinitions.Literals.VbNullArguments = constantArgs;
			}
			return mapper.apply(constantArgs, null, globals);
		}
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The test passes only when the list has one element: (n) binds n, while () and (n m)
			// fall through to the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(MapDefinitions.Symbols.Argument, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}

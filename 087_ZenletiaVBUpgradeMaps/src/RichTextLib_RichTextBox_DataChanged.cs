/*
 * Turns a call with exactly one argument into a nested call of functions looked up in the
 * closure's environment. BindSingleArgument checks the argument count and binds the argument to
 * ESymbol in a new frame. apply adds that frame to the captured environment and builds a
 * one-element DataChangedName segment, which it keeps in a shared static slot. It then passes the
 * segment to LogWasNotUpgradedFunc and applies the result to the argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{

	[Serializable()]	
	public class RichTextLib_RichTextBox_DataChanged:ClosureAtom
	{
		public RichTextLib_RichTextBox_DataChanged(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment call_env = null;
			// For args (x) this returns a frame binding ESymbol to x; for () or (x y) it returns
			// the empty stream.
			Flowable quoted = BindSingleArgument(args, call_env, globals);
			if(quoted == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			call_env = env.adjoin((Frame)quoted.getHead());
			Compound segment = RichTextMappings.CompoundMap086;
			if (segment == null)
			{
				segment = new Compound(RichTextMappings.DataChangedName, Compound.nil);
				RichTextMappings.CompoundMap086 = segment;
			}
			// Read from the inside out: SegmentSymbol is applied to the segment, and that result
			// goes to LogWasNotUpgradedFunc; the function it returns is applied to a one-element
			// list holding the bound argument.
			return call_env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(call_env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(segment, null, globals).crossAppend(Compound.nil), null, globals).apply(call_env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals )
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}

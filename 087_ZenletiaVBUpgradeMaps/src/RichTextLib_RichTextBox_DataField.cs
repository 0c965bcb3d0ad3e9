/*
 * Handles a DataField call that takes one argument. The argument is bound to ESymbol and added to
 * the captured environment. A cached DataFieldName segment is passed through SegmentSymbol into
 * LogWasNotUpgradedFunc, and the value that comes back is applied to the argument.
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
	public class RichTextLib_RichTextBox_DataField:ClosureAtom
	{
		public RichTextLib_RichTextBox_DataField(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment call_env = null;
			Flowable quoted = BindSingleArgument(args, call_env, globals);
			// Any argument count other than one reaches here, because BindSingleArgument signals
			// it with the empty stream rather than null.
			if(quoted == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The cast holds only on the success path, where BindSingleArgument returned a Frame.
			// The lookups below use this extended environment, so ESymbol can be found.
			call_env = env.adjoin((Frame)quoted.getHead());
			Compound segment = RichTextMappings.CompoundMap085;
			// Built lazily: the first call creates the list with nil as its tail and stores it;
			// later calls reuse the stored instance.
			if (segment == null)
			{
				segment = new Compound(RichTextMappings.DataFieldName, Compound.nil);
				RichTextMappings.CompoundMap085 = segment;
			}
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

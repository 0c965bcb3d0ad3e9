/*
 * Rewrites a DataMember call that has one argument. The argument is bound under ESymbol and the
 * captured environment is extended with it. A one-element DataMemberName list, cached on first
 * use, is run through SegmentSymbol and LogWasNotUpgradedFunc, and the function returned is
 * applied to the argument.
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
	public class RichTextLib_RichTextBox_DataMember:ClosureAtom
	{
		public RichTextLib_RichTextBox_DataMember(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment call_env = null;
			Flowable quoted = BindSingleArgument(args, call_env, globals);
			if(quoted == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// quoted.getHead() yields the frame itself here, which adjoin attaches to env.
			call_env = env.adjoin((Frame)quoted.getHead());
			// CompoundMap083 is shared static state, so every call after the first reuses one list
			// object.
			Compound segment = RichTextMappings.CompoundMap083;
			if (segment == null)
			{
				segment = new Compound(RichTextMappings.DataMemberName, Compound.nil);
				RichTextMappings.CompoundMap083 = segment;
			}
			// crossCons with nil wraps the argument's value as the single-element list that the
			// returned function receives.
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

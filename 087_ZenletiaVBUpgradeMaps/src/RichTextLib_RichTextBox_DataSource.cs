/*
 * Handles a one-argument DataSource call. BindSingleArgument must succeed first, otherwise apply
 * throws. On success the argument joins the captured environment under ESymbol, and a cached
 * DataSourceName segment is passed through SegmentSymbol into LogWasNotUpgradedFunc. The function
 * this yields is then applied to the argument.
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
	public class RichTextLib_RichTextBox_DataSource:ClosureAtom
	{
		public RichTextLib_RichTextBox_DataSource(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment call_env = null;
			Flowable quoted = BindSingleArgument(args, call_env, globals);
			if(quoted == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			call_env = env.adjoin((Frame)quoted.getHead());
			// If the slot is null, the block below fills it; afterwards the same segment is
			// returned on every call.
			Compound segment = RichTextMappings.CompoundMap082;
			if (segment == null)
			{
				segment = new Compound(RichTextMappings.DataSourceName, Compound.nil);
				RichTextMappings.CompoundMap082 = segment;
			}
			// crossAppend with nil gives the argument list that LogWasNotUpgradedFunc receives;
			// its own result must be applicable, since apply is called on it.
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
			// Reached for an empty list or one with two or more elements; the sentinel lets apply
			// tell failure apart from a frame.
			return KStream.theEmptyStream;
		}
	}
}

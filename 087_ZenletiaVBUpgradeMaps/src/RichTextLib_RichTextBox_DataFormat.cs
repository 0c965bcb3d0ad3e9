/*
 * Maps a single-argument DataFormat call the same way as its sibling maps. apply validates and
 * binds the argument, then wraps the DataFormatName segment, which is created once and cached in
 * RichTextMappings. That segment goes through SegmentSymbol and LogWasNotUpgradedFunc, and the
 * result is applied to the bound argument.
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
	public class RichTextLib_RichTextBox_DataFormat:ClosureAtom
	{
		public RichTextLib_RichTextBox_DataFormat(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment call_env = null;
			Flowable quoted = BindSingleArgument(args, call_env, globals);
			if(quoted == KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			call_env = env.adjoin((Frame)quoted.getHead());
			Compound segment = RichTextMappings.CompoundMap084;
			if (segment == null)
			{
				segment = new Compound(RichTextMappings.DataFormatName, Compound.nil);
				RichTextMappings.CompoundMap084 = segment;
			}
			return call_env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(call_env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(segment, null, globals).crossAppend(Compound.nil), null, globals).apply(call_env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Returns a Frame on success and KStream.theEmptyStream otherwise; callers must compare
		/// against that stream before casting.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals )
		{
			Frame frame = PairFrame.nil;
			// Exactly one element means a non-nil list whose cdr is nil. For example, (a) passes,
			// while () fails the first test and (a b) fails the second.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}

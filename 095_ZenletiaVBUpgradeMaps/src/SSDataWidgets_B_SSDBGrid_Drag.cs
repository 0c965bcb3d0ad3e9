using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.Maps

{
	/// <summary>
	/// Rule for the grid's Drag member. It takes exactly one argument and, instead of translating
	/// it, hands that argument to the not-upgraded logger.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_Drag : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Drag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnvironment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindSingleArgument(args, localEnvironment, globals);
			// BindSingleArgument returns the empty stream unless args is a list of exactly one
			// element, so a call with zero or two or more arguments ends here with an exception
			// rather than a partial translation.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The new environment extends the closure's captured env with the one-binding frame,
			// so ESymbol resolves to this call's argument while LogWasNotUpgradedFunc and
			// SegmentSymbol come from the enclosing environment.
			localEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logWasNotUpgraded = localEnvironment.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = localEnvironment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArguments;
			// The one-element argument list is built once and stored back in the shared static
			// field, so later calls reuse the same Compound. Two calls racing here may each build
			// a list, and the last one stored is kept.
			if (UpgradeMappings.m5212 != null)
				memberArguments = UpgradeMappings.m5212;
			else
			{
				// A one-element list holding the member's entry from UpgradeMappings, the form
				// segment expects as its argument list.
				memberArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.z15211, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMappings.m5212 = memberArguments;
			}
			// Curried call: logWasNotUpgraded is first applied to the segment result with nil
			// appended, and the function it returns is then applied to a one-element list holding
			// the bound argument. The outer result is the rule's result.
			return logWasNotUpgraded.apply(segment.apply(memberArguments, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(localEnvironment.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matches only a one-element list: a nil list, or a list whose cdr is not nil, falls
			// through to the empty stream. The env and globals parameters are not read.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The single argument is bound under ESymbol, which apply later looks up to pass
				// it to the not-upgraded logger.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return frame;
			}
			else
			{
				// The empty stream is the failure signal that apply compares against by reference;
				// a frame is returned only on success.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_DragIcon : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_DragIcon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnvironment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindSingleArgument(args, localEnvironment, globals);
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logWasNotUpgraded = localEnvironment.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = localEnvironment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArguments;
			// The cache field and its source entry carry different names from the Drag rule's
			// pair, so copying the pattern needs both names changed together.
			if (UpgradeMappings.z15217 != null)
				memberArguments = UpgradeMappings.z15217;
			else
			{
				memberArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.m5216, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMappings.z15217 = memberArguments;
			}
			return logWasNotUpgraded.apply(segment.apply(memberArguments, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(localEnvironment.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_ExtraHeight : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_ExtraHeight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment localEnvironment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindSingleArgument(args, localEnvironment, globals);
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			localEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logWasNotUpgraded = localEnvironment.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = localEnvironment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberArguments;
			// The list is built from z15221 and cached in m5222. Reusing another rule's field
			// would log the wrong member.
			if (UpgradeMappings.m5222 != null)
				memberArguments = UpgradeMappings.m5222;
			else
			{
				memberArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.z15221, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMappings.m5222 = memberArguments;
			}
			return logWasNotUpgraded.apply(segment.apply(memberArguments, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(localEnvironment.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

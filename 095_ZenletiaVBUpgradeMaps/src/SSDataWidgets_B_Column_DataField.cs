/*
 * Turns a one-argument call into a curried runtime call. The argument is bound to E, and the
 * segment function is applied to a cached one-key list. The log function looked up in the
 * environment receives that result, and the function it returns is then applied to E.
 * BindDataFieldArgument builds the frame that apply adjoins to the captured environment before any
 * lookup.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using System;

	[Serializable]
	public class SSDataWidgets_B_Column_DataField : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Column_DataField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			// A result equal to theEmptyStream means the argument list did not hold exactly one
			// element, so the call fails with an exception before any environment is built.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindDataFieldArgument(args, environment, globals);
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// Every lookup below must come after this step, because E exists only in the extended
			// environment; the other symbols fall through to the captured env.
			environment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction = environment.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = environment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList;
			// The key list is built on the first call and kept in the shared MappingEntry017
			// field, so later calls reuse that one list instead of allocating a new one.
			if (null != ConstantValues.MappingEntry017)
				keyList = ConstantValues.MappingEntry017;
			else
			{
				keyList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantValues.DataFieldKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				ConstantValues.MappingEntry017 = keyList;
			}
			// Evaluation runs inside out: segment(keyList), joined with nil by crossAppend, is
			// passed to the log function, and the function it returns is applied to E joined with
			// nil by crossCons.
			return logFunction.apply(segmentFunction.apply(keyList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(environment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDataFieldArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is true only for a non-empty list whose tail is nil: (x) binds E to x, while ()
			// and (x y) both yield theEmptyStream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}

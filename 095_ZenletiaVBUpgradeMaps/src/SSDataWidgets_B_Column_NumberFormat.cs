/*
 * Produces a field-options call for a single argument, keyed by the format key. The argument is
 * bound to E, and the segment function is applied to a cached one-key list. The result goes to the
 * function under StandardFieldOptionsSymbol, and whatever that returns is then applied to E.
 * BindNumberFormatArgument checks the argument count and returns the frame that apply adjoins to
 * the captured environment.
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
	public class SSDataWidgets_B_Column_NumberFormat : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment captured through the base constructor is the parent of the per-call
		/// frame built in apply.
		/// </summary>
		public SSDataWidgets_B_Column_NumberFormat(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindNumberFormatArgument(args, environment, globals);
			// When the arguments are not a one-element list, the binder returns theEmptyStream and
			// the call is refused with an exception.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// After the adjoin, lookups see E in the new frame first, and the function symbols
			// come from the captured env beneath it, so this step must come before them.
			environment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsFunction = environment.lookupVariable(SymbolCatalog.StandardFieldOptionsSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = environment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList;
			// MappingEntry014 holds the list wrapping FormatKey once the first call has built it,
			// which saves building a new list on each call.
			if (null != ConstantValues.MappingEntry014)
				keyList = ConstantValues.MappingEntry014;
			else
			{
				keyList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantValues.FormatKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				ConstantValues.MappingEntry014 = keyList;
			}
			// Read inside out: segment is applied to keyList, crossAppend joins its result with
			// nil, the options function takes that, and the returned function is applied to E
			// joined with nil by crossCons.
			return optionsFunction.apply(segmentFunction.apply(keyList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(environment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNumberFormatArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition holds only for exactly one argument: (f) yields a frame binding E to
			// f, while () or (f g) yields theEmptyStream.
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

/*
 * Builds a field-options call for a single argument, keyed by the mask input key. The argument is
 * bound to E, and the segment function is applied to a one-key list. The function under
 * StandardFieldOptionsSymbol receives that segment result, and the function it returns is applied
 * to E. BindMaskArgument validates the arguments and yields the frame that apply joins onto the
 * captured environment.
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
	public class SSDataWidgets_B_Column_Mask : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The base ClosureAtom keeps this environment, and each apply extends it with a fresh
		/// frame for E.
		/// </summary>
		public SSDataWidgets_B_Column_Mask(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindMaskArgument(args, environment, globals);
			// Anything other than exactly one argument makes the binder return theEmptyStream, and
			// the call stops here with an exception.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// E lives only in the adjoined frame, so the options, segment and E lookups must all
			// run against environment, not env.
			environment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsFunction = environment.lookupVariable(SymbolCatalog.StandardFieldOptionsSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = environment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList;
			// The first call stores the list holding MaskInputKey in MappingEntry015; from then on
			// this class reuses that list.
			if (null != ConstantValues.MappingEntry015)
				keyList = ConstantValues.MappingEntry015;
			else
			{
				keyList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantValues.MaskInputKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				ConstantValues.MappingEntry015 = keyList;
			}
			// The result is optionsFunction(segment(keyList) crossAppend nil) applied to (E
			// crossCons nil): the options function returns a function, which is then called with
			// the bound argument.
			return optionsFunction.apply(segmentFunction.apply(keyList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(environment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMaskArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a list with one element: (m) gives a frame with E bound to m, while ()
			// and (m n) fall to the else branch.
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

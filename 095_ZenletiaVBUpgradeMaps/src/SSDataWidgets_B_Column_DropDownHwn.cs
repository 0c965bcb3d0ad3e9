/*
 * Handles a single-argument call by binding that argument to E and logging a segment built from
 * the drop-down handle key. The segment result goes to the function under
 * LogWasNotUpgradedFuncSymbol, and what that call returns is applied to E. BindDropDownArgument
 * decides whether the call shape is accepted and supplies the frame that apply adjoins to the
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
	public class SSDataWidgets_B_Column_DropDownHwn : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is handed to the ClosureAtom base and is the one apply later
		/// extends with the argument frame.
		/// </summary>
		public SSDataWidgets_B_Column_DropDownHwn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindDropDownArgument(args, environment, globals);
			// theEmptyStream is the signal that the arguments did not form a one-element list;
			// apply throws rather than continuing without an E binding.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The frame is taken from the head of the binding result and adjoined to env; the
			// lookups that follow depend on this order so that E resolves to the argument.
			environment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable logFunction = environment.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFunction = environment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound keyList;
			// MappingEntry016 caches the one-element list around DropDownHandleKey after the first
			// call, so every later call passes the same instance.
			if (null != ConstantValues.MappingEntry016)
				keyList = ConstantValues.MappingEntry016;
			else
			{
				keyList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ConstantValues.DropDownHandleKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				ConstantValues.MappingEntry016 = keyList;
			}
			// Two applications are chained: the log function receives segment(keyList) combined
			// with nil through crossAppend, and its result is then called with E combined with nil
			// through crossCons.
			return logFunction.apply(segmentFunction.apply(keyList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(environment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDropDownArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only when exp is non-nil and exp.cdr is nil; for example,
			// (h) binds E to h, while an empty list or (h k) returns theEmptyStream.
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

/*
 * Turns a single-argument call into a two-stage application. First standard-field-options is
 * applied to the segment built from SelStartKey, and the procedure that returns is then applied to
 * the argument. BuildSelStartFrame binds the argument to E, and apply looks E up again in the
 * adjoined environment to pass it on. The segment argument list is built once and kept in the
 * static GridColumnMaps.SelectionValueList.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.VBUpgrade.Maps.ColumnSwapping;

namespace Zenletia.VBUpgrade.Maps
{

	[System.Serializable]
	public class SSDataWidgets_B_ISSActiveCell_SelStart:ClosureAtom
	{
		public SSDataWidgets_B_ISSActiveCell_SelStart(Environment env):base(env)
		{
		}
		//Applies the program to the given arguments
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable result = BuildSelStartFrame(args, environment, globals);
			// Reached when the argument list is empty or holds more than one element.
			if (result == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			environment = env.adjoin((Frame) result.getHead());
			Flowable fieldOptions = environment.lookupVariable(SymbolNames.StandardFieldOptions);
			Flowable segment = environment.lookupVariable(SymbolNames.Segment);
			Compound segmentArgs = GridColumnMaps.SelectionValueList;
			if (segmentArgs == null)
			{
				segmentArgs = new Compound((Sexp) GridColumnMaps.SelStartKey, (Compound) Compound.nil);
				GridColumnMaps.SelectionValueList = segmentArgs;
			}
			// Segment's result, passed through crossAppend with the empty list, becomes the
			// argument list for fieldOptions; the procedure that call returns is applied to the
			// one-element list (E).
			return fieldOptions.apply(segment.apply(segmentArgs, (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(environment.lookupVariable(SymbolNames.E).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds E only when exp has exactly one element; an empty list or a list of two or more
		/// returns the empty stream.
		/// </summary>
		public Flowable BuildSelStartFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolNames.E, (Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

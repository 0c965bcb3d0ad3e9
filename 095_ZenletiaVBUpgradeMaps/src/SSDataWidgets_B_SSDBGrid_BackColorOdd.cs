/*
 * Rewrites a one-argument call by selecting through environment functions with the fixed atom
 * BackColorOddAtom. MatchOddColorArgument accepts exactly one argument and binds it to ESymbol,
 * and that frame is adjoined to the captured environment before any lookup. The SegmentSymbol
 * function receives the cached list (BackColorOddAtom), and its result becomes the argument list
 * of the MapColorProp function. The result is then applied to a list containing the argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A ClosureAtom whose only work is done in apply, against the environment given to its
	/// constructor.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_BackColorOdd:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_BackColorOdd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Handles one call. A list of exactly one argument is required, otherwise an exception is
		/// thrown.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = MatchOddColorArgument(args, newEnvironment, globals);
			if(o == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The wrong-arity case is reported with a plain System.Exception before anything
				// is mapped.
				throw new System.Exception((String)"Map out the language");
			}
			// The adjoined frame supplies ESymbol only, so MapColorProp and SegmentSymbol are
			// found through the captured environment.
			newEnvironment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(o.getHead())));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = newEnvironment.lookupVariable(SymbolCatalog.MapColorProp);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = newEnvironment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p;
			// The first call creates (BackColorOddAtom) and stores it in
			// UpgradeMappings.BackColorOddArgs. From then on, every call on any instance reuses
			// that list.
			if((UpgradeMappings.BackColorOddArgs != null))p = UpgradeMappings.BackColorOddArgs  ; else {p = UpgradeMappings.BackColorOddArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.BackColorOddAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
			// For args (c): the SegmentSymbol function is applied to (BackColorOddAtom), and that
			// result appended with nil is passed to the MapColorProp function. What comes back is
			// applied to (c), made by crossCons of ESymbol's value onto nil.
			return a.apply(b.apply(p, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(newEnvironment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Returns a frame binding ESymbol to the single element of exp, or KStream.theEmptyStream
		/// if exp is empty or longer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOddColorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts exactly one element. () is rejected by the nil test, and (c d) is rejected
			// because its cdr is not nil.
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}

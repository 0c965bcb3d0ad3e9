/*
 * Rewrites a one-argument call through two functions found in the environment. MatchColorArgument
 * binds the sole argument to ESymbol in a new frame, and apply adjoins that frame to the captured
 * environment. It then applies the function bound to SegmentSymbol to a fixed one-element list
 * holding UpgradeMappings.BackColorAtom, and passes that result to the function bound to
 * MapColorProp. Whatever that returns is applied to a list holding the argument.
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
	/// A ClosureAtom that does all its work in apply, using the environment it was constructed
	/// with.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_BackColor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_BackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Runs the rewrite for one call. args must be a list of exactly one element, or an
		/// exception is thrown before any name is looked up.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = MatchColorArgument(args, newEnvironment, globals);
			if(o == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// A plain System.Exception reports a wrong argument count, and no mapping is
				// attempted.
				throw new System.Exception((String)"Map out the language");
			}
			// The matched frame binds only ESymbol, so MapColorProp and SegmentSymbol have to
			// resolve through the captured environment that this frame is adjoined to.
			newEnvironment = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(o.getHead())));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = newEnvironment.lookupVariable(SymbolCatalog.MapColorProp);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = newEnvironment.lookupVariable(SymbolCatalog.SegmentSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound p;
			// The argument list (BackColorAtom) is built on the first call and stored in
			// UpgradeMappings.BackColorArgs. Later calls, from this or any other instance, reuse
			// that same list.
			if((UpgradeMappings.BackColorArgs != null))p = UpgradeMappings.BackColorArgs  ; else {p = UpgradeMappings.BackColorArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.BackColorAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
			// For args (c): b runs on (BackColorAtom) first, and its result, appended with nil,
			// becomes the argument list for a. The function that a returns is then applied to (c),
			// which crossCons builds from ESymbol's value and nil.
			return a.apply(b.apply(p, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(newEnvironment.lookupVariable(SymbolCatalog.ESymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Returns a frame binding ESymbol to the only element of exp, or KStream.theEmptyStream
		/// when the shape does not fit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchColorArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only for a one-element list. For example, () fails the nil test and (c d)
			// fails because its cdr is not nil.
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

/*
 * Builds a mapping entry for a date-time picker control when the closure is applied to exactly one
 * argument. apply uses BuildFrame to check the argument list and bind the argument, then adjoins
 * that frame to the captured environment. In that environment it looks up the functions bound to
 * MapSymbols.CombineSymbol, PairSymbol, IntrinsicSymbol and TypeMapSymbol. Three pair results,
 * keyed by ControlPatternMap.ActiveXToIntrinsicKey, InheritanceKey and TypeMapsKey, are chained
 * into one list and passed to the combine function, whose result is returned. The literal lists
 * fed to these calls are built on first use and kept in static ControlPatternMap fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serializable closure whose only state is the environment handed to the base ClosureAtom
	/// constructor; apply reads it as env.
	/// </summary>
	[Serializable]
	public class MSComCtl2_DTPicker : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The captured environment supplies every function looked up in apply, and each call
		/// adjoins a fresh frame to it instead of storing one on the instance.
		/// </summary>
		public MSComCtl2_DTPicker(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

		/// <summary>
		/// Each inner apply call receives null as its exp and passes globals through unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Still null when passed to BuildFrame; it only holds an environment after the adjoin
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;

			// Rejects any argument list that does not have exactly one element. For () or (a b),
			// BuildFrame returns KStream.theEmptyStream, and a System.Exception is thrown before
			// any lookup runs.
			if ((BuildFrame(args, newEnvironment, globals) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) { throw new System.Exception("Map out the language"); }
			// BuildFrame runs a second time on the same args to produce the frame. The getHead()
			// of its result is cast to Frame and adjoined to env, so the lookups below go through
			// newEnvironment.
			newEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) BuildFrame(args, newEnvironment, globals).getHead());
				
			// C# evaluates a receiver before its argument, so the calls run in this order: pair on
			// (ActiveXToIntrinsicKey DateTimePickerTypeName); intrinsic on
			// (VbControlExtenderIntrinsicKey) and then pair on (InheritanceKey result); type-map
			// on (DateTimePickerTypeName) and then pair on (TypeMapsKey result). Each `field !=
			// null ? field : (field = new Compound(...))` builds its list once and reuses the
			// static field afterwards. The three pair results are crossCons'd onto Compound.nil,
			// giving a three-element argument list for the CombineSymbol function.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.CombineSymbol) )).apply(
				(( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.PairSymbol) )).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound862 ) != (null) ? Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound862 : ( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound862 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.ActiveXToIntrinsicKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.DateTimePickerTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
				(( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.PairSymbol) )).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.InheritanceKey).crossCons((( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.IntrinsicSymbol) )).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound864 ) != (null) ? Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound864 : ( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound864 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.VbControlExtenderIntrinsicKey, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(
				(( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.PairSymbol) )).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.TypeMapsKey).crossCons((( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.MapSymbols.TypeMapSymbol) )).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound866 ) != (null) ? Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound866 : ( Zenletia.VBUpgrade.Maps.ControlPatternMap.PatternCompound866 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.ControlPatternMap.DateTimePickerTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Turns an argument list into a one-binding frame under MapSymbols.ArgumentSymbol, or
		/// returns KStream.theEmptyStream as the failure marker that apply compares by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from PairFrame.nil means a successful call yields a frame holding exactly
			// one binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Exactly one argument means a non-nil list whose cdr is nil. For example, (d) passes,
			// () fails the first test, and (d e) fails the second; both failures fall through to
			// the empty stream.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The single element exp.car is bound as it stands, cast to Flowable, with no
				// evaluation here.
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.MapSymbols.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( exp.car ))));

				return newFrame;
			}

			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // end of class MSComCtl2_DTPicker
} // end of namespace Zenletia.VBUpgrade.Maps

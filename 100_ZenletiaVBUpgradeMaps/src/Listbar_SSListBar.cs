/*
 * A closure that, applied to exactly one argument, binds it in a new frame over its captured
 * environment, looks up mapping functions there, builds three map entries for the list-bar type
 * and returns their combination. Argument lists that stay the same between calls are built once
 * and kept in static rule fields.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class Listbar_SSListBar : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Listbar_SSListBar(Environment env): base( env)
		{
		}
		
		/// <summary>
		/// The argument count decides the path: BuildArgumentStream yields a frame only for a
		/// one-element list; otherwise it returns the empty stream and apply throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment firstenv = null;
			Flowable path = BuildArgumentStream(args, firstenv, globals);
			if (path == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The argument frame is adjoined to the captured env, so the combine, map-entry and
			// lookup functions resolve through it.
			firstenv = env.adjoin((Frame)path.getHead());
			Flowable intpath = firstenv.lookupVariable(UltraListBarSymbols.CombineSymbol);
			Flowable icompath = firstenv.lookupVariable(UltraListBarSymbols.MapEntrySymbol);
			Compound ucompcomp;
			// The list (ActiveXToIntrinsicKey UltraListBarTypeName) is built lazily: the first
			// call stores it in a static field and later calls pass that same Compound instance.
			if (UltraListBarMaps.ListBarRule37 != null)
				ucompcomp = UltraListBarMaps.ListBarRule37;
			else
			{
				ucompcomp = new Compound(
				UltraListBarMaps.ActiveXToIntrinsicKey,
				new Compound((Sexp)UltraListBarMaps.UltraListBarTypeName
				, (Compound)Compound.nil)
				);
				UltraListBarMaps.ListBarRule37 = ucompcomp;
			}
			Flowable newcomp = icompath.apply(ucompcomp, null, globals);
			Flowable icomnewcomp = firstenv.lookupVariable(UltraListBarSymbols.MapEntrySymbol);
			Atom updocompbase = UltraListBarMaps.InheritanceKey;
			Flowable acccatpath = firstenv.lookupVariable(UltraListBarSymbols.IntrinsicLookupSymbol);
			Compound ccatcomp;
			if (UltraListBarMaps.ListBarRule36 != null)
				ccatcomp = UltraListBarMaps.ListBarRule36;
			else
			{
				ccatcomp = new Compound(
				UltraListBarMaps.VbControlExtenderIntrinsicKey,
				(Compound)Compound.nil
				);
				UltraListBarMaps.ListBarRule36 = ccatcomp;
			}
			// The map-entry function receives (InheritanceKey r), where r is the intrinsic lookup
			// applied to (VbControlExtenderIntrinsicKey), assembled by crossCons down to nil.
			Flowable tmpcomp1 = icomnewcomp.apply(
			updocompbase.crossCons(
				acccatpath.apply(
				ccatcomp
				, null, globals
				)
				.crossCons((Flowable)Compound.nil)
			)
			, null, globals);
			Flowable icomp = firstenv.lookupVariable(UltraListBarSymbols.MapEntrySymbol);
			Atom upoacdocompbase = UltraListBarMaps.TypeMapsKey;
			Flowable acdocpath = firstenv.lookupVariable(UltraListBarSymbols.TypeLookupSymbol);
			Compound cdoccomp;
			if (UltraListBarMaps.ListBarRule35 != null)
				cdoccomp = UltraListBarMaps.ListBarRule35;
			else
			{
				cdoccomp = new Compound(
				UltraListBarMaps.UltraListBarTypeName,
				(Compound)Compound.nil
				);
				UltraListBarMaps.ListBarRule35 = cdoccomp;
			}
			// Same shape with TypeMapsKey and the result of the type lookup on
			// (UltraListBarTypeName).
			Flowable tmpcomp2 = icomp.apply(
			upoacdocompbase.crossCons(
				acdocpath.apply(
				cdoccomp
				, null, globals
				)
				.crossCons((Flowable)Compound.nil)
			)
			, null, globals);
			
			// The combine function gets the three entries in order: newcomp, tmpcomp1, tmpcomp2.
			return intpath.apply(
				newcomp.crossCons(
				tmpcomp1.crossCons(
				tmpcomp2.crossCons(
				(Flowable)Compound.nil
				))
			)
			, null, globals);
		}
		
		public Flowable BuildArgumentStream(Compound exp
			, Environment env
			, Globals globals)
		{
			Frame e = PairFrame.nil;
			// True only for exactly one element: nil and any longer list both fall to the empty
			// stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				e = e.addBinding(new Binding(UltraListBarSymbols.ArgumentSymbol, (Flowable)exp.car));
				return e;
			}
			else
				{
				/* return a special terminal value */
				return KStream.theEmptyStream;
			}
		}
	}
}

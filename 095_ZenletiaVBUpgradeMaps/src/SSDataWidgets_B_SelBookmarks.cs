/*
 * Takes a call with exactly one argument and returns the result of the closure bound to z13563.
 * apply binds that argument under FirstKey, adjoins the frame to the closure's environment and
 * fills three shared GridTypeMappings compounds on first use. It then passes z13563 a three-item
 * list built mostly from m3564 results.
 */
using System;
using System.Numerics;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps.SymbolCatalogs;
namespace Zenletia.VBUpgrade.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	[Serializable]
	public class SSDataWidgets_B_SelBookmarks : ClosureAtom
	{
		public SSDataWidgets_B_SelBookmarks(Environment env):base(env){}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment senv = null;
			
			// Any argument count other than one gives the empty stream, so zero or two arguments
			// end in the exception below.
			Flowable bindings = BuildArgsFrame(args, senv, globals);
			if(bindings == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			senv = env.adjoin((Frame) bindings.getHead());
			// These compounds are static on GridTypeMappings and built only while still null, so
			// later calls reuse the same instances.
			if (GridTypeMappings.GridMapCompound07 == null)
			{
				GridTypeMappings.GridMapCompound07 = new Compound(GridTypeMappings.ActiveXToIntrinsicName, new Compound(GridTypeMappings.NoMapAtom, (Compound) Compound.nil));
			}
			if (GridTypeMappings.GridMapCompound06 == null)
			{
				GridTypeMappings.GridMapCompound06 = new Compound(GridTypeMappings.VbControlExtenderIntrinsicName, (Compound) Compound.nil);
			}
			if (GridTypeMappings.GridMapCompound05 == null)
			{
				GridTypeMappings.GridMapCompound05 = new Compound(GridTypeMappings.TypeMapsName, new Compound((Sexp) Compound.nil, (Compound) Compound.nil));
			}
			// The list given to z13563 is, in order: m3564 of GridMapCompound07, then m3564 of
			// InheritanceName followed by m3566 of GridMapCompound06, then m3564 of
			// GridMapCompound05.
			return senv.lookupVariable(PatternKeys.z13563).apply(senv.lookupVariable(PatternKeys.m3564).apply(GridTypeMappings.GridMapCompound07, null, globals).crossCons(senv.lookupVariable(PatternKeys.m3564).apply(((Sexp) (GridTypeMappings.InheritanceName)).crossCons(senv.lookupVariable(PatternKeys.m3566).apply(GridTypeMappings.GridMapCompound06, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(senv.lookupVariable(PatternKeys.m3564).apply(GridTypeMappings.GridMapCompound05, null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		public  Flowable BuildArgsFrame(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			// True only for exactly one element: (a) binds FirstKey to a, while nil or (a b)
			// yields the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PatternKeys.FirstKey, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}

/*
 * Implements a one-argument mapping closure. It binds its argument in a new frame over the
 * environment it captured, then calls closures looked up in that frame to build three results. The
 * first comes from the ActiveXToIntrinsicKey list for the numeric-edit key. The second pairs
 * InheritanceKey with a result built from the control-extender key. The third pairs TypeMapsKey
 * with a result built from the numeric-edit key. The three results go as a list to one final
 * closure, whose value is returned. Argument lists that never change are built on the first call
 * and kept in ConversionMaps static fields for later calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// Serializable closure; the environment handed to the constructor is the one apply extends, not
/// the caller's.
/// </summary>
[System.Serializable]
public class CSTextLib_sicrEdit : ClosureAtom
{
	public CSTextLib_sicrEdit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
	/// <summary>
	/// Accepts exactly one argument: with (x) it binds x and continues; with () or (a b) the
	/// argument stream is empty and a System.Exception is thrown before any lookup.
	/// </summary>
	override public Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
		// env1 is still null here, which is harmless because MakeArgumentStream never reads its
		// env parameter.
		Flowable CFtmp1 = MakeArgumentStream(args, env1, globals);
		if (CFtmp1 == KStream.theEmptyStream) throw new System.Exception("Map out the language");
		env1 = env.adjoin((Frame)CFtmp1.getHead());
		Flowable CFtmp2 = env1.lookupVariable(xxxx.z11175);
		Flowable CFtmp3 = env1.lookupVariable(xxxx.m1176);
		Compound CFargs1;
		// Built once and then shared: the first call stores the list in ConversionRule21 and every
		// later call reuses that same Compound without allocating.
		if (ConversionMaps.ConversionRule21 != null) CFargs1 = ConversionMaps.ConversionRule21;
		else
		{
			CFargs1 = new Compound(ConversionMaps.ActiveXToIntrinsicKey, new Compound(ConversionMaps.C1NumericEditTypeKey, (Compound)Compound.nil));
			ConversionMaps.ConversionRule21 = CFargs1;
		}
		Flowable CFtmp4 = 
		CFtmp3.apply(
		CFargs1,
		(Flowable)null, globals);
		Flowable CFtmp5 = env1.lookupVariable(xxxx.m1176);
		Flowable CFtmp6 = env1.lookupVariable(xxxx.m1178);
		Compound CFargs2;
		if (ConversionMaps.ConversionRule20 != null) CFargs2 = ConversionMaps.ConversionRule20;
		else
		{
			CFargs2 = new Compound(ConversionMaps.VbControlExtenderIntrinsicKey, (Compound)Compound.nil);
			ConversionMaps.ConversionRule20 = CFargs2;
		}
		// The crossCons chain ending in Compound.nil forms a two-element argument list,
		// InheritanceKey followed by the m1178 result, which is then passed to m1176.
		Compound CFtmp7 = 
			ConversionMaps.InheritanceKey
		.crossCons(CFtmp6.apply(
		CFargs2,
		(Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		Flowable CFtmp8 = CFtmp5.apply(CFtmp7,
		(Flowable)null, globals);
		Flowable CFtmp9 = env1.lookupVariable(xxxx.m1176);
		Flowable CFtmp10 = env1.lookupVariable(xxxx.m1180);
		Compound CFargs3;
		if (ConversionMaps.ConversionRule19 != null) CFargs3 = ConversionMaps.ConversionRule19;
		else
		{
			CFargs3 = new Compound(ConversionMaps.C1NumericEditTypeKey, (Compound)Compound.nil);
			ConversionMaps.ConversionRule19 = CFargs3;
		}
		Compound CFtmp11 = 
			ConversionMaps.TypeMapsKey
		.crossCons(CFtmp10.apply(
		CFargs3,
		(Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		Flowable CFtmp12 = CFtmp9.apply(CFtmp11,
		(Flowable)null, globals);
		// The three results are computed in order, CFtmp4, CFtmp8, CFtmp12, and keep that order in
		// the list handed to z11175.
		Flowable CFtmp13 = 
		CFtmp2.apply(
		CFtmp4.crossCons(
		CFtmp8.crossCons(
		CFtmp12.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
		, (Flowable)null, globals);
		return CFtmp13;
	}
	public Flowable MakeArgumentStream(Compound exp,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
		Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Frame pframe = PairFrame.nil;
		
	// True only for a one-element list: for (a) the list is not nil and its cdr is nil, so a is
	// bound; for (a b) the cdr is (b), so the empty stream is returned.
	if (
		( (exp == Compound.nil) || (exp.cdr != Compound.nil) ) ? false : true)
	{
	
			pframe = pframe.addBinding(
				new Binding(xxxx.m1148, exp.car));
		return pframe;
	}
	else
	{
		return KStream.theEmptyStream;
	}
	}	}

}

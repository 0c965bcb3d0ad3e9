/*
 * Dispatches on closureid: clause 1 accepts only an empty argument list and calls the closure
 * bound to ColonMarker, and clause 0 accepts a one-element list, binds its element to NumberAtom
 * in a frame adjoined to env, and chains the ResRewrite and BlankLineMarker closures over it. When
 * the chosen clause does not match, apply falls back on its second argument.
 */
using EnvExp = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using FileBase = Zenletia.Kablok.Runtime.utils.FileBase;
using System;
using Global = Zenletia.Kablok.Runtime.evaluator.Globals;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using VbStatementSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq.VbStatementSymbols;

[Serializable]
public class FrameClosure:ClosureAtom
{
	/// <summary>
	/// Calls whatever env binds to ColonMarker with no arguments and a null second argument.
	/// </summary>
	public  Flowable  ApplyDefault( EnvExp env,  Globals globals)
	{
		return env.lookupVariable(VbStatementSymbols.ColonMarker).apply(Compound.nil, (Flowable) null, globals) ;
	}
	
	/// <summary>
	/// Returns a frame only for a list of exactly one element, so (x) gives NumberAtom bound to x;
	/// nil and (x y) both give theEmptyStream, which apply reads as no match.
	/// </summary>
	public  Flowable  MakeFrame( Compound exp,  EnvExp env,  Globals globals)
	{
		Frame newFrame3445 = PairFrame.nil;
		if (!( exp == Compound.nil || (!(exp.cdr == Compound.nil)) )) 
		{
			
			newFrame3445 = newFrame3445.addBinding(new Binding(VbStatementSymbols.NumberAtom, exp.car)) ;
			return newFrame3445;
		}
		else 
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Wraps NumberAtom's value with crossCons onto nil and passes it to ResRewrite, then wraps
	/// that result the same way and passes it to BlankLineMarker; all three names must be bound in
	/// env.
	/// </summary>
	public  Flowable  ComputeCrossProduct( EnvExp env,  Globals globals)
	{
		return env.lookupVariable(VbStatementSymbols.BlankLineMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.NumberAtom).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals) ;
	}
	public int closureid = 0;
	public FrameClosure(int cid, EnvExp env, Globals globals):base(env)
	{
		closureid = cid;
	}
	public override  Flowable  apply( Compound args,  Flowable exp,  Globals globals)
	{
		Flowable newAdj3449 = null, newFrame3446 = null;
		bool newFrame3447;
		
		switch (closureid)
		{case  1:
		newFrame3447 = (!(args == Compound.nil));
		// Any non-nil args makes clause 1 fail with theEmptyStream, so the fallback below runs.
		if ((!newFrame3447)) 
		{
			newFrame3446 = PairFrame.nil;
			newAdj3449 = ApplyDefault(env.adjoin((Frame)newFrame3446.getHead()), globals) ;
		}
		else 
		{
			newFrame3446 = KStream.theEmptyStream;
		}
		break;case  0:
		newFrame3446 = MakeFrame( (Compound) args,  env,  globals) ;
		newFrame3447 = (newFrame3446 != KStream.theEmptyStream);
		if (( newFrame3447 )) 
		{
			newAdj3449 = ComputeCrossProduct(env.adjoin((Frame)newFrame3446.getHead()), globals) ;
		}break;}
		// When no clause matched, exp decides the result: CallxOperatorAtom yields theEmptyStream,
		// any other SymbolAtom is returned as is, and anything else throws
		// OutOfTheLanguageException.
		newFrame3447 = (newFrame3446 != KStream.theEmptyStream);
		if ((!newFrame3447)) 
		{
			newFrame3447 = (exp == VbStatementSymbols.CallxOperatorAtom);
			if ((!newFrame3447)) 
			{
				newFrame3447 = (exp is SymbolAtom);
				if ((!newFrame3447)) 
				{
					throw new OutOfTheLanguageException(exp);
				}
				else 
				{
					newAdj3449 = exp;
				}
			}
			else 
			{
				newAdj3449 = KStream.theEmptyStream;
			}
		}
		return newAdj3449;
	}
	
	/// <summary>
	/// The copy keeps closureid but captures the given env; globals goes in as null, which the
	/// constructor never reads.
	/// </summary>
	public override  ClosureAtom  getcopy( EnvExp env)
	{
		return new FrameClosure(closureid, env, null);
	}
}

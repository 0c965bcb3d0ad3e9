/*
 * Provides a serializable closure in which closureid, from 0 to 3, chooses one of four paths that
 * each accept exactly one argument. The argument is bound to SymbolCatalog.XSymbol in a new frame,
 * and that frame is adjoined to the environment the closure captured. The matching lookup method
 * then forces a call to the EwiLog value on a list made of UndeclaredConstantLog and two
 * SerializableMarker values. Its returned result comes from applying the IdKeyword value to a
 * one-element list. That list is lazily cached in a static SerializableMarker field. If the
 * argument count is wrong, the result comes from exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq{
	[Serializable()] 
	public class RuleClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Maps to methods as 3 to the unsuffixed pair, 2 to Second, 1 to Third and 0 to Fourth;
		/// getcopy preserves it.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// Only env is handed to the base class; globals is ignored, so copies built with null
		/// behave the same.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : 
				base(env)
		{
			
			closureid = cid;
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable toReturn = null;
			Flowable aux = null;
			// No case matches other ids, leaving aux null, so apply returns null and the exp
			// fallback is never tested.
			switch (closureid)
			{
				
				case 3: 
					try
					{
						// With args (x) the frame binds XSymbol to x; an empty list or two or more
						// elements return KStream.theEmptyStream instead.
						aux = this.ExtractHeadFrame(args, env, globals);
						if (aux != KStream.theEmptyStream)
						{
							// The lookup methods resolve names in this env extended by the
							// one-binding frame, not in any environment of the caller.
							toReturn = this.ApplyCachedLookup(env.adjoin((Frame) aux.getHead()), globals);
						}
					}
					finally
					{
					}
					break;

				case 2: 
					try
					{
						aux = this.ExtractHeadFrameSecond(args, env, globals);
						if (aux != KStream.theEmptyStream)
						{
							toReturn = this.ApplyCachedLookupSecond(env.adjoin((Frame) aux.getHead()), globals);
						}
					}
					finally
					{
					}
					break;

				case 1: 
					try
					{
						aux = this.ExtractHeadFrameThird(args, env, globals);
						if (aux != KStream.theEmptyStream)
						{
							toReturn = this.ApplyCachedLookupThird(env.adjoin((Frame) aux.getHead()), globals);
						}
					}
					finally
					{
					}
					break;

				case 0: 
					try
					{
						aux = this.ExtractHeadFrameFourth(args, env, globals);
						if (aux != KStream.theEmptyStream)
						{
							toReturn = this.ApplyCachedLookupFourth(env.adjoin((Frame) aux.getHead()), globals);
						}
					}
					finally
					{
					}
					break;
			}
			// Reached on arity mismatch: exp equal to CallXOperatorSymbol yields the empty stream,
			// any other SymbolAtom is passed back as the result, and any other exp throws
			// OutOfTheLanguageException.
			if (aux == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperatorSymbol)
				{
					toReturn = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					toReturn = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return toReturn;
		}
		
		/// <summary>
		/// Exactly one element passes; the three suffixed variants below perform the identical
		/// check.
		/// </summary>
		public Flowable ExtractHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCachedLookup(Environment env, Globals globals)
		{
			// This EwiLog call must finish, through forceAllSolutions, before IdKeyword is
			// applied; its value is discarded and its list is the UndeclaredConstantLog value,
			// m246126 and m246080.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246126).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			// z1246127 is filled by the first call with a list holding only m246126; every later
			// call, from any instance, returns that stored Compound.
			if (SerializableMarker.z1246127 != null)
			compound_exp = SerializableMarker.z1246127;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246126, (Compound) Compound.nil);
				SerializableMarker.z1246127 = compound_exp;
			}
			return toReturn.apply(compound_exp, null, globals);
		}
		
		public Flowable ExtractHeadFrameSecond(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCachedLookupSecond(Environment env, Globals globals)
		{
			// Same steps as ApplyCachedLookup with m246118 as the marker and z1246119 as the
			// cache; Third and Fourth use m246112 with z1246113 and m246106 with z1246107.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246118).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246119 != null)
			compound_exp = SerializableMarker.z1246119;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246118, (Compound) Compound.nil);
				SerializableMarker.z1246119 = compound_exp;
			}
			return toReturn.apply(compound_exp, null, globals);
		}
		
		public Flowable ExtractHeadFrameThird(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCachedLookupThird(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246112).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246113 != null)
			compound_exp = SerializableMarker.z1246113;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246112, (Compound) Compound.nil);
				SerializableMarker.z1246113 = compound_exp;
			}
			return toReturn.apply(compound_exp, null, globals);
		}
		
		public Flowable ExtractHeadFrameFourth(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return result;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyCachedLookupFourth(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246106).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246107 != null)
			compound_exp = SerializableMarker.z1246107;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246106, (Compound) Compound.nil);
				SerializableMarker.z1246107 = compound_exp;
			}
			return toReturn.apply(compound_exp, null, globals);
		}
		
		/// <summary>
		/// The copy keeps closureid and takes the supplied env, so it selects the same branch but
		/// resolves lookups in that env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(this.closureid, env, null);
		}
	}
}

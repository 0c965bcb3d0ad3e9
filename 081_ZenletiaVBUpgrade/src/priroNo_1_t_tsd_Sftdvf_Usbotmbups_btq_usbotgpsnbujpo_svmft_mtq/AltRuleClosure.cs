/*
 * Defines a serializable closure with four one-argument behaviours, chosen by closureid. apply
 * checks the argument list through an ExtractHeadFrame variant, which puts the single argument in
 * a new frame bound to SymbolCatalog.XSymbol. It then adjoins that frame to the captured env and
 * runs the matching ApplyCachedLookup variant. Each variant first calls the EwiLog value with a
 * list built from UndeclaredConstantLog and two SerializableMarker values. It then applies the
 * IdKeyword value to a one-element list that is built once and kept in a static SerializableMarker
 * field. With the wrong argument count, apply decides the result from exp instead.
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
	public class AltRuleClosure : ClosureAtom
	{
		
		/// <summary>
		/// Selects the branch in apply: 3, 2, 1 and 0 pair with the unsuffixed, Second, Third and
		/// Fourth methods, and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// globals is neither stored nor read; only env reaches the base ClosureAtom, which is why
		/// getcopy can pass null.
		/// </summary>
		public AltRuleClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			
			closureid = cid;
		}
		
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable toReturn = null;
			Flowable aux = null;
			// A closureid outside 0 to 3 matches no case, so aux stays null, the fallback test
			// below is false and apply returns null.
			switch (closureid)
			{
				
				case 3: 
					try
					{
						// For args (a) this gives a frame binding XSymbol to a; for () or (a b) it
						// gives KStream.theEmptyStream, which skips the lookup and leads to the
						// fallback.
						aux = this.ExtractHeadFrame(args, env, globals);
						if (aux != KStream.theEmptyStream)
						{
							// The new frame extends this closure's own env, so the lookups in
							// ApplyCachedLookup see the captured bindings plus XSymbol.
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
			// In cases 0 to 3 only an arity mismatch gets here: CallXOperatorSymbol gives the
			// empty stream, any other SymbolAtom is returned unchanged, and anything else raises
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
		/// Accepts only a list of exactly one element; the Second, Third and Fourth variants repeat
		/// this test and binding.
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
			// forceAllSolutions runs the EwiLog call to the end before IdKeyword is looked up; its
			// result is dropped, and the list passed is the UndeclaredConstantLog value, m246100
			// and m246080.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246100).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			// The first call builds the list around m246100 and stores it in the static z1246101,
			// so later calls from any instance reuse that same Compound.
			if (SerializableMarker.z1246101 != null)
			compound_exp = SerializableMarker.z1246101;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246100, (Compound) Compound.nil);
				SerializableMarker.z1246101 = compound_exp;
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246092).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246093 != null)
			compound_exp = SerializableMarker.z1246093;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246092, (Compound) Compound.nil);
				SerializableMarker.z1246093 = compound_exp;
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.m246086).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246087 != null)
			compound_exp = SerializableMarker.z1246087;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.m246086, (Compound) Compound.nil);
				SerializableMarker.z1246087 = compound_exp;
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
			// Unlike the other variants, this one takes its marker from z1246079, both for the
			// EwiLog list and for the list cached in z1246081.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp) SerializableMarker.z1246079).crossCons(((Sexp) SerializableMarker.m246080).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable toReturn = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound compound_exp = null;
			if (SerializableMarker.z1246081 != null)
			compound_exp = SerializableMarker.z1246081;
			else
			{
				compound_exp = new Compound((Sexp) SerializableMarker.z1246079, (Compound) Compound.nil);
				SerializableMarker.z1246081 = compound_exp;
			}
			return toReturn.apply(compound_exp, null, globals);
		}
		
		/// <summary>
		/// Gives a new closure with the same closureid over the given env; closureid is the only
		/// field this class declares, so nothing else needs copying.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AltRuleClosure(this.closureid, env, null);
		}
	}
}

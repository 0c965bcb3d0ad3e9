/*
 * Implements two zero-argument interpreter closures, selected by closureid, that read and update
 * variables in the captured environment. Id 1 checks whether the design property whose key is
 * built from the current IndexSymbol equals ValueSymbol; on a match it sets IsFound, otherwise it
 * advances IndexSymbol by IndexStep. Id 0 combines IsFound with IndexSymbol being below
 * ColumnsCount. Branch bodies are dispatched through ifmethod by integer labels passed in
 * ifinternalfunction objects.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Serializable = System.SerializableAttribute;
	
	/// <summary>
	/// Serializable closure whose body is picked by closureid; the captured environment is held by
	/// the base ClosureAtom.
	/// </summary>
	[@Serializable()]
	public class ScopeClosure:ClosureAtom
	{
		
		/// <summary>
		/// Branch bodies referenced by label from ifinternalfunction objects; labels outside 5 to
		/// 10 yield null.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			switch (label)
			{
				
				case 9: 
					// Rebinds IndexSymbol to the result of applying PlusOperator to IndexSymbol
					// and IndexStep.
					return env.setVariable(SymbolAtoms.IndexSymbol, env.lookupVariable(SymbolAtoms.PlusOperator).apply(env.lookupVariable(SymbolAtoms.IndexSymbol).crossCons(((Sexp) CompoundCache.IndexStep).crossCons((Flowable) Compound.nil)), null, globals));
				
				case 10: 
					return env.setVariable(SymbolAtoms.IsFound, (Flowable) Globals.TRUE);
				
				case 7: 
					return Globals.FALSE;
				
				case 8: 
					return env.lookupVariable(SymbolAtoms.LessThanOperator).apply(env.lookupVariable(SymbolAtoms.IndexSymbol).crossCons(env.lookupVariable(SymbolAtoms.ColumnsCount).crossCons((Flowable) Compound.nil)), null, globals);
				
				case 5: 
					return Globals.TRUE;
				
				case 6: 
					return Globals.FALSE;
				}
			
			return null;
		}
		public Flowable ExpandBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Builds the key as StringAppend of ColumnKeyPrefix, NumberToString of IndexSymbol and
			// ColumnKeySuffix, then flatmaps the IsEqual result into labels 10 and 9.
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons(env.lookupVariable(SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(SymbolAtoms.ComboSymbol).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(((Sexp) CompoundCache.ColumnKeyPrefix).crossCons(env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.IndexSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) CompoundCache.ColumnKeySuffix).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).flatmap(new ifinternalfunction(10, 9, this, env, globals));
		}
		
		public Flowable ApplyInternalPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Two chained conditionals: IsFound picks label 6 (FALSE) or 5 (TRUE), and that result
			// picks label 8 (the IndexSymbol < ColumnsCount test) or 7 (FALSE).
			return env.lookupVariable(SymbolAtoms.IsFound).flatmap(new ifinternalfunction(6, 5, this, env, globals)).flatmap(new ifinternalfunction(8, 7, this, env, globals));
		}
		public int closureid = 0;
		
		public ScopeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local = env;
			Flowable ret = null;
			Flowable env1 = null;
			
			// A body runs only for an empty argument list, in the captured environment extended
			// with the head of PairFrame.nil.
			if (closureid == 1)
			{
				if (args == Compound.nil)
				{
					env1 = PairFrame.nil;
					ret = ExpandBindings(local.adjoin((Frame) ((PairFrame) env1).getHead()), globals);
				}
				else
				{
					env1 = KStream.theEmptyStream;
				}
			}
			else
			{
				if (closureid == 0)
				{
					if (args == Compound.nil)
					{
						env1 = PairFrame.nil;
						ret = ApplyInternalPipeline(local.adjoin((Frame) ((PairFrame) env1).getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
				}
			}
			if (env1 != KStream.theEmptyStream)
			{
				return ret;
			}
			
			// With arguments given, CallXOperator gets the empty stream, any other symbol is
			// returned as is, and anything else throws.
			if (exp == SymbolAtoms.CallXOperator)
			{
				return KStream.theEmptyStream;
			}
			
			if (exp is SymbolAtom)
			{
				return exp;
			}
			
			throw new OutOfTheLanguageException(exp);
		}
		
		/// <summary>
		/// The copy keeps closureid but captures the supplied environment.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ScopeClosure(closureid, env, null);
		}
	}
}

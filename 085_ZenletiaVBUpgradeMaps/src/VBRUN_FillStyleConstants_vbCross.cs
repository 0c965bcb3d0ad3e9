/*
 * Maps the vbCross fill-style constant by calling the :id function with the fixed name atom
 * CrossFillName. apply requires exactly one argument, binds it to x in a new frame adjoined to the
 * closure's captured environment, looks up :id there, and calls it with a one-element list holding
 * the name. That list is built on the first call and kept in FillStyleCache.CrossCompound, so
 * later calls from every instance pass the same object.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.Maps{
	
	[Serializable()]
	
	public class VBRUN_FillStyleConstants_vbCross : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		
		
		
		public VBRUN_FillStyleConstants_vbCross(Kablok.Runtime.evaluator.environments.Environment env): base(env){
			
		}
		
		
		
		/// <summary>
		/// The value bound to x is not part of the list handed to :id; the extended environment
		/// serves here only for looking up :id.
		/// </summary>
		public  override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable  exp, Kablok.Runtime.evaluator.Globals globals){
			
			Kablok.Runtime.evaluator.environments.Environment extendedEnv= null;
			
			Kablok.Runtime.evaluator.streams.Flowable  bindings= this.BindArgument( args ,  extendedEnv ,  globals );
			
			
			// An empty-stream result means the argument list had zero elements or more than one;
			// apply then throws a plain Exception and never reaches :id.
			if(bindings==Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				
				throw new Exception("Map out the language");
				
			}
			
			extendedEnv= env.adjoin((Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
			
			
			Kablok.Runtime.evaluator.streams.Flowable  idFunction= extendedEnv.lookupVariable(FillStyleStrings.LanguageSymbols.IdSymbol);
			
			
			Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
			
			if(FillStyleStrings.FillStyleCache.CrossCompound != null)idArgs = FillStyleStrings.FillStyleCache.CrossCompound;
			else
			{
			idArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)FillStyleStrings.FillStyleCache.CrossFillName, (Kablok.Runtime.parser.sexpressions.compounds.Compound)Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			FillStyleStrings.FillStyleCache.CrossCompound = idArgs;
			}
			
			return idFunction.apply( idArgs ,  null ,  globals );
		}
		
		public Kablok.Runtime.evaluator.streams.Flowable BindArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals){
			
			Kablok.Runtime.evaluator.environments.Frame newFrame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Example: args (a) is non-nil with a nil cdr, so x is bound to a; nil and (a b) both
			// take the else branch.
			if((exp!= Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr== Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				newFrame = newFrame.addBinding( new Kablok.Runtime.evaluator.environments.Binding(FillStyleStrings.LanguageSymbols.XSymbol, (Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				
				return newFrame;
				
			}
			else{
				
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
	}
	
}

/*
 * Applies one of four matching closures, chosen by closureid. Each case runs a matcher over args
 * in this closure's environment, which yields a stream of frames. If the stream has elements and
 * exp is not the CallxOperator symbol, only the head frame is adjoined to env and a case-specific
 * builder produces the result. With CallxOperator, every frame is passed through an internal
 * function that carries globals, and the results are flattened into one stream. An empty stream
 * falls through to a shared fallback after the switch, and getcopy rebinds the same closure to
 * another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
	public partial class SegmentMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Comparisons cast to object and test reference identity, so theEmptyStream and
		/// CallxOperator must be the shared instances and not equal copies.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expReturn = null;
			// Stays null when closureid is outside 0 to 3, so neither the case logic nor the
			// fallback runs and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @lock = null;
			
			switch (closureid)
			{                             
				case 3: 
					@lock = this.EvaluateStreamHead(args, this.env, globals);
					if ( (System.Object)@lock != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
					{
						if ( (System.Object)exp != (System.Object)SymbolCatalog.CallxOperator) 
						{
							// Only the first matching frame is used; any later frames in the
							// stream are not consulted on this path.
							expReturn = this.CreateSegmentMatcher(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) @lock.getHead()), globals);
						}
						else
						{
							// The integer given to GenericInternalFunction picks the continuation
							// run on each frame, and globals travels in its argument array.
							expReturn = @lock.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 59, new object[]{globals, }));
						} // END IFELSE
					} // END IF
					break;                              
				
				case 2: 
					@lock = this.MatchPairSequence(args, this.env, globals);
					if ( (System.Object)@lock != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
					{
						if ( (System.Object)exp != (System.Object)SymbolCatalog.CallxOperator) 
						{
							expReturn = this.BuildMatcherPipeline(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) @lock.getHead()), globals);
						}
						else
						{
							expReturn = @lock.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[]{globals, }));
						} // END IFELSE
					} // END IF
					break;                              
				
				case 1: 
					@lock = this.MatchPatternList(args, this.env, globals);
					if ( (System.Object)@lock != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
					{
						if ( (System.Object)exp != (System.Object)SymbolCatalog.CallxOperator) 
						{
							expReturn = this.BuildRuleExpansion(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) @lock.getHead()), globals);
						}
						else
						{
							expReturn = @lock.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{globals, }));
						} // END IFELSE
					} // END IF
					break;                              
				
				case 0: 
					@lock = this.MatchThreeElements(args, this.env, globals);
					if ( (System.Object)@lock != (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) 
					{
						if ( (System.Object)exp != (System.Object)SymbolCatalog.CallxOperator) 
						{
							expReturn = this.BuildQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) @lock.getHead()), globals);
						}
						else
						{
							expReturn = @lock.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals, }));
						} // END IFELSE
					} // END IF
					break;                              
				
			} // END SWITCH
			
			// With CallxOperator a failed match gives an empty stream of results, a bare symbol is
			// returned unchanged, and any other expression throws OutOfTheLanguageException.
			if ( (System.Object)@lock == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
				if ( (System.Object)exp == (System.Object)SymbolCatalog.CallxOperator) 
				{ 
					expReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
				}
				else if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) 
				{
					expReturn = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp); 	
				}
			}
			return expReturn;
		}
		
				
		/// <summary>
		/// The copy keeps closureid, so it dispatches to the same case but evaluates in the
		/// supplied env; the constructor's third argument is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentMatchClosure(this.closureid, env, null);
		}
		
	}
}

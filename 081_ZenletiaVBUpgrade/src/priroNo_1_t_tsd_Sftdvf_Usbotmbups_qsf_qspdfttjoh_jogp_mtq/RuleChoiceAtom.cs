/*
 * Implements four rule closures that each write a table to a file under a target directory, with
 * closureid choosing which one apply runs. Each rule pairs a Match method, which accepts exactly
 * one argument and binds it to TargetDir in a new frame, with a body run in the closure's
 * environment extended by that frame. The body defines FileInfoName from NewFileInfoName, the
 * directory and a fixed constant, then hands that name and the table converted by
 * HashtableToSegment to SaveFile. When the arguments do not match, apply falls back on its exp
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	[Serializable()]
	public class RuleChoiceAtom:ClosureAtom
	{
		/// <summary>
		/// Set once by the constructor; apply maps 3, 2, 1 and 0 to the shared-files namespaces,
		/// shared-files bridge, array-dimension usage and types-table rules.
		/// </summary>
		public int closureid = 0 ;

		/// <summary>
		/// The globals argument is not used here; env goes to the base class, and apply later uses
		/// it as the environment that every rule body extends.
		/// </summary>
		public RuleChoiceAtom ( int cid , Environment env , Globals globals ) : base ( env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Succeeds only for a one-element list: for args (d) it returns a frame binding TargetDir
		/// to d, while () or (d e) yield the empty stream, which apply reads as no match.
		/// </summary>
		public Flowable MatchSharedFilesNamespacesArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			// Both tests compare references against the shared nil instance, so a non-nil list
			// whose cdr is nil holds exactly one element.
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs TargetDir bound in env, which apply arranges by adjoining the frame produced by
		/// the matching method.
		/// </summary>
		public Flowable SaveSharedFilesNamespaces( Environment env , Globals globals ) 
		{
			// FileInfoName has to be defined before the next line looks it up; the definition's
			// result is forced at once, ahead of the SaveFile call.
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.m203670.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			// The SaveFile result is returned unforced and becomes apply's result for closureid 3.
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.SharedFilesNamespacesResxfullnames).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		public Flowable MatchSharedFilesBridgeArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable SaveSharedFilesBridgeData( Environment env , Globals globals ) 
		{
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.z1203663.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.SharedFilesBridgeData).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		public Flowable MatchArrayDimensionUsageArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable SaveArrayDimensionUsage( Environment env , Globals globals ) 
		{
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.m203658.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.ArrayDimensionUsage).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		public Flowable MatchTypesTableArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable SaveTypesTable( Environment env , Globals globals ) 
		{
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.z1203653.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			// Unlike the other three rules, the segment built from the types table also passes
			// through SaveSegmentWithProjectName before SaveFile receives it.
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.PpinfoTypesTable).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		/// <summary>
		/// Runs the matcher picked by closureid and, on a match, the corresponding body, whose
		/// result is returned.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals ) 
		{
			Flowable result = null;
			Flowable relation = null;
			switch(closureid)
			{
				case 3:
					relation = MatchSharedFilesNamespacesArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						// The head of the match result is cast to Frame and adjoined to env, which
						// is how the body sees TargetDir.
						result = SaveSharedFilesNamespaces( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 2:
					relation = MatchSharedFilesBridgeArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = SaveSharedFilesBridgeData( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 1:
					relation = MatchArrayDimensionUsageArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = SaveArrayDimensionUsage( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 0:
					relation = MatchTypesTableArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = SaveTypesTable( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
			}
			// The else below pairs with the inner if, so this whole fallback runs only when
			// matching failed: CallxOperator yields the empty stream, any other symbol is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if ( (((object)relation)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )	
			if ( (((object)exp)==Symbols.CallxOperator) )	
			{
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if ( (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) )	
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a rule with the same closureid over the given environment; passing null for
		/// globals has no effect because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleChoiceAtom(closureid , env, null );
		}

	}
}

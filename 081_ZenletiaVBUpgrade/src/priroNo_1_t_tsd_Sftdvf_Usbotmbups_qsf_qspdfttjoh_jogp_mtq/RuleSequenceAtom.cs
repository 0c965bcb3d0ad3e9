/*
 * Bundles four rule closures that act on a target directory, selected by closureid in apply. Each
 * Match method accepts a single-element argument list and binds its element to TargetDir; apply
 * adjoins that frame to the closure's environment and runs the chosen body there. Three bodies
 * define FileInfoName from NewFileInfoName, TargetDir and a constant and then call SaveFile with
 * that name and a segment built by HashtableToSegment; one of them saves two files in turn, and
 * the fourth body only defines FileInfoName. Arguments that do not match fall back on the exp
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
	public class RuleSequenceAtom:ClosureAtom
	{
		/// <summary>
		/// Read only by apply: 3 saves NativeVarRenamings, 2 only defines FileInfoName, 1 runs
		/// SaveActivexComponentsInfo and 0 saves the enums-qualification table.
		/// </summary>
		public int closureid = 0 ;

		/// <summary>
		/// The globals argument is ignored; the environment handed to the base class is the one
		/// apply extends for each rule body.
		/// </summary>
		public RuleSequenceAtom ( int cid , Environment env , Globals globals ) : base ( env)
		{
			closureid = cid;
		}

		/// <summary>
		/// For args (d) the result is a frame with TargetDir bound to d; any other length,
		/// including the empty list, gives the empty stream that apply treats as no match.
		/// </summary>
		public Flowable MatchNativeVarRenamingsArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			// Reference checks against the nil instance: a non-nil list whose cdr is nil has
			// exactly one element.
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable SaveNativeVarRenamings( Environment env , Globals globals ) 
		{
			// The definition is forced before SaveFile is called, and the next line then looks up
			// FileInfoName.
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.m203694.crossCons( Compound.nil ) ),  null , globals )).forceAllSolutions();
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.NativeVarRenamings).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		public Flowable MatchFileInfoNameArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the defineVariable result itself, unforced, so apply for closureid 2 yields this
		/// definition rather than a SaveFile result.
		/// </summary>
		public Flowable DefineFileInfoName( Environment env , Globals globals ) 
		{
			return env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.m203688.crossCons( Compound.nil ) ) ,  null , globals ));
		}

		public Flowable MatchActivexComponentsArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Writes two files under TargetDir in order, each named from its own constant and filled
		/// from MUtils.the_sexecuting applied to ActivexComponentsManager, first with ProjectType
		/// and then with GlobalVars.
		/// </summary>
		public Flowable SaveActivexComponentsInfo( Environment env , Globals globals ) 
		{
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.m203680.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			// The first save is forced here, ahead of the reassignment of FileInfoName on the next
			// line.
			env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( MUtils.the_sexecuting(Symbols.ProjectType ,  env.lookupVariable(Symbols.ActivexComponentsManager)).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals ).forceAllSolutions();
			// setVariable reassigns the FileInfoName binding defined two lines up instead of
			// defining a second one; its new value comes from a different constant.
			env.setVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.z1203683.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			// Only the second save's result is returned, and it is not forced.
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.HashtableToSegment).apply( MUtils.the_sexecuting(Symbols.GlobalVars ,  env.lookupVariable(Symbols.ActivexComponentsManager)).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		public Flowable MatchEnumsQualificationArgs(Compound exp , Environment env , Globals globals ) 
		{
			Frame closureframe = PairFrame.nil;
			if ( (((object)exp)!= Compound.nil) && ( (((object)exp.cdr) == Compound.nil) ) ) 
			{
				closureframe = closureframe.addBinding(new Binding(Symbols.TargetDir ,  (Flowable)exp.car));
				return closureframe ;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable SaveEnumsQualification( Environment env , Globals globals ) 
		{
			env.defineVariable(Symbols.FileInfoName ,  env.lookupVariable(Symbols.NewFileInfoName).apply( env.lookupVariable(Symbols.TargetDir).crossCons( Constants.z1203675.crossCons( Compound.nil ) ) ,  null , globals )).forceAllSolutions();
			// As with the types table in the choice rules, the segment is passed through
			// SaveSegmentWithProjectName before SaveFile receives it.
			return  env.lookupVariable(Symbols.SaveFile).apply( env.lookupVariable(Symbols.FileInfoName).crossCons( env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply( env.lookupVariable(Symbols.HashtableToSegment).apply( env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ,  null , globals ).crossCons( Compound.nil ) ) ,  null , globals );
		}

		/// <summary>
		/// Runs the matcher chosen by closureid and, when it matches, the paired body; the body's
		/// result is what apply returns.
		/// </summary>
		public override Flowable apply ( Compound args , Flowable exp , Globals globals ) 
		{
			Flowable result = null;
			Flowable relation = null;
			switch(closureid)
			{
				case 3:
					relation = MatchNativeVarRenamingsArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						// The head of the match result is cast to Frame and adjoined to env so the
						// body can look up TargetDir.
						result = SaveNativeVarRenamings( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 2:
					relation = MatchFileInfoNameArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = DefineFileInfoName( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 1:
					relation = MatchActivexComponentsArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = SaveActivexComponentsInfo( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
				case 0:
					relation = MatchEnumsQualificationArgs( args,  env,  globals);
					if ( (((object)relation) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
						result = SaveEnumsQualification( env.adjoin((Frame)relation.getHead()) ,  globals);
					}
					break;
			}
			// The else below pairs with the inner if, so this fallback runs only after a failed
			// match: CallxOperator gives the empty stream and other symbols are returned as is.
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
					// Any non-symbol exp reaching the fallback is rejected with
					// OutOfTheLanguageException.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies keep closureid and take the new environment; null globals has no effect since the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleSequenceAtom(closureid , env, null );
		}

	}
}

/*
 * Implements three closures that take no arguments, chosen in apply by closureid: 0 works out and
 * defines the upgrade solution path, 1 writes log messages around OCX state generation, and 2
 * resets OCX state generation. apply runs the chosen body in the captured environment extended by
 * an empty frame. Each body reaches the host through Utils and through functions it looks up by
 * symbol in that environment. A call with any arguments runs no body; it returns the empty stream,
 * the calling symbol itself, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade
{
	
	
	[System.Serializable]
	public class UpgradeSolutionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Entry for closure id 2; it forwards to ResetOcxState and returns that stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetOcxStateEntry( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s619;
				{
					s619=ResetOcxState(env, globals);
					return s619;
				}
			}
		
		}
		
		/// <summary>
		/// Resets the host-side OCX state generation through Utils and yields nil, so the call
		/// gives an empty result rather than a value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetOcxState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s621;
				Zenletia.VBUpgrade.Utils.ResetOcxStateGeneration();
				{
					s621=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					return s621;
				}
			}
		
		}
		
		/// <summary>
		/// Closure id 1. Writes an info-level start message through the environment's Logmessage
		/// function, runs Utils.GenerateOcxStates, then writes the completion message. The first
		/// two steps are forced here so they happen before the final log call. The boolean from
		/// GenerateOcxStates becomes TRUE or FALSE only to be forced, and then it is dropped, so
		/// its value does not change what follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOcxStates( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s624;
				// The argument list is built with crossCons as (message level), where level is the
				// current value of VbLogLevelInfo in env.
				env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.Logmessage).apply(Zenletia.VBUpgrade.MigrationConstants.GeneratingOcxStatesText.crossCons(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.VbLogLevelInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
				(Utils.GenerateOcxStates() ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
				{
					// The stream from the completion log call is returned as the closure's result
					// and is not forced here.
					s624=env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.Logmessage).apply(Zenletia.VBUpgrade.MigrationConstants.OcxStateGenerationCompleteText.crossCons(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.VbLogLevelInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return s624;
				}
			}
		
		}
		
		/// <summary>
		/// Closure id 0. Defines SolName, PrjPath and MigrationSolutionPath in env, in that order,
		/// and returns the last. The third step reads the two variables defined just before it, so
		/// they must come first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSolutionPath( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s629;
				// SolName is the option stored under SolutionFileKey in the project that
				// GetProject returns; GetProject is called again for PrjPath below.
				env.defineVariable(Zenletia.VBUpgrade.KnownSymbols.SolName, env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.VBUpgrade.MigrationConstants.SolutionFileKey.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
				env.defineVariable(Zenletia.VBUpgrade.KnownSymbols.PrjPath, env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.QualaraProjectInfoGetPath).apply(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
				// The three values are unwrapped to .NET strings for Utils.GetUpgradeSolutionPath,
				// and its string result is wrapped back into an atom before it is defined.
				// ProjectNameGlobal is read from env and is not defined here.
				env.defineVariable(Zenletia.VBUpgrade.KnownSymbols.MigrationSolutionPath, Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(Utils.GetUpgradeSolutionPath(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.SolName)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.PrjPath)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.ProjectNameGlobal))))).forceAllSolutions();
				{
					s629=env.lookupVariable(Zenletia.VBUpgrade.KnownSymbols.MigrationSolutionPath);
					return s629;
				}
			}
		
		}
		
		/// <summary>
		/// Selects the body that apply runs: 0 DefineSolutionPath, 1 ApplyOcxStates, 2
		/// ResetOcxStateEntry.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// The constructor does not use the globals argument; it keeps only the id and hands the
		/// environment to the base class.
		/// </summary>
		public UpgradeSolutionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// A nil args list runs the body in env extended with the empty frame taken from
		/// PairFrame.nil. Any other args list marks the call as failed with the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s630 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = null;
			
			
			// An id other than 0, 1 or 2 matches no case, which leaves results and s630 null, so
			// null is returned.
			switch (closureid)
			{
				case 2:
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						results=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s630=ResetOcxStateEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
					}
					else {
						results=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						results=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s630=ApplyOcxStates(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
					}
					else {
						results=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						results=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						s630=DefineSolutionPath(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)results.getHead()), globals);
					}
					else {
						results=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// On a failed call, a CallXOperator caller gets the empty stream (no solutions), a
			// symbol exp is returned as it is, and any other exp raises OutOfTheLanguageException.
			if(results==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if(exp==Zenletia.VBUpgrade.KnownSymbols.CallXOperator) {
					s630=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						s630=exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return s630;
		}
		/// <summary>
		/// Builds a closure with the same id bound to the given environment; globals is passed as
		/// null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new UpgradeSolutionClosure(this.closureid, env, null);
		}
	}
}

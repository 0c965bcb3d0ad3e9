/*
 * Implements a runtime closure whose closureid chooses one of four entry points. Id 3 binds its
 * one argument to SourceFiles and runs a flag-guarded skeleton load. Id 2 resets Stage1PreEnv, id
 * 1 replaces and initialises Typer, and id 0 clears the typer variables. apply checks the argument
 * count, adjoins a frame to the captured env and runs the entry point; if the count is wrong, the
 * expression decides the result. Initialize passes GenericInternalFunction callbacks to flatmap,
 * and these return through call with a label and an {env, globals} state array.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade
{
	[System.Serializable()]
public class SolverClosure : ClosureAtom
	{



 /// <summary>
 /// Chooses which entry point apply runs (3, 2, 1 or 0); getcopy carries the value over to the
 /// copy.
 /// </summary>
 public int closureid = 0; 
 /// <summary>
 /// The globals parameter is not stored; env goes to the base class and cid is kept in closureid.
 /// </summary>
 public SolverClosure(int cid, Environment env, Globals globals) : base(env)
		{


		 this.closureid = cid; 
		}
		/// <summary>
		/// procedure holds either the frame to adjoin to env or KStream.theEmptyStream when the
		/// arguments do not fit the chosen entry. For example, a closure with id 2 called with one
		/// argument gets theEmptyStream, and if exp is a symbol the tail returns exp itself.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable procedure = null;
			// Each id selects one entry point: 3 takes exactly one argument, while 2, 1 and 0 take
			// no arguments.
			switch (this.closureid)
			{ 
case 3: 
// Returns a one-binding frame only for exactly one argument, so zero or two arguments reach the
// mismatch handling below.
procedure = this.BindFirstArgument(args, this.env, globals);
if (procedure != KStream.theEmptyStream)
				{

result = this.Initialize(this.env.adjoin((Frame) (object) procedure.getHead()), globals);
				
				} break;
 case 2: 
// Compound.nil means no arguments were passed; the entry point then runs on env adjoined with the
// empty PairFrame.nil, which binds nothing new.
if (args == Compound.nil)
			{

			procedure = PairFrame.nil;
			result = this.CheckAndReset(this.env.adjoin((Frame) (object) procedure.getHead()), globals);
			
			}
			else
			{

			procedure = KStream.theEmptyStream;
			
			} break;
 case 1: 
if (args == Compound.nil)
			{

			procedure = PairFrame.nil;
			result = this.RunSequence(this.env.adjoin((Frame) (object) procedure.getHead()), globals);
			
			}
			else
			{

			procedure = KStream.theEmptyStream;
			
			} break;
 case 0: 
if (args == Compound.nil)
			{

			procedure = PairFrame.nil;
			result = this.RunChecks(this.env.adjoin((Frame) (object) procedure.getHead()), globals);
			
			}
			else
			{

			procedure = KStream.theEmptyStream;
			
			} break;

			}
			// Reached only on an argument mismatch: CallXOperator yields an empty stream, any
			// other symbol is returned unchanged, and any other expression throws
			// OutOfTheLanguageException.
			if (procedure == KStream.theEmptyStream)
			{

			if (exp == KnownSymbols.CallXOperator)
			{

			result = KStream.theEmptyStream;
			
			}
			else if (exp is SymbolAtom)
			{

			result = exp;
			
			}
			else
			{

			throw new OutOfTheLanguageException(exp);
			
			}
			
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid but captures the given env; null is passed for globals, which
		/// the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolverClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Callback entry for the GenericInternalFunction objects built in Initialize, where label
		/// picks the method and state holds the Environment at index 0 and the Globals at index 1.
		/// Labels 3 and 2 together yield GenerateAsp or else LocalTypingMode. Labels 1 and 0 yield
		/// LocalTypingMode or else the SupportTypingAssessmentPredicate result.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
case 3:
			result = this.EvaluateCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
case 2:
			result = this.ResolveCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
case 1:
			result = this.EvaluateAlternative(arg, (Environment) state[0], (Globals) state[1]);
			break;
case 0:
			result = this.ResolveAlternative(arg, (Environment) state[0], (Globals) state[1]);
			break;
			}
			return result;
		}
		/// <summary>
		/// Binds the single argument to SourceFiles so that Initialize can read it through
		/// lookupVariable. The frame is returned as a Flowable so apply can compare it with
		/// theEmptyStream.
		/// </summary>
		public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{

			frame = frame.addBinding(new Binding(KnownSymbols.SourceFiles, (Flowable) exp.car));
			return frame;
			
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Raises the three loading flags, resets the pending-type segments and loads skeletons.
		/// When GenerateAsp is not FALSE it clears and refills the user tables. It then lowers the
		/// flags and returns ProcessPendingTypes unforced; each earlier step is passed to
		/// forceAllSolutions before the next runs. RemovePrevDefs starts as FALSE. Only when
		/// GenerateAsp is FALSE does it change, to LocalTypingMode, or to the predicate fallback if
		/// LocalTypingMode is FALSE.
		/// </summary>
		public  Flowable Initialize(Environment env, Globals globals)
		{
			env.setVariable(KnownSymbols.AllSkeletonsLoaded, Globals.FALSE).forceAllSolutions();
			env.setVariable(KnownSymbols.LoadingUserSkeletons, Globals.TRUE).forceAllSolutions();
			env.setVariable(KnownSymbols.UpdatingSymbolTable, Globals.TRUE).forceAllSolutions();
			// Each pending-type variable gets the result of its own no-argument call to
			// SegmentKeyword.
			env.setVariable(KnownSymbols.LocalTypesToBeProcessed, env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(KnownSymbols.GlobalTypesToBeProcessed, env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals)).forceAllSolutions();
			(env.lookupVariable(KnownSymbols.GenerateAsp).getHead() != Globals.FALSE ? SetupSolutions(env, globals) : Globals.TRUE)
.forceAllSolutions();
			((Sexp) env.defineVariable(KnownSymbols.RemovePrevDefs, Globals.FALSE)).forceAllSolutions();
			(env.lookupVariable(KnownSymbols.GenerateAsp).getHead() == Globals.FALSE ? env.setVariable(KnownSymbols.RemovePrevDefs, env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }))) : Globals.TRUE)
.forceAllSolutions();
			// LoadSkeletons gets three arguments: the BuildWholePaths result for
			// (SkeletonExtension, SourceFiles), then SourceFiles, then RemovePrevDefs as settled
			// just above.
			env.lookupVariable(KnownSymbols.LoadSkeletons).apply(env.lookupVariable(KnownSymbols.BuildWholePaths).apply(MigrationConstants.SkeletonExtension.crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.RemovePrevDefs).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			(env.lookupVariable(KnownSymbols.GenerateAsp).getHead() == Globals.FALSE ? Globals.TRUE : ApplyProcedure(env, globals))
.forceAllSolutions();
			(env.setVariable(KnownSymbols.InnerCollectionsTypes, env.lookupVariable(KnownSymbols.MakehashEqual).apply(Compound.nil, null, globals)))
.forceAllSolutions();
			(env.setVariable(KnownSymbols.CreateObjectTypes, env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals)))
.forceAllSolutions();
			(env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).getHead() == Globals.FALSE ? Globals.TRUE : ReportResult(env, globals))
.forceAllSolutions();
			// The flags are lowered only after the optional ReportResult step, in reverse of the
			// order they were raised, ending with AllSkeletonsLoaded set to TRUE.
			env.setVariable(KnownSymbols.UpdatingSymbolTable, Globals.FALSE).forceAllSolutions();
			env.setVariable(KnownSymbols.LoadingUserSkeletons, Globals.FALSE).forceAllSolutions();
			env.setVariable(KnownSymbols.AllSkeletonsLoaded, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.ProcessPendingTypes).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Label 3 is flatmapped over GenerateAsp. A FALSE value falls back to LocalTypingMode
		/// through label 2, any other constant passes through, and a still-symbolic value throws.
		/// </summary>
		public  Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{

throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{

			return env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			
			}
			return arg;
		}
		/// <summary>
		/// Label 2 ends the chain: it returns FALSE or the constant unchanged, and symbolic values
		/// throw.
		/// </summary>
		public  Flowable ResolveCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{

throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{

			return Globals.FALSE;
			
			}
			return arg;
		}
		/// <summary>
		/// Runs when GenerateAsp or LocalTypingMode is not FALSE. It appends UserGlobals with
		/// UserGlobalsPermanent, then UserTypes with UserTypesPermanent, and returns only the
		/// second call's stream.
		/// </summary>
		public  Flowable ReportResult(Environment env, Globals globals)
		{
			env.lookupVariable(KnownSymbols.AppendHashtable).apply(env.lookupVariable(KnownSymbols.UserGlobals).crossCons(env.lookupVariable(KnownSymbols.UserGlobalsPermanent).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.AppendHashtable).apply(env.lookupVariable(KnownSymbols.UserTypes).crossCons(env.lookupVariable(KnownSymbols.UserTypesPermanent).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Calls PuthashMultiple with ProjectNameGlobal twice, UserGlobals and the AmpTypeKeyword
		/// result for ProjectNameGlobal. It then returns UpdatehashMultiple with ProjectNameGlobal
		/// twice, UserTypes and ProjectDefinition.
		/// </summary>
		public  Flowable ApplyProcedure(Environment env, Globals globals)
		{
			env.lookupVariable(KnownSymbols.PuthashMultiple).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.UserGlobals).crossCons(env.lookupVariable(KnownSymbols.AmpTypeKeyword).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.UpdatehashMultiple).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons(env.lookupVariable(KnownSymbols.ProjectDefinition).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Label 1 is flatmapped over LocalTypingMode to compute RemovePrevDefs. FALSE falls back
		/// to calling SupportTypingAssessmentPredicate and passing its result through label 0.
		/// </summary>
		public  Flowable EvaluateAlternative(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{

throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{

			return env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply(Compound.nil, null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			
			}
			return arg;
		}
		/// <summary>
		/// Label 0 returns FALSE or the constant as is, and symbolic values throw.
		/// </summary>
		public  Flowable ResolveAlternative(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{

throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{

			return Globals.FALSE;
			
			}
			return arg;
		}
		/// <summary>
		/// Runs before skeleton loading when GenerateAsp is not FALSE. It empties UserGlobals and
		/// UserTypes, then returns the stream of ProjectDefinition's Clean member called with no
		/// arguments.
		/// </summary>
		public  Flowable SetupSolutions(Environment env, Globals globals)
		{
			env.lookupVariable(KnownSymbols.ClearHashtable).apply(env.lookupVariable(KnownSymbols.UserGlobals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.ClearHashtable).apply(env.lookupVariable(KnownSymbols.UserTypes).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(KnownSymbols.Clean, env.lookupVariable(KnownSymbols.ProjectDefinition)).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Returns TRUE when NullPredicate reports Stage1PreEnv as already null. Otherwise it sets
		/// Stage1PreEnv to Compound.nil and returns that setVariable result.
		/// </summary>
		public  Flowable CheckAndReset(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Stage1PreEnv).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.setVariable(KnownSymbols.Stage1PreEnv, Compound.nil);
		}
		/// <summary>
		/// CleanAfterFile must run on the current Typer before Typer is replaced by a new
		/// TyperKeyword result; Init and then InitSynch run on the new one.
		/// </summary>
		public  Flowable RunSequence(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(KnownSymbols.CleanAfterFile, env.lookupVariable(KnownSymbols.Typer)).apply(Compound.nil, null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.Typer, env.lookupVariable(KnownSymbols.TyperKeyword).apply(Compound.nil, null, globals)).forceAllSolutions();
			MUtils.the_sexecuting(KnownSymbols.Init, env.lookupVariable(KnownSymbols.Typer)).apply(env.lookupVariable(KnownSymbols.TyperInitArgs).crossAppend(Compound.nil), null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(KnownSymbols.InitSynch, env.lookupVariable(KnownSymbols.Typer)).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Clears Typer, TyperEnvResult and Typerenv in that order, each only when NullPredicate
		/// says it is not yet null; Typer is cleaned through ResetState. The result comes from the
		/// Typerenv step: TRUE if Typerenv was already null.
		/// </summary>
		public  Flowable RunChecks(Environment env, Globals globals)
		{
			(env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Typer).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : ResetState(env, globals))
.forceAllSolutions();
			(env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.TyperEnvResult).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.setVariable(KnownSymbols.TyperEnvResult, Compound.nil))
.forceAllSolutions();
			return (env.lookupVariable(KnownSymbols.NullPredicate).apply(env.lookupVariable(KnownSymbols.Typerenv).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.TRUE : env.setVariable(KnownSymbols.Typerenv, Compound.nil));
		}
		/// <summary>
		/// Clean is called on the current Typer before Typer is set to Compound.nil, so the cleanup
		/// still reaches the old value.
		/// </summary>
		public  Flowable ResetState(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(KnownSymbols.Clean, env.lookupVariable(KnownSymbols.Typer)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.setVariable(KnownSymbols.Typer, Compound.nil);
		}
	}
}
